/*
 * Holds a player's actual and potential rating in the general positions, plus the memory address
 * of the player they were computed for. Ratings start at -1, keep full precision internally and
 * read back rounded to two decimals. The address is left out of JSON output.
 */
using Norvatec.Framework.GameObjects;
using Newtonsoft.Json;
using System;

namespace Norvatec.Framework.Scouting
{
    public partial class PlayerRating
    {
        public PlayerRating()
        {
            _ActualRating = -1;
            _PotentialRating = -1;
        }

        private double _ActualRating;
        private double _PotentialRating;
        /// <summary>
        /// These are general positions, unlike the specific positions in PlayerPositionalRating,
        /// and both hold the enum's default value until set.
        /// </summary>
        private EnumPlayerGeneralPositions _ActualBestPos;
        private EnumPlayerGeneralPositions _PotentialBestPos;

        /// <summary>
        /// JsonIgnore on the property keeps this value out of Newtonsoft.Json serialization, so a
        /// deserialized rating has address 0 until it is set again.
        /// </summary>
        private int _PlayerMemoryAddress;

        /// <summary>
        /// Memory address of the associated player.
        /// </summary>
        [JsonIgnore]
        public int PlayerMemoryAddress
        {
            get
            {
                return _PlayerMemoryAddress;
            }
            set
            {
                _PlayerMemoryAddress = value;
            }
        }

        /// <summary>
        /// Player's rating in its general position.
        /// </summary>
        public double ActualRating
        {
            get
            {
                // JSON serialization reads through this getter, so saved ratings carry only two
                // decimals: a stored 81.237 is written as 81.24 and comes back as 81.24.
                return Math.Round(_ActualRating, 2);
            }
            set
            {
                _ActualRating = value;
            }
        }

        /// <summary>
        /// Player's rating on his potential general position.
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
        /// General position of the player.
        /// </summary>
        public EnumPlayerGeneralPositions ActualBestPos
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
        /// Potential General position of the player.
        /// </summary>
        public EnumPlayerGeneralPositions PotentialBestPos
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
