namespace Norvatec.Framework.GameObjects
{
	internal partial class PersonInformation
	{
		/// <summary>
		/// The number of relations stored, read from the list header without loading the list.
		/// </summary>
		public virtual int RelationsTotal => this.Context.Status.ReadCount(this.Address + (int)this.Schema.PersonInformationFields.Relations, this.Schema.RelationFields.EntrySize);
	}
}
