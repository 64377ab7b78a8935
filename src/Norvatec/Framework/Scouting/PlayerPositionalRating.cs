/*
 * Holds a player's actual and potential rating, together with the specific position each rating
 * belongs to. Both ratings start at -1 until assigned. They are stored at full precision and read
 * back rounded to two decimals, so repeated reads never lose precision in the backing fields.
 */
using Norvatec.Framework.GameObjects;
using System;

namespace Norvatec.Framework.Scouting
{
    public class PlayerPositionalRating
    {
        public PlayerPositionalRating()
        {
            // -1 marks a rating not yet set, and it still reads back as -1 after rounding.
            _ActualRating = -1;
            _PotentialRating = -1;
        }

        private double _ActualRating;
        private double _PotentialRating;
        /// <summary>
        /// Both positions hold the enum's default value until set, because the constructor does not
        /// touch them.
        /// </summary>
        private EnumPlayerPositions _ActualBestPos;
        private EnumPlayerPositions _PotentialBestPos;

        /// <summary>
        /// Player's rating in its position.
        /// </summary>
        public double ActualRating
        {
            get
            {
                // Math.Round with two digits uses banker's rounding at exact midpoints: a stored
                // 73.456 reads as 73.46, and a stored 0.125 reads as 0.12.
                return Math.Round(_ActualRating, 2);
            }
            set
            {
                _ActualRating = value;
            }
        }

        /// <summary>
        /// Player's rating on his potential position.
        /// </summary>
        public double PotentialRating
        {
            get
            {
                return Math.Round(_PotentialRating, 2);
            }
            set
            {
                _PotentialRating = value;
            }
        }

        /// <summary>
        /// Position of the player.
        /// </summary>
        public EnumPlayerPositions ActualBestPos
        {
            get
            {
                return _ActualBestPos;
            }
            set
            {
                _ActualBestPos = value;
            }
        }

        /// <summary>
        /// Potential position of the player.
        /// </summary>
        public EnumPlayerPositions PotentialBestPos
        {
            get
            {
                return _PotentialBestPos;
            }
            set
            {
                _PotentialBestPos = value;
            }
        }
    }
}
