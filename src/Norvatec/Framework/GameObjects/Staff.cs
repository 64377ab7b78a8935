/*
 * Wraps one staff record in the memory image reached through Context.Status. Each field is read
 * and written at the record's Address plus an offset taken from the schema. The contract members
 * build on Contract and NationalTeamContract, so Contracts, Team, Job and the job texts all depend
 * on whether those contracts exist and are not null records. Each attribute group is a new wrapper
 * made on every read; the Stars properties read and write those groups. SaveToXml and LoadFromXml
 * walk the same groups by reflection, and LoadFromXml hands every node below the root to the
 * recursive ParseNode while the entity's freeze is lifted.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Norvatec.Framework.IO;
using System.Xml;
using System.Reflection;



namespace Norvatec.Framework.GameObjects
{
    internal partial class Staff : Person
    {
        internal bool FlagOne;
        internal bool FlagTwo;
        internal bool FlagThree;

        /// <summary>
        /// The base constructor receives a shifted by the schema's StaffFields.Size, and Address is
        /// then set back to a. The Staff fields below are therefore read relative to a, while the
        /// base was given the later address. Example: with a at 1000 and a Size of 200, the base is
        /// constructed with 1200 and Address ends as 1000.
        /// </summary>
        public Staff(Address a, IGameEntity b)
            : base(a + (int)b.Context.PlatformInfo.Schema.StaffFields.Size, b)
        {
            // This assignment must come after the base call, since the base constructor was handed
            // the shifted address and may have stored it.
            this.Address = a;
        }
        /// <summary>
        /// Returns the same Address the Staff fields are read from; it is virtual, so a derived
        /// type can return a different one.
        /// </summary>
        public virtual Address ManagerAddress
        {
            get { return Address; }
           
        }

        #region Player Stars

        /// <summary>
        /// Sets the stars of the given _staff, not of this instance, from two modes. Manual in
        /// either argument resets the stars; otherwise _status chooses average or generated stars
        /// and _mode is passed through. A _status other than Manual, Average or Generated, with a
        /// non-Manual _mode, does nothing and still returns true. The result is false only when a
        /// called method throws, because the exception is caught and dropped.
        /// </summary>
        public bool ApplyContractAction(Staff _staff, LayoutMode _status, LayoutMode _mode)
        {
            bool ret = false;
            try
            {
                // Manual is tested before _status is examined, so a Manual _mode wins over an
                // Average or Generated _status.
                if (_status == LayoutMode.Manual || _mode == LayoutMode.Manual)
                {
                    ResetStars(_staff);
                }
                else
                {
                    if (_status == LayoutMode.Average)
                    {
                        SetAverageStars(_staff, _mode);
                    }
                    else if (_status == LayoutMode.Generated)
                    {
                        SetGeneratedStars(_staff, _mode);
                    }
                }

                // Reached only when none of the calls above threw.
                ret = true;
            }
            catch (Exception)
            {
            }
            return ret;
        }

        /// <summary>
        /// Writes this record's RecordAddress into the PersonPointer of every contract the
        /// Contracts override returns, which includes the appended national-team contract. Returns
        /// early when Contracts yields null.
        /// </summary>
        public void AssignPersonPointers()
        {
            if (Contracts == null)
                return;
            foreach (Contract c in Contracts)
                c.PersonPointer = RecordAddress;
        }
       
        #endregion

       
        /// <summary>
        /// Takes the base list and appends the national-team contract when there is one, so callers
        /// see club and national contracts in one list. This is the list AssignPersonPointers
        /// walks.
        /// </summary>
        public override List<Contract> Contracts
        {
            get
            {
                List<Contract> t = base.Contracts;
                var other = NationalTeamContract;
                // NationalTeamContract already maps null records to null, so this IsNull test
                // repeats that rule.
                if (other != null && !other.IsNull)
                    t.Add(other);

                return t;
            }
        }

        /// <summary>
        /// Wraps OtherContracts.NationalTeam and maps both a missing contract and a null record to
        /// null, so callers need only a null check. The setter casts to BasicContract, so assigning
        /// a Contract of another runtime type throws InvalidCastException; assigning null passes
        /// the cast.
        /// </summary>
        public Contract NationalTeamContract
        {
            get
            {
                var c = OtherContracts.NationalTeam;
                if (c == null || c.IsNull)
                    return null;
                return c;
            }
            set { OtherContracts.NationalTeam = (Norvatec.Framework.GameObjects.Contracts.BasicContract)value; }
        }

        /// <summary>
        /// Builds a new Team wrapper from the current contract's TeamPointer on every read, and
        /// returns null when there is no contract or the contract is a null record.
        /// </summary>
        public Team Team
        {
            get
            {
                Contract t = Contract;
                if (t == null || t.IsNull)
                    return null;
                return new Team(t.TeamPointer, Context);
            }
            set { }
        }
        /// <summary>
        /// Same as Team, but the TeamPointer comes from the national-team contract.
        /// </summary>
        public Team NationalTeam
        {
            get
            {
                Contract t = NationalTeamContract;
                if (t == null || t.IsNull)
                    return null;
                return new Team(t.TeamPointer, Context);
            }
            set { }
        }

        /// <summary>
        /// Reads Free when there is no contract, and also when ContainsNation() is true for the
        /// contract's club. Only otherwise is Contract.JobType passed through.
        /// </summary>
        public JobType Job
        {
            get
            {
                if (!HasContract)
                    return JobType.Free;
                // The Contract null check matters only if HasContract can be true while Contract
                // is null; Contract.JobType in the next line assumes it is not null.
                if (Contract != null && Contract.Club.ContainsNation())
                    return JobType.Free;
                return Contract.JobType;
            }
            // Writes only under the same conditions in which the getter reports a real job.
            // Assigning to a staff member without a contract, or one whose club ContainsNation(),
            // changes nothing.
            set
            {
                if (HasContract && !Contract.Club.ContainsNation())
                    Contract.JobType = value;
            }
        }

        public string TeamJob
        {
            get
            {
                // Enum ToString gives the member name, or the number as text when the value has no
                // named member, so a name that parses as an int marks an undefined JobType.
                // Example: (JobType)99 gives "99", which takes the Unknown branch below.
                string enumName = Job.ToString() ?? "";

                if (!int.TryParse(enumName, out int id))
                {
                    // Looks up the display name under the enum name. When the language data lacks
                    // it, the fallback is SplitCamelCase applied to the enum name with a space
                    // separator.
                    return LanguageText.GetTextOrFallback("/MainWindow/JobType/" + enumName + "/@Name", StringExtensions2.SplitCamelCase(enumName, " "));
                }
                else
                {
                    // An undefined job uses the shared Unknown label, and the fallback is still
                    // built from the numeric text.
                    return LanguageText.GetTextOrFallback("/MainWindow/Common/Unknown/@Name", StringExtensions2.SplitCamelCase(enumName, " "));
                }
            }
        }

        /// <summary>
        /// Prefers the job string stored on the contract. Without a contract it falls back to
        /// TeamJob, and because Job is Free in that case, the result is the Free label.
        /// </summary>
        public string ContractJob
        {
            get
            {
                if (HasContract)
                {
                    return Contract.Job;
                }
                else
                {
                    return TeamJob;
                }
            }
        }

        /// <summary>
        /// Free when there is no national-team contract, and a null record counts as none. The
        /// setter writes only when such a contract exists, so assigning to a staff member without
        /// one is silently dropped.
        /// </summary>
        public JobType NationJob
        {
            get
            {
                var c = NationalTeamContract;
                if (c == null)
                    return JobType.Free;
                return c.JobType;
            }
            set
            {
                var c = NationalTeamContract;
                if (c != null)
                {
                    c.JobType = value;
                }
            }
        }

        public string NationalTeamJob
        {
            get
            {
                // Unlike TeamJob, there is no check for an undefined enum value. A numeric name is
                // looked up directly, and a missing entry comes back with the BAD_LANG_FILE->
                // prefix in front of the name.
                string _enumName = (NationJob).ToString();

                var tidyEnumName = _enumName ?? "";

                return  LanguageText.GetTextOrFallback("/MainWindow/JobType/" + tidyEnumName + "/@Name", "BAD_LANG_FILE->" + tidyEnumName);
            }
        }

        /// <summary>
        /// True only when NationalTeamContract yields a contract that is not a null record;
        /// NationJob and NationalTeamJob fall back to Free in exactly the other cases.
        /// </summary>
        public virtual bool HasNationalTeamContract
        {
            get
            {
                var t = NationalTeamContract;

                if (t != null && !t.IsNull)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Read as a 16-bit value at the Ca offset. The setter passes the value through ClampValue
        /// with the bounds 0 and 500 before writing, and LoadFromXml goes through this setter too.
        /// </summary>
        public virtual int CA
        {
            get { return Context.Status.ReadShort(Address + (int)Schema.StaffFields.Ca); }
            set
            {
                int _tmp_value = ClampValue<int>(value, 0, 500);
                Context.Status.Write(_tmp_value, Address + (int)Schema.StaffFields.Ca);
            }
        }

        /// <summary>
        /// Read and written the same way as CA, but at the Pa offset and with the same bounds of 0
        /// and 500.
        /// </summary>
        public virtual int PA
        {
            get { return Context.Status.ReadShort(Address + (int)Schema.StaffFields.Pa); }
            set
            {
                int _tmp_value = ClampValue<int>(value, 0, 500);
                Context.Status.Write(_tmp_value, Address + (int)Schema.StaffFields.Pa);
            }
        }

        /// <summary>
        /// All three reputation fields are 16-bit values, and each setter passes its value through
        /// ClampValue with the bounds 1 and 20000. LoadFromXml assigns through these setters, so
        /// file values pass through the same bounds.
        /// </summary>
        public virtual short WorldReputation
        {
            get { return Context.Status.ReadShort(Address + (int)Schema.StaffFields.WorldReputation); }
            set
            {
                short _tmp_value = ClampValue<short>(value, 1, 20000);
                Context.Status.Write(_tmp_value, Address + (int)Schema.StaffFields.WorldReputation);
            }
        }

        public virtual short CurrentReputation
        {
            get { return Context.Status.ReadShort(Address + (int)Schema.StaffFields.CurrentReputation); }
            set
            {
                short _tmp_value = ClampValue<short>(value, 1, 20000);
                Context.Status.Write(_tmp_value, Address + (int)Schema.StaffFields.CurrentReputation);
            }
        }

        public virtual short HomeReputation
        {
            get { return Context.Status.ReadShort(Address + (int)Schema.StaffFields.HomeReputation); }
            set
            {
                short _tmp_value = ClampValue<short>(value, 1, 20000);
                Context.Status.Write(_tmp_value, Address + (int)Schema.StaffFields.HomeReputation);
            }
        }

        /// <summary>
        /// Every attribute-group property makes a new wrapper over this record's Address and
        /// Context on each read. Code that reads a group many times, such as the reflection loops
        /// in SaveToXml, creates a wrapper for each access.
        /// </summary>
        public ChairmanAttributes ChairmanAttributes
        {
            get
            {
                 return new ChairmanAttributes(Address, Context);
            }
           
        }

        public virtual CoachingAttributes CoachingAttributes
        {
            get
            {
                return new CoachingAttributes(Address, Context);
            }
           
        }

        public virtual StaffMentalAttributes StaffMentalAttributes
        {
            get
            {
                return new StaffMentalAttributes(Address, Context);
            }
           
        }

        public NonTacticalAttributes NonTacticalAttributes
        {
            get
            {
                return new NonTacticalAttributes(Address, Context);
            }
           
        }
       

        /// <summary>
        /// Unlike the other groups, which are built on Address, this group is reached through a
        /// pointer stored in the record. The pointer is read at RecordAddress plus an offset the
        /// schema computes for this object, so the group's data lives outside the staff block.
        /// </summary>
        public virtual RolesAttributes RolesAttributes
        {
            get
            {
                return new RolesAttributes(Context.Status.ReadPointer(RecordAddress + Schema.PersonFields.RolesAttributes.GetOffset(this)), Context);
            }
            
        }


       

        /// <summary>
        /// The property is called TacticalAttributes, but its type is CoachTacticalAttributes.
        /// SaveToXml names the element after the type, so ParseNode maps that name back to this
        /// property explicitly.
        /// </summary>
        public CoachTacticalAttributes TacticalAttributes
        {
            get
            {
                return new CoachTacticalAttributes(Address, Context);
            }
           
        }

        public virtual ScoutingAttributes ScoutingAttributes
        {
            get
            {
                return new ScoutingAttributes(Address, Context);
            }
          
        }

        public virtual MedicalAttributes MedicalAttributes
        {
            get
            {
                return new MedicalAttributes(Address, Context);
            }
           
        }

        /// <summary>
        /// Follows the pointer stored at the Knowledges offset and wraps the target with the
        /// schema's Knowledge list template; each read creates a new list object.
        /// </summary>
        public ObjectMemoryList<Knowledge> Knowledge
        {
            get { return new ObjectMemoryList<Knowledge>(Context.Status.ReadPointer(Address + (int)Schema.StaffFields.Knowledges), Schema.ListTemplates.Knowledge, Context); }
        }

        #region Other Overrides

        /// <summary>
        /// Appends the club's short name in parentheses when there is a contract. Null-conditional
        /// access plus string concatenation turns a missing contract or club into empty text,
        /// giving "Name ()".
        /// </summary>
        public override string ToString()
        {
            if (HasContract)
                return DisplayedName + " (" + Contract?.Club?.ShortName + ")";
            else
                return DisplayedName;
        }

        #endregion

        #region Stars

        [ShowInGUI(false)]
        public byte Stars_Strength_Aerobics
        {
            // The rating is derived from Fitness alone through StarsOfAttribute. The setter also
            // writes Determination, Motivating and LevelOfDiscipline, so setting any Stars
            // property changes those three mental attributes, which no star getter reads back.
            get => StarsOfAttribute(CoachingAttributes.Fitness);
            set
            {
                // The switch runs only when Context.Staff holds no entry whose Address equals this
                // one; in every other case the assignment writes nothing.
                if (Context.Staff.Find(delegate(Staff a) { return a.Address == Address; }) == null)
                {
                    // Star values map to attribute values as 7→20, 6→16, 5→14, 4→12, 3→10, 2→8 and
                    // 1→6. Two points separate each step, except the jump of four from 6 to 7.
                    // Values 0 and 8..255 write nothing. The star value itself is not stored;
                    // the getter reads it back from the attribute (StarsOfAttribute).
                    switch (value)
                    {
                        case 7:
                            CoachingAttributes.Fitness = 20;
                            StaffMentalAttributes.Determination = 20;
                            StaffMentalAttributes.Motivating = 20;
                            StaffMentalAttributes.LevelOfDiscipline = 20;
                            break;
                        case 6:
                            CoachingAttributes.Fitness = 16;
                            StaffMentalAttributes.Determination = 16;
                            StaffMentalAttributes.Motivating = 16;
                            StaffMentalAttributes.LevelOfDiscipline = 16;
                            break;
                        case 5:
                            CoachingAttributes.Fitness = 14;
                            StaffMentalAttributes.Determination = 14;
                            StaffMentalAttributes.Motivating = 14;
                            StaffMentalAttributes.LevelOfDiscipline = 14;
                            break;
                        case 4:
                            CoachingAttributes.Fitness = 12;
                            StaffMentalAttributes.Determination = 12;
                            StaffMentalAttributes.Motivating = 12;
                            StaffMentalAttributes.LevelOfDiscipline = 12;
                            break;
                        case 3:
                            CoachingAttributes.Fitness = 10;
                            StaffMentalAttributes.Determination = 10;
                            StaffMentalAttributes.Motivating = 10;
                            StaffMentalAttributes.LevelOfDiscipline = 10;
                            break;
                        case 2:
                            CoachingAttributes.Fitness = 8;
                            StaffMentalAttributes.Determination = 8;
                            StaffMentalAttributes.Motivating = 8;
                            StaffMentalAttributes.LevelOfDiscipline = 8;
                            break;
                        case 1:
                            CoachingAttributes.Fitness = 6;
                            StaffMentalAttributes.Determination = 6;
                            StaffMentalAttributes.Motivating = 6;
                            StaffMentalAttributes.LevelOfDiscipline = 6;
                            break;
                    }
                }
            }
        }

        [ShowInGUI(false)]
        public byte Stars_Goalkeeper
        {
            // Reads and writes GKShotStopping using the same star-to-value table as
            // Stars_Strength_Aerobics.
            get => StarsOfAttribute(CoachingAttributes.GKShotStopping);
            set
            {
                if (Context.Staff.Find(delegate(Staff a) { return a.Address == Address; }) == null)
                {
                    // Each case sets the three mental attributes to the same value as the
                    // goalkeeping attribute, as in the other Stars setters.
                    switch (value)
                    {
                        case 7:
                            CoachingAttributes.GKShotStopping = 20;
                            StaffMentalAttributes.Determination = 20;
                            StaffMentalAttributes.Motivating = 20;
                            StaffMentalAttributes.LevelOfDiscipline = 20;
                            break;
                        case 6:
                            CoachingAttributes.GKShotStopping = 16;
                            StaffMentalAttributes.Determination = 16;
                            StaffMentalAttributes.Motivating = 16;
                            StaffMentalAttributes.LevelOfDiscipline = 16;
                            break;
                        case 5:
                            CoachingAttributes.GKShotStopping = 14;
                            StaffMentalAttributes.Determination = 14;
                            StaffMentalAttributes.Motivating = 14;
                            StaffMentalAttributes.LevelOfDiscipline = 14;
                            break;
                        case 4:
                            CoachingAttributes.GKShotStopping = 12;
                            StaffMentalAttributes.Determination = 12;
                            StaffMentalAttributes.Motivating = 12;
                            StaffMentalAttributes.LevelOfDiscipline = 12;
                            break;
                        case 3:
                            CoachingAttributes.GKShotStopping = 10;
                            StaffMentalAttributes.Determination = 10;
                            StaffMentalAttributes.Motivating = 10;
                            StaffMentalAttributes.LevelOfDiscipline = 10;
                            break;
                        case 2:
                            CoachingAttributes.GKShotStopping = 8;
                            StaffMentalAttributes.Determination = 8;
                            StaffMentalAttributes.Motivating = 8;
                            StaffMentalAttributes.LevelOfDiscipline = 8;
                            break;
                        case 1:
                            CoachingAttributes.GKShotStopping = 6;
                            StaffMentalAttributes.Determination = 6;
                            StaffMentalAttributes.Motivating = 6;
                            StaffMentalAttributes.LevelOfDiscipline = 6;
                            break;
                    }
                }
            }
        }

        [ShowInGUI(false)]
        public byte Stars_Tactics
        {
            // Tactical is also half of the averages behind Stars_Defense and Stars_Attack. Writing
            // these stars therefore moves both of those readings. Example: Tactical 20 and
            // Defending 12 make Stars_Defense read StarsOfAttribute(16).
            get => StarsOfAttribute(CoachingAttributes.Tactical);
            set
            {
                if (Context.Staff.Find(delegate(Staff a) { return a.Address == Address; }) == null)
                {
                    switch (value)
                    {
                        // A value of 7 writes 20, the top of the table, to Tactical and to the
                        // three mental attributes.
                        case 7:
                            CoachingAttributes.Tactical = 20;
                            StaffMentalAttributes.Determination = 20;
                            StaffMentalAttributes.Motivating = 20;
                            StaffMentalAttributes.LevelOfDiscipline = 20;
                            break;
                        case 6:
                            CoachingAttributes.Tactical = 16;
                            StaffMentalAttributes.Determination = 16;
                            StaffMentalAttributes.Motivating = 16;
                            StaffMentalAttributes.LevelOfDiscipline = 16;
                            break;
                        case 5:
                            CoachingAttributes.Tactical = 14;
                            StaffMentalAttributes.Determination = 14;
                            StaffMentalAttributes.Motivating = 14;
                            StaffMentalAttributes.LevelOfDiscipline = 14;
                            break;
                        case 4:
                            CoachingAttributes.Tactical = 12;
                            StaffMentalAttributes.Determination = 12;
                            StaffMentalAttributes.Motivating = 12;
                            StaffMentalAttributes.LevelOfDiscipline = 12;
                            break;
                        case 3:
                            CoachingAttributes.Tactical = 10;
                            StaffMentalAttributes.Determination = 10;
                            StaffMentalAttributes.Motivating = 10;
                            StaffMentalAttributes.LevelOfDiscipline = 10;
                            break;
                        case 2:
                            CoachingAttributes.Tactical = 8;
                            StaffMentalAttributes.Determination = 8;
                            StaffMentalAttributes.Motivating = 8;
                            StaffMentalAttributes.LevelOfDiscipline = 8;
                            break;
                        case 1:
                            CoachingAttributes.Tactical = 6;
                            StaffMentalAttributes.Determination = 6;
                            StaffMentalAttributes.Motivating = 6;
                            StaffMentalAttributes.LevelOfDiscipline = 6;
                            break;
                    }
                }
            }
        }

        [ShowInGUI(false)]
        public byte Stars_Ball_Control
        {
            // Averages Technical and Mental with integer division, which drops any half. Example:
            // Technical 15 and Mental 12 give 27 / 2 = 13, and 13 is passed to StarsOfAttribute.
            get => StarsOfAttribute((CoachingAttributes.Technical + CoachingAttributes.Mental) / 2);
            set
            {
                if (Context.Staff.Find(delegate(Staff a) { return a.Address == Address; }) == null)
                {
                    // Both averaged attributes receive the same value, so a level written here is
                    // read back through the average of two equal numbers. Example: 5 writes 14 to
                    // both, and (14 + 14) / 2 = 14.
                    switch (value)
                    {
                        case 7:
                            CoachingAttributes.Technical = 20;
                            CoachingAttributes.Mental = 20;
                            StaffMentalAttributes.Determination = 20;
                            StaffMentalAttributes.Motivating = 20;
                            StaffMentalAttributes.LevelOfDiscipline = 20;
                            break;
                        case 6:
                            CoachingAttributes.Technical = 16;
                            CoachingAttributes.Mental = 16;
                            StaffMentalAttributes.Determination = 16;
                            StaffMentalAttributes.Motivating = 16;
                            StaffMentalAttributes.LevelOfDiscipline = 16;
                            break;
                        case 5:
                            CoachingAttributes.Technical = 14;
                            CoachingAttributes.Mental = 14;
                            StaffMentalAttributes.Determination = 14;
                            StaffMentalAttributes.Motivating = 14;
                            StaffMentalAttributes.LevelOfDiscipline = 14;
                            break;
                        case 4:
                            CoachingAttributes.Technical = 12;
                            CoachingAttributes.Mental = 12;
                            StaffMentalAttributes.Determination = 12;
                            StaffMentalAttributes.Motivating = 12;
                            StaffMentalAttributes.LevelOfDiscipline = 12;
                            break;
                        case 3:
                            CoachingAttributes.Technical = 10;
                            CoachingAttributes.Mental = 10;
                            StaffMentalAttributes.Determination = 10;
                            StaffMentalAttributes.Motivating = 10;
                            StaffMentalAttributes.LevelOfDiscipline = 10;
                            break;
                        case 2:
                            CoachingAttributes.Technical = 8;
                            CoachingAttributes.Mental = 8;
                            StaffMentalAttributes.Determination = 8;
                            StaffMentalAttributes.Motivating = 8;
                            StaffMentalAttributes.LevelOfDiscipline = 8;
                            break;
                        case 1:
                            CoachingAttributes.Technical = 6;
                            CoachingAttributes.Mental = 6;
                            StaffMentalAttributes.Determination = 6;
                            StaffMentalAttributes.Motivating = 6;
                            StaffMentalAttributes.LevelOfDiscipline = 6;
                            break;
                    }
                }
            }
        }

        [ShowInGUI(false)]
        public byte Stars_Defense
        {
            // Averages Defending with Tactical. The setter writes Tactical as well, so it changes
            // Stars_Tactics and Stars_Attack too.
            get => StarsOfAttribute((CoachingAttributes.Defending + CoachingAttributes.Tactical) / 2);
            set
            {
                if (Context.Staff.Find(delegate(Staff a) { return a.Address == Address; }) == null)
                {
                    switch (value)
                    {
                        // Writing 7 sets Defending and Tactical to 20, so this getter reads
                        // StarsOfAttribute(20) afterwards, and so do Stars_Tactics and
                        // Stars_Attack whenever Attacking is also 20.
                        case 7:
                            CoachingAttributes.Defending = 20;
                            CoachingAttributes.Tactical = 20;
                            StaffMentalAttributes.Determination = 20;
                            StaffMentalAttributes.Motivating = 20;
                            StaffMentalAttributes.LevelOfDiscipline = 20;
                            break;
                        case 6:
                            CoachingAttributes.Defending = 16;
                            CoachingAttributes.Tactical = 16;
                            StaffMentalAttributes.Determination = 16;
                            StaffMentalAttributes.Motivating = 16;
                            StaffMentalAttributes.LevelOfDiscipline = 16;
                            break;
                        case 5:
                            CoachingAttributes.Defending = 14;
                            CoachingAttributes.Tactical = 14;
                            StaffMentalAttributes.Determination = 14;
                            StaffMentalAttributes.Motivating = 14;
                            StaffMentalAttributes.LevelOfDiscipline = 14;
                            break;
                        case 4:
                            CoachingAttributes.Defending = 12;
                            CoachingAttributes.Tactical = 12;
                            StaffMentalAttributes.Determination = 12;
                            StaffMentalAttributes.Motivating = 12;
                            StaffMentalAttributes.LevelOfDiscipline = 12;
                            break;
                        case 3:
                            CoachingAttributes.Defending = 10;
                            CoachingAttributes.Tactical = 10;
                            StaffMentalAttributes.Determination = 10;
                            StaffMentalAttributes.Motivating = 10;
                            StaffMentalAttributes.LevelOfDiscipline = 10;
                            break;
                        case 2:
                            CoachingAttributes.Defending = 8;
                            CoachingAttributes.Tactical = 8;
                            StaffMentalAttributes.Determination = 8;
                            StaffMentalAttributes.Motivating = 8;
                            StaffMentalAttributes.LevelOfDiscipline = 8;
                            break;
                        case 1:
                            CoachingAttributes.Defending = 6;
                            CoachingAttributes.Tactical = 6;
                            StaffMentalAttributes.Determination = 6;
                            StaffMentalAttributes.Motivating = 6;
                            StaffMentalAttributes.LevelOfDiscipline = 6;
                            break;
                    }
                }
            }
        }

        [ShowInGUI(false)]
        public byte Stars_Attack
        {
            // Averages Attacking with Tactical. It shares Tactical with Stars_Tactics and
            // Stars_Defense, and Attacking with Stars_Shooting, so its setter moves all three of
            // those readings.
            get => StarsOfAttribute((CoachingAttributes.Attacking + CoachingAttributes.Tactical) / 2);
            set
            {
                if (Context.Staff.Find(delegate(Staff a) { return a.Address == Address; }) == null)
                {
                    switch (value)
                    {
                        case 7:
                            CoachingAttributes.Attacking = 20;
                            CoachingAttributes.Tactical = 20;
                            StaffMentalAttributes.Determination = 20;
                            StaffMentalAttributes.Motivating = 20;
                            StaffMentalAttributes.LevelOfDiscipline = 20;
                            break;
                        case 6:
                            CoachingAttributes.Attacking = 16;
                            CoachingAttributes.Tactical = 16;
                            StaffMentalAttributes.Determination = 16;
                            StaffMentalAttributes.Motivating = 16;
                            StaffMentalAttributes.LevelOfDiscipline = 16;
                            break;
                        case 5:
                            CoachingAttributes.Attacking = 14;
                            CoachingAttributes.Tactical = 14;
                            StaffMentalAttributes.Determination = 14;
                            StaffMentalAttributes.Motivating = 14;
                            StaffMentalAttributes.LevelOfDiscipline = 14;
                            break;
                        case 4:
                            CoachingAttributes.Attacking = 12;
                            CoachingAttributes.Tactical = 12;
                            StaffMentalAttributes.Determination = 12;
                            StaffMentalAttributes.Motivating = 12;
                            StaffMentalAttributes.LevelOfDiscipline = 12;
                            break;
                        case 3:
                            CoachingAttributes.Attacking = 10;
                            CoachingAttributes.Tactical = 10;
                            StaffMentalAttributes.Determination = 10;
                            StaffMentalAttributes.Motivating = 10;
                            StaffMentalAttributes.LevelOfDiscipline = 10;
                            break;
                        case 2:
                            CoachingAttributes.Attacking = 8;
                            CoachingAttributes.Tactical = 8;
                            StaffMentalAttributes.Determination = 8;
                            StaffMentalAttributes.Motivating = 8;
                            StaffMentalAttributes.LevelOfDiscipline = 8;
                            break;
                        case 1:
                            CoachingAttributes.Attacking = 6;
                            CoachingAttributes.Tactical = 6;
                            StaffMentalAttributes.Determination = 6;
                            StaffMentalAttributes.Motivating = 6;
                            StaffMentalAttributes.LevelOfDiscipline = 6;
                            break;
                    }
                }
            }
        }

        [ShowInGUI(false)]
        public byte Stars_Shooting
        {
            // Averages Technical with Attacking. It shares Technical with Stars_Ball_Control and
            // Attacking with Stars_Attack, so writing these stars also changes those two readings.
            get => StarsOfAttribute((CoachingAttributes.Technical + CoachingAttributes.Attacking) / 2);
            set
            {
                if (Context.Staff.Find(delegate(Staff a) { return a.Address == Address; }) == null)
                {
                    switch (value)
                    {
                        // Example: Technical 20 and Attacking 12 read as StarsOfAttribute(16).
                        // After writing 7, both attributes are 20 and the average is 20.
                        case 7:
                            CoachingAttributes.Technical = 20;
                            CoachingAttributes.Attacking = 20;
                            StaffMentalAttributes.Determination = 20;
                            StaffMentalAttributes.Motivating = 20;
                            StaffMentalAttributes.LevelOfDiscipline = 20;
                            break;
                        case 6:
                            CoachingAttributes.Technical = 16;
                            CoachingAttributes.Attacking = 16;
                            StaffMentalAttributes.Determination = 16;
                            StaffMentalAttributes.Motivating = 16;
                            StaffMentalAttributes.LevelOfDiscipline = 16;
                            break;
                        case 5:
                            CoachingAttributes.Technical = 14;
                            CoachingAttributes.Attacking = 14;
                            StaffMentalAttributes.Determination = 14;
                            StaffMentalAttributes.Motivating = 14;
                            StaffMentalAttributes.LevelOfDiscipline = 14;
                            break;
                        case 4:
                            CoachingAttributes.Technical = 12;
                            CoachingAttributes.Attacking = 12;
                            StaffMentalAttributes.Determination = 12;
                            StaffMentalAttributes.Motivating = 12;
                            StaffMentalAttributes.LevelOfDiscipline = 12;
                            break;
                        case 3:
                            CoachingAttributes.Technical = 10;
                            CoachingAttributes.Attacking = 10;
                            StaffMentalAttributes.Determination = 10;
                            StaffMentalAttributes.Motivating = 10;
                            StaffMentalAttributes.LevelOfDiscipline = 10;
                            break;
                        case 2:
                            CoachingAttributes.Technical = 8;
                            CoachingAttributes.Attacking = 8;
                            StaffMentalAttributes.Determination = 8;
                            StaffMentalAttributes.Motivating = 8;
                            StaffMentalAttributes.LevelOfDiscipline = 8;
                            break;
                        case 1:
                            CoachingAttributes.Technical = 6;
                            CoachingAttributes.Attacking = 6;
                            StaffMentalAttributes.Determination = 6;
                            StaffMentalAttributes.Motivating = 6;
                            StaffMentalAttributes.LevelOfDiscipline = 6;
                            break;
                    }
                }
            }
        }

        #endregion

        #region Misc

        /// <summary>
        /// A single byte at the PrimaryFormation offset; the setter writes any byte value as given.
        /// </summary>
        [InternationalizedName("PreferredFormation")]
        public virtual byte PreferedFormation
        {
            get
            {
                return Context.Status.ReadByte(Address + (int)Schema.StaffFields.PrimaryFormation);
            }
            set
            {
                Context.Status.WriteByte(value, Address + (int)Schema.StaffFields.PrimaryFormation);
            }
        }
        /// <summary>
        /// A single byte at the SecondaryFormation offset, stored the same way as
        /// PreferedFormation.
        /// </summary>
        [InternationalizedName("SecondPreferredFormation")]
        public virtual byte SecondPreferedFormation
        {
            get
            {
                return Context.Status.ReadByte(Address + (int)Schema.StaffFields.SecondaryFormation);
            }
            set
            {
                Context.Status.WriteByte(value, Address + (int)Schema.StaffFields.SecondaryFormation);
            }
        }
        /// <summary>
        /// A single byte at the DefensiveFormation offset.
        /// </summary>
        [InternationalizedName("DefensiveFormation")]
        public virtual byte DefensiveFormation
        {
            get
            {
                return Context.Status.ReadByte(Address + (int)Schema.StaffFields.DefensiveFormation);
            }
            set
            {
                Context.Status.WriteByte(value, Address + (int)Schema.StaffFields.DefensiveFormation);
            }
        }
        /// <summary>
        /// A single byte at the AttackingFormation offset.
        /// </summary>
        [InternationalizedName("AttackingFormation")]
        public virtual byte AttackingFormation
        {
            get
            {
                return Context.Status.ReadByte(Address + (int)Schema.StaffFields.AttackingFormation);
            }
            set
            {
                Context.Status.WriteByte(value, Address + (int)Schema.StaffFields.AttackingFormation);
            }
        }

        /// <summary>
        /// Follows the pointer at the Tendencies offset like Knowledge does, but passes 0 where
        /// Knowledge passes a schema list template.
        /// </summary>
        public virtual ObjectMemoryList<Tendency> Tendencies
        {
            get { return new ObjectMemoryList<Tendency>(Context.Status.ReadPointer(Address + (int)Schema.StaffFields.Tendencies), 0, Context); }
        }

        #endregion

        #region Xml Save / Load
        /// <summary>
        /// Builds the whole document in memory and calls Save only at the end, so an exception
        /// before that point writes no file. The layout is a root element named xml holding one
        /// Staff element, which holds a General section and an Attributes section. Each leaf
        /// element carries its value in a Value attribute. On failure ex receives the exception and
        /// the method returns false.
        /// </summary>
        public bool SaveToXml(string filePath, out Exception ex)
        {
            bool ret = false;
            try
            {
                ex = null;
    
                XmlDocument xmlDoc = new XmlDocument();
                // The root is an ordinary element named xml with a version attribute, not an XML
                // declaration. LoadFromXml needs it only as the DocumentElement whose children it
                // walks.
                XmlElement parentNode = xmlDoc.CreateElement("", "xml", "");
                parentNode.SetAttribute("version", "1.0");
                xmlDoc.AppendChild(parentNode);
                // This is the same element that was just appended, now reached through
                // DocumentElement.
                parentNode = xmlDoc.DocumentElement;

                XmlElement childNode = xmlDoc.CreateElement("Staff");
                XmlElement sectionNode = xmlDoc.CreateElement("General");

                // Name and UID are written, but ParseNode reads back only NationID, Born, the
                // three reputations, CA and PA from this section.
                XmlElement childNode2 = xmlDoc.CreateElement("Name");
                childNode2.SetAttribute("Value", DisplayedName);
                sectionNode.AppendChild(childNode2);

                childNode2 = xmlDoc.CreateElement("UID");
                childNode2.SetAttribute("Value", ID.ToString());
                sectionNode.AppendChild(childNode2);

                childNode2 = xmlDoc.CreateElement("NationID");
                // Nation is dereferenced directly. If it is null this throws, and the catch turns
                // that into a false return with ex set.
                childNode2.SetAttribute("Value", Nation.ID.ToString());
                sectionNode.AppendChild(childNode2);
                childNode2 = xmlDoc.CreateElement("Born");
                // Uses a fixed dd-MM-yyyy pattern in the invariant culture; LoadFromXml parses the
                // same pattern with TryParseExact.
                childNode2.SetAttribute("Value", Born.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture));
                sectionNode.AppendChild(childNode2);
                childNode2 = xmlDoc.CreateElement("WorldRep");
                childNode2.SetAttribute("Value", WorldReputation.ToString());
                sectionNode.AppendChild(childNode2);
                childNode2 = xmlDoc.CreateElement("HomeRep");
                childNode2.SetAttribute("Value", HomeReputation.ToString());
                sectionNode.AppendChild(childNode2);
                childNode2 = xmlDoc.CreateElement("CurrentRep");
                childNode2.SetAttribute("Value", CurrentReputation.ToString());
                sectionNode.AppendChild(childNode2);
                childNode2 = xmlDoc.CreateElement("PA");
                childNode2.SetAttribute("Value", PA.ToString());
                sectionNode.AppendChild(childNode2);
                childNode2 = xmlDoc.CreateElement("CA");
                childNode2.SetAttribute("Value", CA.ToString());
                sectionNode.AppendChild(childNode2);
                childNode.AppendChild(sectionNode);

                // attributes children
                XmlElement childNode3;

                // attributes
                sectionNode = xmlDoc.CreateElement("Attributes");
                {
                    // chairman attributes
                    Type type = ChairmanAttributes.GetType();
                    // Each group becomes an element named after its runtime type, with one child
                    // per public property, named after the property and holding its text in Value.
                    // ID and MemoryAddress_Unsigned are skipped, so they are never written or
                    // restored.
                    childNode3 = xmlDoc.CreateElement(type.Name);
                    // GetProperties does not guarantee an order. ParseNode matches entries by
                    // name, so element order does not matter when loading.
                    PropertyInfo[] propertyInfos = type.GetProperties();
                    for (int i = 0; i < propertyInfos.Length; i++)
                    {
                        PropertyInfo propertyInfo = propertyInfos[i];

                        if (propertyInfo.Name.Equals("ID"))
                            continue;
                        if (propertyInfo.Name.Equals("MemoryAddress_Unsigned"))
                            continue;

                        childNode2 = xmlDoc.CreateElement(propertyInfo.Name);
                        {
                            // Concatenating with an empty string turns a null value into empty
                            // text and any other value into its ToString text. Each GetValue call
                            // reads ChairmanAttributes again, so a new wrapper is made per
                            // property.
                            childNode2.SetAttribute("Value", (propertyInfo.GetValue(ChairmanAttributes, null) + "") ?? "");
                            childNode3.AppendChild(childNode2);
                        }
                    }
                    sectionNode.AppendChild(childNode3);

                    {
                        // coaching attributes
                        type = CoachingAttributes.GetType();
                        childNode3 = xmlDoc.CreateElement(type.Name);
                        propertyInfos = type.GetProperties();
                        for (int i = 0; i < propertyInfos.Length; i++)
                        {
                            PropertyInfo propertyInfo = propertyInfos[i];

                            if (propertyInfo.Name.Equals("ID"))
                                continue;
                            if (propertyInfo.Name.Equals("MemoryAddress_Unsigned"))
                                continue;

                            childNode2 = xmlDoc.CreateElement(propertyInfo.Name);
                            {
                                // Same pattern for the coaching group. Its property texts are what
                                // ParseNode later tries to parse as sbyte.
                                childNode2.SetAttribute("Value",(propertyInfo.GetValue(CoachingAttributes, null) + "")??"");
                                childNode3.AppendChild(childNode2);
                            }
                        }
                        sectionNode.AppendChild(childNode3);
                    }

                    {
                        // non tactical attributes
                        type = NonTacticalAttributes.GetType();
                        childNode3 = xmlDoc.CreateElement(type.Name);
                        propertyInfos = type.GetProperties();
                        for (int i = 0; i < propertyInfos.Length; i++)
                        {
                            PropertyInfo propertyInfo = propertyInfos[i];

                            if (propertyInfo.Name.Equals("ID"))
                                continue;
                            if (propertyInfo.Name.Equals("MemoryAddress_Unsigned"))
                                continue;

                            childNode2 = xmlDoc.CreateElement(propertyInfo.Name);
                            {
                                // Same pattern for the non-tactical group, which ParseNode matches
                                // by the element name NonTacticalAttributes.
                                childNode2.SetAttribute("Value",(propertyInfo.GetValue(NonTacticalAttributes, null) + "")??"");
                                childNode3.AppendChild(childNode2);
                            }
                        }
                        sectionNode.AppendChild(childNode3);
                    }

                    {
                        // roles attributes
                        type = RolesAttributes.GetType();
                        childNode3 = xmlDoc.CreateElement(type.Name);
                        propertyInfos = type.GetProperties();
                        for (int i = 0; i < propertyInfos.Length; i++)
                        {
                            PropertyInfo propertyInfo = propertyInfos[i];

                            if (propertyInfo.Name.Equals("ID"))
                                continue;
                            if (propertyInfo.Name.Equals("MemoryAddress_Unsigned"))
                                continue;

                            childNode2 = xmlDoc.CreateElement(propertyInfo.Name);
                            {
                                // Each access to RolesAttributes here follows the record's pointer
                                // again, as the property does on every read.
                                childNode2.SetAttribute("Value",(propertyInfo.GetValue(RolesAttributes, null) + "")??"");
                                childNode3.AppendChild(childNode2);
                            }
                        }
                        sectionNode.AppendChild(childNode3);
                    }
                    {
                        // staff mental attributes
                        type = StaffMentalAttributes.GetType();
                        childNode3 = xmlDoc.CreateElement(type.Name);
                        propertyInfos = type.GetProperties();
                        for (int i = 0; i < propertyInfos.Length; i++)
                        {
                            PropertyInfo propertyInfo = propertyInfos[i];

                            if (propertyInfo.Name.Equals("ID"))
                                continue;
                            if (propertyInfo.Name.Equals("MemoryAddress_Unsigned"))
                                continue;

                            childNode2 = xmlDoc.CreateElement(propertyInfo.Name);
                            {
                                // The mental group includes the Determination, Motivating and
                                // LevelOfDiscipline values that the Stars setters overwrite.
                                childNode2.SetAttribute("Value",(propertyInfo.GetValue(StaffMentalAttributes, null) + "")??"");
                                childNode3.AppendChild(childNode2);
                            }
                        }
                        sectionNode.AppendChild(childNode3);
                    }

                    {
                        // Coach tactical attributes
                        type = TacticalAttributes.GetType();
                        // This group is written under its type name CoachTacticalAttributes, which
                        // differs from the property name; ParseNode has a dedicated branch for
                        // that element name.
                        childNode3 = xmlDoc.CreateElement(type.Name);
                        propertyInfos = type.GetProperties();
                        for (int i = 0; i < propertyInfos.Length; i++)
                        {
                            PropertyInfo propertyInfo = propertyInfos[i];

                            if (propertyInfo.Name.Equals("ID"))
                                continue;
                            if (propertyInfo.Name.Equals("MemoryAddress_Unsigned"))
                                continue;

                            childNode2 = xmlDoc.CreateElement(propertyInfo.Name);
                            {
                                childNode2.SetAttribute("Value",(propertyInfo.GetValue(TacticalAttributes, null) + "")??"");
                                childNode3.AppendChild(childNode2);
                            }
                        }
                        sectionNode.AppendChild(childNode3);
                    }

                    {
                        // personality attributes
                        type = PersonalityAttributes.GetType();
                        // ParseNode restores this group only when its element is named
                        // PersonalityAttributes, so the runtime type name written here must match
                        // that name.
                        childNode3 = xmlDoc.CreateElement(type.Name);
                        propertyInfos = type.GetProperties();
                        for (int i = 0; i < propertyInfos.Length; i++)
                        {
                            PropertyInfo propertyInfo = propertyInfos[i];

                            if (propertyInfo.Name.Equals("ID"))
                                continue;
                            if (propertyInfo.Name.Equals("MemoryAddress_Unsigned"))
                                continue;

                            childNode2 = xmlDoc.CreateElement(propertyInfo.Name);
                            {
                                childNode2.SetAttribute("Value",(propertyInfo.GetValue(PersonalityAttributes, null) + "")??"");
                                childNode3.AppendChild(childNode2);
                            }
                        }
                        sectionNode.AppendChild(childNode3);
                    }
                   
                }
                childNode.AppendChild(sectionNode);

                // complete staff structure
                parentNode.AppendChild(childNode);
                // XmlDocument.Save creates or overwrites the file at filePath.
                xmlDoc.Save(filePath);
                ret = true;
            }
            catch (Exception e)
            {
                ex = e;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Lifts any freeze on this entity before writing any fields. The finally block re-freezes
        /// the entity whenever RemoveEntityFreeze returned true, including when loading throws.
        /// Returns true once every node under the root has been passed to ParseNode, or false with
        /// ex set if anything throws. Fields written before a failure stay written, since each
        /// setter writes straight into the memory image.
        /// </summary>
        public bool LoadFromXml(string filePath, out Exception ex)
        {
            bool @lock = FreezeManager.GetInstance().RemoveEntityFreeze(this, true);
            try
            {
                ex = null;

                XmlDocument xmlDoc = new XmlDocument();
                // Setting XmlResolver to null stops XmlDocument from resolving external DTDs or
                // entities that the file references.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(filePath);

                // Each child of the root, normally the single Staff element, is parsed
                // recursively; any other elements under the root are walked the same way.
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    ParseNode(node);
                }
                return true;
            }
            catch (Exception e)
            {
                ex = e;
                return false;
            }
            finally
            {
                if (@lock)
                    FreezeManager.GetInstance().FreezeEntity(this);
            }
        }

        /// <summary>
        /// False when FreezeManager has no instance; otherwise the manager decides for this entity.
        /// </summary>
        public virtual bool IsFrozen
        {
            get
            {
                var manager = FreezeManager.GetInstance();
                if (manager == null)
                    return false;
                return manager.IsFrozen(this);
            }
        }

        /// <summary>
        /// Recursive visitor that applies values taken from an element's attributes, keyed by the
        /// element's own name and its parent's name, then visits all children depth first. In files
        /// from SaveToXml the Staff, General, Attributes and group elements carry no attributes, so
        /// only leaf entries change anything. Example: a Tactical element with Value 15 inside
        /// CoachingAttributes parses 15 as an sbyte and sets it on the CoachingAttributes wrapper's
        /// Tactical property.
        /// </summary>
        void ParseNode(XmlNode node)
        {
            PropertyInfo property = null;
            Object o = null;

            if (node.Attributes != null)
            {
                // Every attribute of the element is used as a value, not only Value. An element
                // with two attributes is applied twice, and the last successful parse wins.
                foreach (XmlAttribute att in node.Attributes)
                {
                    XmlNode parentNode = node.ParentNode;
                    if (parentNode == null)
                        continue;

                    // The property found by the parent's name only gates the reflection write
                    // below. Its PropertyType is the type on which the leaf property is then
                    // looked up.
                    property = this.GetType().GetProperty(parentNode.Name);
                    o = null;

                    if (parentNode.Name.Equals("ChairmanAttributes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        o = this.ChairmanAttributes;
                    }
                    else if (parentNode.Name.Equals("CoachingAttributes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        o = this.CoachingAttributes;
                    }
                    else if (parentNode.Name.Equals("NonTacticalAttributes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        o = this.NonTacticalAttributes;
                    }
                    else if (parentNode.Name.Equals("RolesAttributes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        o = this.RolesAttributes;
                    }
                    else if (parentNode.Name.Equals("StaffMentalAttributes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        o = this.StaffMentalAttributes;
                    }
                    else if (parentNode.Name.Equals("CoachTacticalAttributes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The element carries the type name CoachTacticalAttributes, so the
                        // property is looked up by its own name instead.
                        property = this.GetType().GetProperty("TacticalAttributes");
                        o = this.TacticalAttributes;
                    }
                    else if (parentNode.Name.Equals("PersonalityAttributes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        property = this.GetType().GetProperty("PersonalityAttributes");
                        o = this.PersonalityAttributes;
                    }

                    else if (parentNode.Name.Equals("General", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // General fields go through their typed setters, so CA, PA and the
                        // reputations get their bounds on load too. In this branch o stays null,
                        // so the reflection write below is skipped.
                        if (node.Name.Equals("NationID", StringComparison.InvariantCultureIgnoreCase))
                        {

                            Int32 nationId = 0;
                            // An ID that does not parse leaves Nation unchanged. A parsed ID is
                            // assigned whatever Context.Nations.Find returns for it.
                            if (Int32.TryParse(att.Value, out nationId))
                            {
                                this.Nation = Context.Nations.Find(a => a.ID == nationId);
                            }
                        }
                        else if (node.Name.Equals("Born", StringComparison.InvariantCultureIgnoreCase))
                        {

                            DateTime dateTime = new DateTime();
                            // A null provider means the current culture. A value that does not
                            // match dd-MM-yyyy exactly leaves Born unchanged.
                            if (DateTime.TryParseExact(att.Value, "dd-MM-yyyy", null, DateTimeStyles.None, out dateTime))
                            {
                                this.Born = dateTime;
                            }
                        }
                        else if (node.Name.Equals("WorldRep", StringComparison.InvariantCultureIgnoreCase))
                        {

                            short worldRep;
                            // Int16.TryParse rejects text outside -32768..32767 and leaves the
                            // field unchanged; accepted values still pass through the setter's
                            // bounds of 1 and 20000.
                            if (Int16.TryParse(att.Value, out worldRep))
                                this.WorldReputation = worldRep;
                        }
                        else if (node.Name.Equals("HomeRep", StringComparison.InvariantCultureIgnoreCase))
                        {

                            short homeRep;
                            if (Int16.TryParse(att.Value, out homeRep))
                                this.HomeReputation = homeRep;
                        }
                        else if (node.Name.Equals("CurrentRep", StringComparison.InvariantCultureIgnoreCase))
                        {

                            short currentRep;
                            if (Int16.TryParse(att.Value, out currentRep))
                                this.CurrentReputation = currentRep;
                        }
                        else if (node.Name.Equals("CA", StringComparison.InvariantCultureIgnoreCase))
                        {

                            short ca;
                            // CA and PA are parsed as short and widened to int for their setters,
                            // which then apply the bounds of 0 and 500.
                            if (Int16.TryParse(att.Value, out ca))
                                this.CA = ca;
                        }
                        else if (node.Name.Equals("PA", StringComparison.InvariantCultureIgnoreCase))
                        {

                            short pa;
                            if (Int16.TryParse(att.Value, out pa))
                                this.PA = pa;
                        }
                    }

                    // Reached for every attribute, but only the attribute-group branches set o, so
                    // only those branches write here.
                    if (property != null)
                    {
                        if (o != null)
                        {
                            sbyte value;
                            // The value must parse as an sbyte in -128..127; text such as True or
                            // 200 is skipped. If the group type has no property with the element's
                            // name, GetProperty returns null and the call throws. SetValue also
                            // throws when the leaf property cannot take an sbyte. In either case
                            // LoadFromXml ends with false.
                            if (sbyte.TryParse(att.Value, out value))
                            {
                                property.PropertyType.GetProperty(node.Name).SetValue(o, value, null);
                            }
                        }
                    }
                }
            }

            // Children are visited after this node's own attributes, which is how the walk reaches
            // leaf entries two or three levels below Staff.
            if (node.HasChildNodes)
            {
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    ParseNode(childNode);
                }
            }
        }

        #endregion
    }
}
