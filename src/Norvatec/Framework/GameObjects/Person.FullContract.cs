namespace Norvatec.Framework.GameObjects
{
	internal partial class Person
	{
		/// <summary>The person's main contract as the newer full contract; null without one.</summary>
		public Contracts.FullContract FullContract => this.Contract as Contracts.FullContract;
	}
}
