using Norvatec.Framework.IO;
using System;
using Newtonsoft.Json;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Class representing the status of a player.
    /// </summary>
    internal class PlayerStatus : BaseObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerStatus"/> class.
        /// </summary>
        /// <param name="address">The address of the current object to be initiated.</param>
        /// <param name="context">The game context.</param>
        public PlayerStatus(Address address, IGameEntity context) : base(address, context) { }

        #region Gets and Sets

        /// <summary>
        /// Gets the injuries.
        /// </summary>
        [JsonIgnore]
        public ObjectMemoryList<PlayerInjury> Injuries => new ObjectMemoryList<PlayerInjury>(Address + FieldOffsets2.PlayerStatusOffsets.Injuries, FieldOffsets2.PlayerInjuryOffsets.RecordSize, Context);

        /// <summary>
        /// Gets the unavailability.
        /// </summary>
        [JsonIgnore]
        public ObjectMemoryList<PlayerUnavailability> Unavailability => new ObjectMemoryList<PlayerUnavailability>(Address + FieldOffsets2.PlayerStatusOffsets.Unavailability, FieldOffsets2.PlayerUnavailabilityOffsets.RecordSize, Context);
        #endregion
    }

    /// <summary>
    /// Class representing the treatment information of each player.
    /// </summary>
    internal class PlayersTreatmentInfo : BaseObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PlayersTreatmentInfo"/> class.
        /// </summary>
        /// <param name="address">The address of the current object to be initiated.</param>
        /// <param name="context">The game context.</param>
        public PlayersTreatmentInfo(Address address, IGameEntity context) : base(address, context) { }

        #region Gets and sets

        /// <summary>
        /// Gets the nation of the treatment/training.
        /// </summary>
        public Nation Nation
        {
            // Each pointer property in this class reads a pointer stored in the record. It returns
            // null when that pointer is not valid, so any of them may be null and callers must
            // check.
            get
            {
                Address address = Context.Status.ReadPointerAddress(Address + FieldOffsets2.TreatmentInfoOffsets.Nation);
                return Address.IsValidPointer(address) ? new Nation(address, Context) : null;
            }

            set
            {
                // PrepareWrite runs before every pointer write in this class. The value must not
                // be null, because value.Address is read after PrepareWrite has already run.
                PrepareWrite();

                // Only the target's address is stored, so the record then points at the same
                // object that value wraps.
                Context.Status.WritePointerAddress(value.Address, Address + FieldOffsets2.TreatmentInfoOffsets.Nation);
            }
        }

        /// <summary>
        /// Gets the continent of the ban.
        /// </summary>
        public Continent Continent
        {
            get
            {
                Address address = Context.Status.ReadPointerAddress(Address + FieldOffsets2.TreatmentInfoOffsets.Continent);
                return Address.IsValidPointer(address) ? new Continent(address, Context) : null;
            }

            set
            {
                PrepareWrite();

                Context.Status.WritePointerAddress(value.Address, Address + FieldOffsets2.TreatmentInfoOffsets.Continent);
            }
        }

        /// <summary>
        /// Gets the nation excluded of the ban.
        /// </summary>
        public Nation ExcludedNation
        {
            get
            {
                Address address = Context.Status.ReadPointerAddress(Address + FieldOffsets2.TreatmentInfoOffsets.ExcludedNation);
                return Address.IsValidPointer(address) ? new Nation(address, Context) : null;
            }

            set
            {
                PrepareWrite();

                Context.Status.WritePointerAddress(value.Address, Address + FieldOffsets2.TreatmentInfoOffsets.ExcludedNation);
            }
        }

        /// <summary>
        /// Gets the continent (sub-nation) of the ban.
        /// </summary>
        public Region Region
        {
            get
            {
                Address address = Context.Status.ReadPointerAddress(Address + FieldOffsets2.TreatmentInfoOffsets.Region);
                return Address.IsValidPointer(address) ? new Region(address, Context) : null;
            }

            set
            {
                PrepareWrite();

                Context.Status.WritePointerAddress(value.Address, Address + FieldOffsets2.TreatmentInfoOffsets.Region);
            }
        }

        /// <summary>
        /// Gets the Agreement that enable the treatment/training.
        /// </summary>
        public Agreement Agreement
        {
            get
            {
                Address address = Context.Status.ReadPointerAddress(Address + FieldOffsets2.TreatmentInfoOffsets.Agreement);
                return Address.IsValidPointer(address) ? new Agreement(address, Context) : null;
            }

            set
            {
                PrepareWrite();

                Context.Status.WritePointerAddress(value.Address, Address + FieldOffsets2.TreatmentInfoOffsets.Agreement);
            }
        }

        /// <summary>
        /// Gets the start date of the ban.
        /// </summary>
        public DateTime StartDate
        {
            get => Context.Status.ReadDateTime(Address + FieldOffsets2.TreatmentInfoOffsets.StartDate, true, null);

            set => Context.Status.WriteDateTime(value, Address + FieldOffsets2.TreatmentInfoOffsets.StartDate);
        }

        /// <summary>
        /// Gets the end date of the ban.
        /// </summary>
        public DateTime EndDate
        {
            // UnknownAddress is located 4 bytes past EndDate's offset, so moving EndDate's offset
            // moves that field too.
            get => Context.Status.ReadDateTime(Address + FieldOffsets2.TreatmentInfoOffsets.EndDate, true, null);

            set => Context.Status.WriteDateTime(value, Address + FieldOffsets2.TreatmentInfoOffsets.EndDate);
        }

        /// <summary>
        /// Gets the unknown address.
        /// </summary>
        public Address UnknownAddress => Context.Status.ReadPointerAddress(Address + FieldOffsets2.TreatmentInfoOffsets.EndDate + 4);

        /// <summary>
        /// Gets a value indicating whether this <see cref="PlayersTreatmentInfo"/> is nation.
        /// </summary>
        public bool IsNation => Context.Status.ReadInteger(Address) != 0;
        #endregion

        /// <summary>
        /// The record names one thing: GetName and the view model take the first pointer set. So
        /// before one pointer is written all five are cleared, and the new one alone stays.
        /// </summary>
        private void PrepareWrite()
        {
            Context.Status.WritePointerAddress(Address.Zero, Address + FieldOffsets2.TreatmentInfoOffsets.Agreement);
            Context.Status.WritePointerAddress(Address.Zero, Address + FieldOffsets2.TreatmentInfoOffsets.Nation);
            Context.Status.WritePointerAddress(Address.Zero, Address + FieldOffsets2.TreatmentInfoOffsets.Continent);
            Context.Status.WritePointerAddress(Address.Zero, Address + FieldOffsets2.TreatmentInfoOffsets.ExcludedNation);
            Context.Status.WritePointerAddress(Address.Zero, Address + FieldOffsets2.TreatmentInfoOffsets.Region);
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() => $"{GetName()} | {StartDate.ToShortDateString()} | {EndDate.ToShortDateString()} | {UnknownAddress.ToString("X")}";

        #region Methods
        /// <summary>
        /// Picks the label shown by ToString in a fixed priority: Agreement, Nation, Continent,
        /// ExcludedNation, Region. The first non-null pointer wins, so a record with both an
        /// agreement and a nation shows only the agreement. Returns an empty string when none is
        /// set. Each check reads the pointer, then reads it again to get the name.
        /// </summary>
        private string GetName()
        {
            if (Agreement != null) return Agreement.Name;
            if (Nation != null) return Nation.Name;
            if (Continent != null) return Continent.Name;
            // The prefix keeps an excluded nation distinguishable from the plain Nation case in
            // the same output.
            if (ExcludedNation != null) return "Excluded: " + ExcludedNation.Name;
            if (Region != null) return Region.Name;
            return string.Empty;
        }
        #endregion
    }

    /// <summary>
    /// The tactical familiarity of a player.
    /// </summary>
    internal class PlayerTacticalFamiliarity : BaseObject
    {
        /// <summary>
        /// Several settings here share an int with other data. Only the low 14 bits (mask 16383)
        /// belong to the setting, and the upper 18 bits must survive every write.
        /// </summary>
        public PlayerTacticalFamiliarity(Address address, IGameEntity context) : base(address, context) { }

        #region Properties
        public ClonedObjectCollection<PlayerTacticalFamiliarityPositionRoleDuty> PositionRoleDuty
        {
            get
            {
                // The collection starts at this offset inside the record itself. Nothing is
                // dereferenced, so the validity check below applies to the computed address.
                Address address = Address + (int)FieldOffsets2.PlayerTacticalFamiliarityOffsets.PositionRoleDuty;

                // Returns null, not an empty collection, when the address is invalid.
                return address.IsValidPointer() ? new ClonedObjectCollection<PlayerTacticalFamiliarityPositionRoleDuty>(address, FieldOffsets2.PlayerTacticalFamiliarityPositionRoleDutyOffsets.RecordSize, Context) : null;
            }
        }

        /// <summary>
        /// Mentality and the six settings after it all go through GetMaskValue and SetMaskValue, so
        /// each holds 0..16383.
        /// </summary>
        public short Mentality
        {
            get
            {
                var address = Address + (int)FieldOffsets2.PlayerTacticalFamiliarityOffsets.Mentality;

                // Returns the low 14 bits as a short, in 0..16383. For example, a stored 65541
                // (65536 + 5) reads as 5. An address that does not resolve reads as 0, the same as
                // a stored 0.
                return GetMaskValue(address);
            }

            set
            {
                var address = Address + (int)FieldOffsets2.PlayerTacticalFamiliarityOffsets.Mentality;

                // Keeps the upper 18 bits and replaces the low 14. For example, a stored 65541 set
                // to 100 becomes 65536 + 100 = 65636. The value is added without masking, so it
                // must stay within 0..16383; 16384 or a negative number would change the upper
                // bits. If the address does not resolve, nothing is written.
                SetMaskValue(value, address);
            }
        }

        public short PassingStyle
        {
            get
            {
                var address = Address + (int)FieldOffsets2.PlayerTacticalFamiliarityOffsets.PassingStyle;

                return GetMaskValue(address);
            }

            set
            {
                var address = Address + (int)FieldOffsets2.PlayerTacticalFamiliarityOffsets.PassingStyle;

                SetMaskValue(value, address);
            }
        }

        public short CreativeFreedom
        {
            get
            {
                var address = Address + (int)FieldOffsets2.PlayerTacticalFamiliarityOffsets.CreativeFreedom;

                return GetMaskValue(address);
            }

            set
            {
                var address = Address + (int)FieldOffsets2.PlayerTacticalFamiliarityOffsets.CreativeFreedom;

                SetMaskValue(value, address);
            }
        }

        public short ClosingDown
        {
            get
            {
                var address = Address + (int)FieldOffsets2.PlayerTacticalFamiliarityOffsets.ClosingDown;

                return GetMaskValue(address);
            }

            set
            {
                var address = Address + (int)FieldOffsets2.PlayerTacticalFamiliarityOffsets.ClosingDown;

                SetMaskValue(value, address);
            }
        }

        public short Marking
        {
            get
            {
                var address = Address + (int)FieldOffsets2.PlayerTacticalFamiliarityOffsets.Marking;

                return GetMaskValue(address);
            }

            set
            {
                var address = Address + (int)FieldOffsets2.PlayerTacticalFamiliarityOffsets.Marking;

                SetMaskValue(value, address);
            }
        }

        public short Tempo
        {
            get
            {
                var address = Address + (int)FieldOffsets2.PlayerTacticalFamiliarityOffsets.Tempo;

                return GetMaskValue(address);
            }

            set
            {
                var address = Address + (int)FieldOffsets2.PlayerTacticalFamiliarityOffsets.Tempo;

                SetMaskValue(value, address);
            }
        }

        public short Width
        {
            get
            {
                var address = Address + (int)FieldOffsets2.PlayerTacticalFamiliarityOffsets.Width;

                return GetMaskValue(address);
            }

            set
            {
                var address = Address + (int)FieldOffsets2.PlayerTacticalFamiliarityOffsets.Width;

                SetMaskValue(value, address);
            }
        }

        public DateTime Date
        {
            get
            {
                var address = Address + (int)FieldOffsets2.PlayerTacticalFamiliarityOffsets.Date;

                return Context.Status.ReadDateTime(address, true, null);
            }

            set
            {
                var address = Address + (int)FieldOffsets2.PlayerTacticalFamiliarityOffsets.Date;

                Context.Status.WriteDateTime(value, address);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// This is the method that reads the first part of the int values of the player.
        /// </summary>
        /// <param name="address">Address.</param>
        /// <param name="offset">Offset.</param>
        /// <returns>Short.</returns>
        private short GetMaskValue(Address address, int? offset = null)
        {
            // Reads the correct address.
            var target = ResolveAddress(address, offset);

            // Checks if the address is valid. Returns 0 if it's not.
            if (target <= Address.Zero) return 0;

            // Reads the int of the player and isolates the first part of it that is the mask value.
            return (short)(Context.Status.ReadInteger(target) & 16383);
        }

        /// <summary>
        /// This is the method that sets the first part of the int values of the player.
        /// </summary>
        /// <param name="maskValue">Value.</param>
        /// <param name="address">Address.</param>
        /// <param name="offset">Offset.</param>
        private void SetMaskValue(short maskValue, Address address, int? offset = null)
        {
            // Reads the correct address.
            var target = ResolveAddress(address, offset);

            // Checks if the address is valid. Returns if it's not.
            if (target <= Address.Zero) return;

            // Reads the address int, removes the mask value trough the 2comp got from int 16383 and sums the value provided.
            var value = (Context.Status.ReadInteger(target) &~ 16383) + maskValue;

            // Writes the new int with the modified mask value.
            Context.Status.WriteInteger(value, target);
        }

        /// <summary>
        /// Without an offset the setting lies at address itself; with one, address holds a pointer
        /// and the setting lies offset bytes past it. Anything that is not a valid pointer gives
        /// Address.Zero, which the callers treat as nothing to read or write.
        /// </summary>
        private Address ResolveAddress(Address address, int? offset)
        {
            if (offset == null)
                return address.IsValidPointer() ? address : Address.Zero;

            var pointer = Context.Status.ReadPointerAddress(address);
            return pointer.IsValidPointer() ? pointer + offset.Value : Address.Zero;
        }
        #endregion
    }

    /// <summary>
    /// The tactical familiarity position role duty of a player.
    /// </summary>
    internal class PlayerTacticalFamiliarityPositionRoleDuty : BaseObject
    {
        /// <summary>
        /// Only Value is writable. The other fields are exposed read-only.
        /// </summary>
        public PlayerTacticalFamiliarityPositionRoleDuty(Address address, IGameEntity context) : base(address, context) { }

        #region Properties
        internal int UnknownInt => Context.Status.ReadInteger(Address + (int)FieldOffsets2.PlayerTacticalFamiliarityPositionRoleDutyOffsets.UnknownInt);

        internal int UnknownInt2 => Context.Status.ReadInteger(Address + (int)FieldOffsets2.PlayerTacticalFamiliarityPositionRoleDutyOffsets.UnknownInt2);

        internal int UnknownInt3 => Context.Status.ReadInteger(Address + (int)FieldOffsets2.PlayerTacticalFamiliarityPositionRoleDutyOffsets.UnknownInt3);

        internal short UnknownShort => Context.Status.ReadShort(Address + (int)FieldOffsets2.PlayerTacticalFamiliarityPositionRoleDutyOffsets.UnknownShort);

        internal short Value
        {
            get => Context.Status.ReadShort(Address + (int)FieldOffsets2.PlayerTacticalFamiliarityPositionRoleDutyOffsets.Value);

            // Written as a 16-bit short with no range check.
            set => Context.Status.WriteShort(value, Address + (int)FieldOffsets2.PlayerTacticalFamiliarityPositionRoleDutyOffsets.Value);
        }
        #endregion

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() => $"{UnknownInt} | {UnknownInt2} | {UnknownInt3} | {UnknownShort} | Value: {Value}";
    }

    /// <summary>
    /// Class representing a player unavailability
    /// </summary>
    internal class PlayerUnavailability : BaseObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerUnavailability"/> class.
        /// </summary>
        /// <param name="address">The address of the current object to be initiated.</param>
        /// <param name="context">The game context.</param>
        public PlayerUnavailability(Address address, IGameEntity context) : base(address, context) { }

        #region Gets and Sets

        /// <summary>
        /// Gets or sets the item row identifier.
        /// </summary>
        /// <value>
        /// The item row identifier.
        /// </value>
        public int ItemRowId
        {
            get => Context.Status.ReadInteger(Address + FieldOffsets2.PlayerUnavailabilityOffsets.ItemRowId);

            set => Context.Status.WriteInteger(value, Address + FieldOffsets2.PlayerUnavailabilityOffsets.ItemRowId);
        }

        /// <summary>
        /// Gets or sets the scope.
        /// </summary>
        /// <value>
        /// The scope.
        /// </value>
        public UnavailabilityScope Scope
        {
            // Scope is stored in one signed byte. The cast does not check for a defined
            // UnavailabilityScope member, so unknown numbers pass through as they are.
            get => (UnavailabilityScope)Context.Status.ReadSByte(Address + FieldOffsets2.PlayerUnavailabilityOffsets.Scope);

            // The (sbyte) cast is unchecked by default, so an enum value outside -128..127 is cut
            // to its low byte.
            set => Context.Status.WriteSByte((sbyte)value, Address + FieldOffsets2.PlayerUnavailabilityOffsets.Scope);
        }

        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        /// <value>
        /// The start date.
        /// </value>
        public DateTime StartDate
        {
            get => Context.Status.ReadDateTime(Address + FieldOffsets2.PlayerUnavailabilityOffsets.StartDate, true, null);

            set => Context.Status.WriteDateTime(value, Address + FieldOffsets2.PlayerUnavailabilityOffsets.StartDate);
        }

        /// <summary>
        /// Gets or sets the number of days.
        /// </summary>
        /// <value>
        /// The number of days.
        /// </value>
        public short NumberOfDays
        {
            // A 16-bit count, at most 32767. The setter does no range check.
            get => Context.Status.ReadShort(Address + FieldOffsets2.PlayerUnavailabilityOffsets.NumberOfDays);

            set => Context.Status.WriteShort(value, Address + FieldOffsets2.PlayerUnavailabilityOffsets.NumberOfDays);
        }

        /// <summary>
        /// Gets or sets the number of points.
        /// </summary>
        /// <value>
        /// The number of points.
        /// </value>
        public sbyte NumberOfPoints
        {
            get => Context.Status.ReadSByte(Address + FieldOffsets2.PlayerUnavailabilityOffsets.NumberOfPoints);

            set => Context.Status.WriteSByte(value, Address + FieldOffsets2.PlayerUnavailabilityOffsets.NumberOfPoints);
        }

        /// <summary>
        /// Gets or sets the reason.
        /// </summary>
        /// <value>
        /// The reason.
        /// </value>
        public UnavailabilityReason Reason
        {
            // Reason uses the same single-byte enum handling as Scope, with the same unchecked
            // casts.
            get => (UnavailabilityReason)Context.Status.ReadSByte(Address + FieldOffsets2.PlayerUnavailabilityOffsets.Reason);

            set => Context.Status.WriteSByte((sbyte)value, Address + FieldOffsets2.PlayerUnavailabilityOffsets.Reason);
        }

        /// <summary>
        /// Gets or sets the number of matches.
        /// </summary>
        /// <value>
        /// The number of matches.
        /// </value>
        public sbyte NumberOfMatches
        {
            // Stored separately from NumberOfMatchesFulfilled. Keeping the two consistent is up to
            // the caller.
            get => Context.Status.ReadSByte(Address + FieldOffsets2.PlayerUnavailabilityOffsets.NumberOfMatches);

            set => Context.Status.WriteSByte(value, Address + FieldOffsets2.PlayerUnavailabilityOffsets.NumberOfMatches);
        }

        /// <summary>
        /// Gets or sets the number of matches fulfilled.
        /// </summary>
        /// <value>
        /// The number of matches fulfilled.
        /// </value>
        public sbyte NumberOfMatchesFulfilled
        {
            get => Context.Status.ReadSByte(Address + FieldOffsets2.PlayerUnavailabilityOffsets.NumberOfMatchesFulfilled);

            set => Context.Status.WriteSByte(value, Address + FieldOffsets2.PlayerUnavailabilityOffsets.NumberOfMatchesFulfilled);
        }

        /// <summary>
        /// A ban keeps the player out of competitions: one competition, the domestic league, a
        /// nation's or a continent's competitions, or all of them (the scopes that carry a reason).
        /// The other scopes (injury, medical or personal reasons, holidays, not registered, club
        /// football) make him unavailable without a ban.
        /// </summary>
        public bool IsBan => Scope is UnavailabilityScope.Competition or UnavailabilityScope.DomesticLeague
            or UnavailabilityScope.AllNationCompetitions or UnavailabilityScope.AllContinentCompetitions
            or UnavailabilityScope.GlobalBan;

        #endregion
    }

    /// <summary>
    /// Class representing the unhappiness of a player.
    /// </summary>
    internal partial class PlayerUnhappiness : BaseObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerUnhappiness"/> class.
        /// </summary>
        /// <param name="address">The address of the current object to be initiated.</param>
        /// <param name="context">The game context.</param>
        public PlayerUnhappiness(Address address, IGameEntity context) : base(address, context) { }

        #region Gets and Sets

        /// <summary>
        /// Gets the init date.
        /// </summary>
        /// <value>
        /// The init date.
        /// </value>
        public virtual DateTime InitDate
        {
            // InitDate and EndDate are virtual, so a derived type may replace how these dates are
            // read or written.
            get => Context.Status.ReadDateTime(Address + FieldOffsets2.PlayerUnhappinessOffsets.InitDate, true, null);
            set => Context.Status.WriteDateTime(value, Address + FieldOffsets2.PlayerUnhappinessOffsets.InitDate);
        }

        /// <summary>
        /// Gets the end date.
        /// </summary>
        /// <value>
        /// The end date.
        /// </value>
        public virtual DateTime EndDate
        {
            get => Context.Status.ReadDateTime(Address + FieldOffsets2.PlayerUnhappinessOffsets.EndDate, true, null);
            set => Context.Status.WriteDateTime(value, Address + FieldOffsets2.PlayerUnhappinessOffsets.EndDate);
        }

        /// <summary>
        /// Gets the reason.
        /// </summary>
        /// <value>
        /// The reason.
        /// </value>
        public short Reason
        {
            // Reason is a plain 16-bit number, unlike the enum-typed Type below.
            get => Context.Status.ReadShort(Address + FieldOffsets2.PlayerUnhappinessOffsets.Reason);
            set => Context.Status.WriteShort(value, Address + FieldOffsets2.PlayerUnhappinessOffsets.Reason);
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public UnhappinessType Type
        {
            // Type is stored in one signed byte and cast without checking that it names a defined
            // UnhappinessType member. Writing truncates values outside -128..127.
            get => (UnhappinessType)Context.Status.ReadSByte(Address + FieldOffsets2.PlayerUnhappinessOffsets.Type);
            set => Context.Status.WriteSByte((sbyte)value, Address + FieldOffsets2.PlayerUnhappinessOffsets.Type);
        }

        #endregion
    }
}
