namespace Norvatec.Framework.GameObjects
{
    internal partial class Staff
    {
        /// <summary>
        /// The star ratings of the member, worked out from (and written onto) the coaching and mental
        /// attributes, as the star layouts use them.
        /// </summary>
        public StaffRating TrainingRating => StarRatingsOf(this);

        /// <summary>The preferred formation under the name the staff screens use.</summary>
        public byte PreferredFormation
        {
            get => PreferedFormation;
            set => PreferedFormation = value;
        }

        /// <summary>The second preferred formation under the name the staff screens use.</summary>
        public byte SecondPreferredFormation
        {
            get => SecondPreferedFormation;
            set => SecondPreferedFormation = value;
        }
    }
}
