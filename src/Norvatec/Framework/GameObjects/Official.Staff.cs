namespace Norvatec.Framework.GameObjects
{
	internal partial class Official
	{
		/// <summary>
		/// Forgets the names read so far, so the next read follows the name pointers again.
		/// </summary>
		public void ClearCache()
		{
			firstName = string.Empty;
			lastName = string.Empty;
			commonName = string.Empty;
		}

		/// <summary>
		/// The byte is cast straight to PersonGender, as EuropeanCategory is.
		/// </summary>
		public PersonGender Gender
		{
			get
			{
				return (PersonGender)Context.Status.dzh(Address + (int)FieldOffsets2.lrb.Gender);
			}
			set
			{
				Context.Status.eai((byte)value, Address + (int)FieldOffsets2.lrb.Gender);
			}
		}
	}
}
