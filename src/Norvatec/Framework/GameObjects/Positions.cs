/*
 * Exposes one player's position ratings, each a signed byte at a fixed offset from the object's
 * Address, read and written through Context.Status. The raw properties map one position to one
 * offset. The grouped properties (Defender, WingBack, Midfielder, AttackingMidfielder, Right,
 * Left, Centre) take the highest of several raw ratings, floored at 0, and read storage again on
 * every call. PositionsDesc builds a short label from those grouped values and
 * DefensiveMidfielder, Goalkeeper and Striker, using LanguageText lookups. Nothing is cached, so
 * every getter reflects the current stored bytes and every setter takes effect at once.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	/// <summary>
	/// Wraps one player's position-rating block. Every property works relative to the base Address
	/// and goes through Context.Status, so the instance keeps no rating values of its own.
	/// </summary>
	class Positions : BaseObject
	{
		public Positions(Address a, IGameEntity b) : base(a, b)
		{
		}

		/// <summary>
		/// Highest of the left, right and central defender values
		/// </summary>
		public int Defender
		{
            get
            {
                // Starting at 0 acts as a floor. If all three sides are negative, the result is 0,
                // not the largest of them; e.g. left -2, right -5, central -1 gives 0.
                int value = 0;
                // The >= only matters for ties, where both candidates are equal, so the order of
                // the checks never changes the result. Each rating is read once for the comparison
                // and again for the assignment.
                if (this.DefenderLeft >= value)
                {
                    value = this.DefenderLeft;
                }
                if (this.DefenderRight >= value)
                {
                    value = this.DefenderRight;
                }
                if (this.DefenderCentral >= value)
                {
                    value = this.DefenderCentral;
                }
                return value;
            }
		}
		/// <summary>
		/// Highest of the left and right wing back values
		/// </summary>
		public int WingBack
		{
            get
            {
                // Same floored maximum over the two wing-back sides; e.g. left 12, right 17 gives
                // 17, and both negative gives 0.
                int value = 0;
                if (this.WingBackLeft >= value)
                {
                    value = this.WingBackLeft;
                }
                if (this.WingBackRight >= value)
                {
                    value = this.WingBackRight;
                }
                return value;
            }
		}
		/// <summary>
		/// Highest of the left, right and central midfielder values
		/// </summary>
		public int Midfielder
		{
            get
            {
                // Central midfield counts here along with the two flanks. DefensiveMidfielder is
                // not part of this group and is checked on its own in PositionsDesc.
                int value = 0;
                if (this.MidfielderLeft >= value)
                {
                    value = this.MidfielderLeft;
                }
                if (this.MidfielderRight >= value)
                {
                    value = this.MidfielderRight;
                }
                if (this.MidfielderCentral >= value)
                {
                    value = this.MidfielderCentral;
                }
                return value;
            }
		}
		/// <summary>
		/// Highest of the left, right and central attacking midfielder values
		/// </summary>
		public int AttackingMidfielder
		{
            get
            {
                // Floored maximum over the three attacking-midfield ratings; Striker is kept
                // separate.
                int value = 0;
                if (this.AttackingMidLeft >= value)
                {
                    value = this.AttackingMidLeft;
                }
                if (this.AttackingMidRight >= value)
                {
                    value = this.AttackingMidRight;
                }
                if (this.AttackingMidCentral >= value)
                {
                    value = this.AttackingMidCentral;
                }
                return value;
            }
		}
		/// <summary>
		/// Highest of the right side position values
		/// </summary>
		public int Right
		{
            get
            {
                // Groups by side rather than by role, taking the right-hand rating of each of the
                // four roles that has one. E.g. DefenderRight 8, WingBackRight 16 and the others
                // 10 gives 16.
                int value = 0;
                if (this.DefenderRight >= value)
                {
                    value = this.DefenderRight;
                }
                if (this.WingBackRight >= value)
                {
                    value = this.WingBackRight;
                }
                if (this.MidfielderRight >= value)
                {
                    value = this.MidfielderRight;
                }
                if (this.AttackingMidRight >= value)
                {
                    value = this.AttackingMidRight;
                }
                return value;
            }
		}
		/// <summary>
		/// Highest of the left side position values
		/// </summary>
		public int Left
		{
            get
            {
                // Mirror of Right over the left-hand ratings of the same four roles.
                int value = 0;
                if (this.DefenderLeft >= value)
                {
                    value = this.DefenderLeft;
                }
                if (this.WingBackLeft >= value)
                {
                    value = this.WingBackLeft;
                }
                if (this.MidfielderLeft >= value)
                {
                    value = this.MidfielderLeft;
                }
                if (this.AttackingMidLeft >= value)
                {
                    value = this.AttackingMidLeft;
                }
                return value;
            }
		}
		/// <summary>
		/// Highest of the central position values
		/// </summary>
		public int Centre
		{
            get
            {
                // Only these three roles have a central rating, so wing back is absent.
                // Goalkeeper, Sweeper, DefensiveMidfielder and Striker are not counted.
                int value = 0;
                if (this.DefenderCentral >= value)
                {
                    value = this.DefenderCentral;
                }
                if (this.MidfielderCentral >= value)
                {
                    value = this.MidfielderCentral;
                }
                if (this.AttackingMidCentral >= value)
                {
                    value = this.AttackingMidCentral;
                }
                return value;
            }
		}

		/// <summary>
		/// Short description of the positions and sides the player is rated highly in
		/// </summary>
		public string PositionsDesc
		{
            get
            {
                // Roles are appended as '/' plus an abbreviation, then a space, then side letters;
                // the first character is removed at the end.
                string value = "";
                // Roles need a value strictly above 15, while the side checks below use 15 or
                // more. A Defender of exactly 15 adds no role, yet a Right of 15 adds the side
                // letter.
                if (this.Goalkeeper > 15)
                {
                    // Each abbreviation is looked up through LanguageText by key, with the short
                    // form passed as the second argument. Every role segment starts with '/'.
                    value = value + "/" + LanguageText.GetTextOrFallback("/MainWindow/Attributes/Positions/Goalkeeper/@Small", "GK");
                }
                if (this.Defender > 15)
                {
                    value = value + "/" + LanguageText.GetTextOrFallback("/MainWindow/Attributes/Positions/Defender/@Small", "D");
                }
                if (this.WingBack > 15)
                {
                    value = value + "/" + LanguageText.GetTextOrFallback("/MainWindow/Attributes/Positions/WingBack/@Small", "WB");
                }
                // DefensiveMidfielder has no side variants, so it can add a role here but never a
                // side letter.
                if (this.DefensiveMidfielder > 15)
                {
                    value = value + "/" + LanguageText.GetTextOrFallback("/MainWindow/Attributes/Positions/DefensiveMidfielder/@Small", "DM");
                }
                if (this.Midfielder > 15)
                {
                    value = value + "/" + LanguageText.GetTextOrFallback("/MainWindow/Attributes/Positions/Midfielder/@Small", "M");
                }
                if (this.AttackingMidfielder > 15)
                {
                    value = value + "/" + LanguageText.GetTextOrFallback("/MainWindow/Attributes/Positions/AttackingMidfielder/@Small", "AM");
                }
                if (this.Striker > 15)
                {
                    value = value + "/" + LanguageText.GetTextOrFallback("/MainWindow/Attributes/Positions/Striker/@Small", "S");
                }
                // This space is always appended, so value is never empty before the Substring
                // below.
                value += " ";
                // Side letters follow each other with no separator in the fixed order right, left,
                // centre; e.g. 'RL' when both flanks reach 15.
                if (this.Right >= 15)
                {
                    value += LanguageText.GetTextOrFallback("/MainWindow/Attributes/Positions/Right/@Small", "R");
                }
                if (this.Left >= 15)
                {
                    value += LanguageText.GetTextOrFallback("/MainWindow/Attributes/Positions/Left/@Small", "L");
                }
                if (this.Centre >= 15)
                {
                    value += LanguageText.GetTextOrFallback("/MainWindow/Attributes/Positions/Centre/@Small", "C");
                }
                // Drops the first character: the leading '/' when any role matched, otherwise the
                // separating space. E.g. Defender 18 with Right 16 gives '/D R', then 'D R'. No
                // role with Left 16 gives ' L', then 'L'. Nothing at all gives ' ', then an empty
                // string. A role with no side keeps a trailing space, as in 'D '.
                value = value.Substring(1, value.Length - 1);
                return value;
            }
		}

		/// <summary>
		/// player's Goalkeeper position value
		/// </summary>
		public sbyte Goalkeeper
		{
			get
			{
				// Each raw rating is one signed byte at Address plus that field's offset from
				// FieldOffsets2, read fresh on every call.
				return this.Context.Status.ReadSByte(this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.Goalkeeper);
			}
			set
			{
				// Writes straight through with no range check, so any sbyte from -128 to 127 is
				// stored as given. The grouped properties and PositionsDesc see it on their next
				// read.
				this.Context.Status.WriteSByte(value, this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.Goalkeeper);
			}
		}
		/// <summary>
		/// player's Sweeper position value
		/// </summary>
		public sbyte Sweeper
		{
			get
			{
				// Sweeper feeds none of the grouped properties or PositionsDesc.
				return this.Context.Status.ReadSByte(this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.Sweeper);
			}
			set
			{
				this.Context.Status.WriteSByte(value, this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.Sweeper);
			}
		}
		/// <summary>
		/// player's Striker position value
		/// </summary>
		public sbyte Striker
		{
			get
			{
				return this.Context.Status.ReadSByte(this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.Striker);
			}
			set
			{
				this.Context.Status.WriteSByte(value, this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.Striker);
			}
		}
		/// <summary>
		/// player's Attacking Midfielder Central position value
		/// </summary>
		public sbyte AttackingMidCentral
		{
			get
			{
				return this.Context.Status.ReadSByte(this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.AttackingMidCentral);
			}
			set
			{
				this.Context.Status.WriteSByte(value, this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.AttackingMidCentral);
			}
		}
		/// <summary>
		/// player's Attacking Midfielder Left position value
		/// </summary>
		public sbyte AttackingMidLeft
		{
			get
			{
				return this.Context.Status.ReadSByte(this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.AttackingMidLeft);
			}
			set
			{
				this.Context.Status.WriteSByte(value, this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.AttackingMidLeft);
			}
		}
		/// <summary>
		/// player's Attacking Midfielder Right position value
		/// </summary>
		public sbyte AttackingMidRight
		{
			get
			{
				return this.Context.Status.ReadSByte(this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.AttackingMidRight);
			}
			set
			{
				this.Context.Status.WriteSByte(value, this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.AttackingMidRight);
			}
		}
		/// <summary>
		/// player's Defender Central position value
		/// </summary>
		public sbyte DefenderCentral
		{
			get
			{
				return this.Context.Status.ReadSByte(this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.DefenderCentral);
			}
			set
			{
				this.Context.Status.WriteSByte(value, this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.DefenderCentral);
			}
		}
		/// <summary>
		/// player's Defender Left position value
		/// </summary>
		public sbyte DefenderLeft
		{
			get
			{
				return this.Context.Status.ReadSByte(this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.DefenderLeft);
			}
			set
			{
				this.Context.Status.WriteSByte(value, this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.DefenderLeft);
			}
		}
		/// <summary>
		/// player's Defender Right position value
		/// </summary>
		public sbyte DefenderRight
		{
			get
			{
				return this.Context.Status.ReadSByte(this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.DefenderRight);
			}
			set
			{
				this.Context.Status.WriteSByte(value, this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.DefenderRight);
			}
		}
		/// <summary>
		/// player's Defensive Midfield position value
		/// </summary>
		public sbyte DefensiveMidfielder
		{
			get
			{
				return this.Context.Status.ReadSByte(this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.DefensiveMidfielder);
			}
			set
			{
				this.Context.Status.WriteSByte(value, this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.DefensiveMidfielder);
			}
		}
		/// <summary>
		/// player's Midfielder Central position value
		/// </summary>
		public sbyte MidfielderCentral
		{
			get
			{
				return this.Context.Status.ReadSByte(this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.MidfielderCentral);
			}
			set
			{
				this.Context.Status.WriteSByte(value, this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.MidfielderCentral);
			}
		}
		/// <summary>
		/// player's Midfielder Left position value
		/// </summary>
		public sbyte MidfielderLeft
		{
			get
			{
				return this.Context.Status.ReadSByte(this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.MidfielderLeft);
			}
			set
			{
				this.Context.Status.WriteSByte(value, this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.MidfielderLeft);
			}
		}
		/// <summary>
		/// player's Midfielder Right position value
		/// </summary>
		public sbyte MidfielderRight
		{
			get
			{
				return this.Context.Status.ReadSByte(this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.MidfielderRight);
			}
			set
			{
				this.Context.Status.WriteSByte(value, this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.MidfielderRight);
			}
		}
		/// <summary>
		/// player's Wing Back Left position value
		/// </summary>
		public sbyte WingBackLeft
		{
			get
			{
				return this.Context.Status.ReadSByte(this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.WingBackLeft);
			}
			set
			{
				this.Context.Status.WriteSByte(value, this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.WingBackLeft);
			}
		}
		/// <summary>
		/// player's Wing Back Right position value
		/// </summary>
		public sbyte WingBackRight
		{
			get
			{
				return this.Context.Status.ReadSByte(this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.WingBackRight);
			}
			set
			{
				this.Context.Status.WriteSByte(value, this.Address + (int)FieldOffsets2.PlayerOffsets.Positions.WingBackRight);
			}
		}
	}
}
