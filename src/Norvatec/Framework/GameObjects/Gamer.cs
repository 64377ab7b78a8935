/*
 * Models a human manager as a Staff whose base address is moved forward by the cmt offset, while
 * Address is kept at the start of the gamer record. Board staffing counts, the Steam ID, cheat
 * flags and shortlists are read and written at offsets from Schema.lqe relative to that Address.
 * The coaching tier helpers map a team's reputation onto fixed step values. Each of the three
 * cheat booleans reads the whole Cheats value, changes one flag and writes it back.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	class Gamer : Staff
	{
        /// <summary>
        /// The base constructor receives a plus the cmt offset from b.Context.lps.bia.lqe. The body
        /// then sets RecordAddress from Schema.lqe.cmt and resets Address to a, so every Gamer
        /// offset below starts at the record. Resetting must come after base runs, or Gamer fields
        /// would be read relative to the shifted address.
        /// </summary>
        public Gamer(Address a, IGameEntity b) : base(a + b.Context.lps.bia.lqe.cmt, b)
        {
			RecordAddress = a + Schema.lqe.cmt;
		    Address = a;
		}

		/// <summary>
		/// A team points to its human manager lqe.cmm into his record (GameDataLoader2.FindGamers).
		/// </summary>
		public override Address ManagerAddress => Address + Schema.lqe.cmm;

		public GamerAttributes GamerAttributes
		{
			get { return new GamerAttributes(Address, Context); }
		}
        /// <summary>
        /// The name the human manager plays under.
        /// </summary>
        internal string Name => DisplayedName;

        internal ulong SteamId
        {
            // Read-only: no setter writes the cnk field.
            get { return Context.Status.dzs(Address + Schema.lqe.cnk); }
        }
        /// <summary>
        /// Each board count is a signed byte at its own lqe offset. The first, second and third
        /// team variants are separate fields.
        /// </summary>
        internal sbyte BoardNumberOfFirstTeamCoachingStaffAdvised
		{
			get { return Context.Status.dzn(Address + Schema.lqe.cmv); }
			set { Context.Status.eay(value, Address + Schema.lqe.cmv); }
		}

		internal sbyte BoardNumberOfThirdTeamCoachingStaffAdvised
		{
			get { return Context.Status.dzn(Address + Schema.lqe.cmw); }
			set { Context.Status.eay(value, Address + Schema.lqe.cmw); }
		}

		internal sbyte BoardNumberOfSecondTeamCoachingStaffAdvised
		{
			get { return Context.Status.dzn(Address + Schema.lqe.cmx); }
			set { Context.Status.eay(value, Address + Schema.lqe.cmx); }
		}

		internal sbyte BoardNumberOfPhysioAdvised
        {
            get { return Context.Status.dzn(Address + Schema.lqe.cmy); }
            set { Context.Status.eay(value, Address + Schema.lqe.cmy); }
        }

        internal sbyte BoardNumberOfThirdTeamPhysioAdvised
        {
            get { return Context.Status.dzn(Address + Schema.lqe.cmz); }
            set { Context.Status.eay(value, Address + Schema.lqe.cmz); }
        }

        internal sbyte BoardNumberOfSecondTeamPhysioAdvised
        {
            get { return Context.Status.dzn(Address + Schema.lqe.cna); }
            set { Context.Status.eay(value, Address + Schema.lqe.cna); }
        }

        internal sbyte BoardNumberOfScoutsAdvised
        {
            get { return Context.Status.dzn(Address + Schema.lqe.cnb); }
            set { Context.Status.eay(value, Address + Schema.lqe.cnb); }
        }

        internal sbyte BoardNumberSportScientistsAdvised
		{
			get { return Context.Status.dzn(Address + Schema.lqe.cne); }
			set { Context.Status.eay(value, Address + Schema.lqe.cne); }
		}

		internal sbyte BoardNumberOfThirdTeamSportScientistsAdvised
		{
			get { return Context.Status.dzn(Address + Schema.lqe.cnf); }
			set { Context.Status.eay(value, Address + Schema.lqe.cnf); }
		}

		internal sbyte BoardNumberOfSecondTeamSportScientistsAdvised
		{
			get { return Context.Status.dzn(Address + Schema.lqe.cng); }
			set { Context.Status.eay(value, Address + Schema.lqe.cng); }
		}

		internal sbyte BoardNumberDataAnalystAdvised
		{
			get { return Context.Status.dzn(Address + Schema.lqe.cnh); }
			set { Context.Status.eay(value, Address + Schema.lqe.cnh); }
		}

		internal sbyte BoardNumberOfThirdTeamDataAnalystAdvised
		{
			get { return Context.Status.dzn(Address + Schema.lqe.cni); }
			set { Context.Status.eay(value, Address + Schema.lqe.cni); }
		}

		internal sbyte BoardNumberOfSecondTeamDataAnalystAdvised
		{
			get { return Context.Status.dzn(Address + Schema.lqe.cnj); }
			set { Context.Status.eay(value, Address + Schema.lqe.cnj); }
		}
        
        /// <summary>
        /// Bands by reputation: below 1000 gives 1, 1000–3999 gives 3, 4000–5999 gives 6, 6000–7999
        /// gives 8, and 8000 and up gives 14. A null team gives 0. For example, reputation 5000
        /// fails the first two tests and returns 6.
        /// </summary>
        internal sbyte GetFirstTeamCoachingTier(Team team)
        {
            if (team == null)
            {
                return 0;
            }
            var tt = team.Reputation;
			if (tt < 1000)
			{
				return 1;
			}
            if (tt >= 1000 && tt < 4000)
            {
                return 3;
            }
            if (tt >= 4000 && tt < 6000)
            {
                return 6;
            }
            if (tt >= 6000 && tt < 8000)
            {
                return 8;
            }
            return 14;
        }

        /// <summary>
        /// Uses the same bands as the first team, returning 2, 3, 6, 9 and 13. A team below 1000 or
        /// from 6000 up therefore gets a different tier here: reputation 9000 gives 13 here but 14
        /// for the first team.
        /// </summary>
        internal sbyte GetSecondTeamCoachingTier(Team team)
        {
            if (team == null)
            {
                return 0;
            }
            var tt = team.Reputation;
			if (tt < 1000)
			{
				return 2;
			}
            if (tt >= 1000 && tt < 4000)
            {
                return 3;
            }
            if (tt >= 4000 && tt < 6000)
            {
                return 6;
            }
            if (tt >= 6000 && tt < 8000)
            {
                return 9;
            }
            return 13;
        }

        internal GamerCheats Cheats
        {
            // The flags are held in a 16-bit field, read with dzk and cast to GamerCheats.
            get { return (GamerCheats)Context.Status.dzk(Address + Schema.lqe.cnc); }
            set
            {
                // The enum is narrowed through int to short to match the 16-bit field it is
                // written to.
                var y = (short)(int)value;
                Context.Status.eal(y, Address + Schema.lqe.cnc);
            }
        }

        internal bool BecomeUnsackable
        {
            // The test reads the whole Cheats field on each get, so it reflects changes made by
            // any of the toggles.
            get{return Cheats.HasFlag(GamerCheats.AlwaysSuccessfulOnSackingAttempts);}
            set
            {
                if (value)
                {
                    // Setting ORs in the flag and clearing ANDs with its complement, so other
                    // flags keep the values just read and repeating either assignment changes
                    // nothing.
                    Cheats |= GamerCheats.AlwaysSuccessfulOnSackingAttempts;
                }
                else
                {
                    Cheats &= ~GamerCheats.AlwaysSuccessfulOnSackingAttempts;
                }
            }
        }

        internal bool AllowSquadRegistrationAnytime
        {
            get { return Cheats.HasFlag(GamerCheats.AllowSquadRegistrationAnytime); }
            set
            {
                if (value)
                {
                    Cheats |= GamerCheats.AllowSquadRegistrationAnytime;
                }
                else
                {
                    Cheats &= ~GamerCheats.AllowSquadRegistrationAnytime;
                }
            }
        }

        internal bool AllowSquadNumbersAnytime
        {
            get { return Cheats.HasFlag(GamerCheats.AllowSquadNumbersAnytime); }
            set
            {
                if (value)
                {
                    Cheats |= GamerCheats.AllowSquadNumbersAnytime;
                }
                else
                {
                    Cheats &= ~GamerCheats.AllowSquadNumbersAnytime;
                }
            }
        }

        /// <summary>
        /// Each get builds a new list view over the cnd offset, with 0 passed as its second
        /// argument.
        /// </summary>
        internal ObjectMemoryList<GamerShortlist> Shortlists => new ObjectMemoryList<GamerShortlist>(Address + Schema.lqe.cnd, 0, Context);
    }
}
