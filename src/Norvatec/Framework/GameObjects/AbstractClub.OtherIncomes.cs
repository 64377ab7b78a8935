namespace Norvatec.Framework.GameObjects
{
    internal partial class AbstractClub
    {
        /// <summary>
        /// The club's sponsors and other incomes: the list that Club.Sponsors reads, each entry as
        /// the newer OtherIncome.
        /// </summary>
        public ObjectMemoryList<OtherIncome> SponsorsAndOtherIncomes
        {
            get { return new ObjectMemoryList<OtherIncome>(Context.Status.ReadAddress(Address + (int)Schema.ClubField.Sponsors), Schema.SponsorOffsets.ListOffset, Context); }
        }
    }
}
