using System;

namespace Norvatec.Framework.GameObjects
{
	internal partial class Person
	{
		/// <summary>
		/// The common name when there is one, otherwise first and last name, as Agent shows it.
		/// </summary>
		public string DisplayedName => string.IsNullOrEmpty(this.CommonName) ? this.FirstName + " " + this.LastName : this.CommonName;

		/// <summary>
		/// Whole days since birth at the game's current date, divided by 365, as Agent counts it.
		/// Setting an age moves the birth date by the difference in years, so the birthday stays.
		/// </summary>
		public int Age
		{
			get => Convert.ToInt32((this.Context.Timestamp - this.Born).Days / 365);
			set => this.Born = this.Born.AddYears(this.Age - value);
		}
	}
}
