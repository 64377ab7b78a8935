namespace Norvatec.Framework.GameObjects
{
    internal partial class Staff
    {
        /// <summary>
        /// The set pieces training stars, on the same 1 to 7 scale, guard and mapping as the other
        /// Stars_ properties, applied to SetPieces.
        /// </summary>
        [ShowInGUI(false)]
        public byte Stars_Set_Pieces
        {
            get => StarsOfAttribute(CoachingAttributes.SetPieces);
            set
            {
                if (Context.Staff.Find(delegate(Staff a) { return a.Address == Address; }) == null)
                {
                    var attribute = AttributeOfStars(value);
                    if (attribute == 0)
                    {
                        return;
                    }

                    CoachingAttributes.SetPieces = attribute;
                    StaffMentalAttributes.Determination = attribute;
                    StaffMentalAttributes.Motivating = attribute;
                    StaffMentalAttributes.LevelOfDiscipline = attribute;
                }
            }
        }

        /// <summary>
        /// The stars the Stars_ setters would write for this attribute value, read back: 20 and
        /// above is 7, 16 is 6, 14 is 5, 12 is 4, 10 is 3, 8 is 2, 6 is 1 and below 6 is 0. A value
        /// between two steps counts as the lower one.
        /// </summary>
        private static byte StarsOfAttribute(int attribute)
        {
            if (attribute >= 20) return 7;
            if (attribute >= 16) return 6;
            if (attribute >= 14) return 5;
            if (attribute >= 12) return 4;
            if (attribute >= 10) return 3;
            if (attribute >= 8) return 2;
            if (attribute >= 6) return 1;
            return 0;
        }

        /// <summary>
        /// The attribute value the Stars_ setters write for a star value; 0 for 0 and 8 and above,
        /// which write nothing.
        /// </summary>
        private static sbyte AttributeOfStars(byte stars)
        {
            switch (stars)
            {
                case 7: return 20;
                case 6: return 16;
                case 5: return 14;
                case 4: return 12;
                case 3: return 10;
                case 2: return 8;
                case 1: return 6;
                default: return 0;
            }
        }
    }
}
