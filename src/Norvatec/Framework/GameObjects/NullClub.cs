/*
 * Implements AbstractClub with fixed results, so callers can hold a club reference that has no
 * record in memory behind it. The members overridden here return 0 for ids, counts and attendance,
 * empty strings for names, Color.Empty for colours and empty list objects for collections. Every
 * overridden setter discards its value. Remove and swap operations return false without touching
 * memory. The address hooks return Address.Undefined instead of offsets from MemoryAddress.
 * Relations and TacticalAttributes return null rather than empty objects, so callers must check
 * for null.
 */
namespace Norvatec.Framework.GameObjects
{
    using System.Collections.Generic;
    using System.Linq;
    using Norvatec.Framework.IO;
    using Newtonsoft.Json;

    internal class NullClub : AbstractClub
    {
        public NullClub(Address memoryAddress, GameContext gameContext)
            : base(memoryAddress, gameContext)
        {
        }

        public override int Id => 0;

        public override int ItemDatabaseId => 0;

        // Have to override it here to prevent the abstract class from using its own consts
        [JsonIgnore]
        public override int Id2 => 0;

        /// <summary>
        /// These six base-class address hooks give Address.Undefined rather than any address
        /// derived from MemoryAddress.
        /// </summary>
        protected override Address _FirstV => Address.Undefined;

        protected override Address _FirstToV => Address.Undefined;

        protected override Address _FirstFromV => Address.Undefined;

        protected override Address _To => Address.Undefined;

        protected override Address _saList => Address.Undefined;

        protected override Address _NoOfStaff => Address.Undefined;

        public override string Name
        {
            get => string.Empty;
            set { }
        }

        public override string ShortName
        {
            get => string.Empty;
            set { }
        }

        public override int NumberOfTeams => 0;

        /// <summary>
        /// Returns a new empty list on each access, so callers can enumerate it without a null
        /// check.
        /// </summary>
        public override ValueWithSizeList<Team> Teams => new EmptyValueWithSizeList<Team>();

        public override ValueWithSizeList<Staff> ManDirectors => new EmptyValueWithSizeList<Staff>();

        public ValueWithSizeList<Staff> Coaches => new EmptyValueWithSizeList<Staff>();

        public ValueWithSizeList<Staff> Physio => new EmptyValueWithSizeList<Staff>();

        internal override IEnumerable<Staff> AllStaffMembers => Enumerable.Empty<Staff>();

        public override ValueWithSizeList<KitAndColours> KitsAndColours => new EmptyValueWithSizeList<KitAndColours>();

        public override int MaximumAttendance
        {
            get => 0;
            set { }
        }

        public override int AverageAttendance
        {
            get => 0;
            set { }
        }

        public override int MinimumAttendance
        {
            get => 0;
            set { }
        }

        public override Color ForegroundColor
        {
            get => Color.Empty;
            set { }
        }

        public override Color BackgroundColor
        {
            get => Color.Empty;
            set { }
        }

        public override int RelationsTotal => 0;

        /// <summary>
        /// Unlike the list members, this returns null, so callers must check for null before using
        /// it.
        /// </summary>
        public virtual RelationsList Relations => null;

        public override string SearchableNames => string.Empty;

        public override int AgeAverage => 0;

        public override short Reputation
        {
            get => 0;
            set { }
        }

        public override string FirstTeamManager => string.Empty;

        public override TacticalAttributes TacticalAttributes => null;

        internal override bool RemovePlayer(Player player) => false;

        internal override bool RemoveStaff(Staff staff) => false;

        /// <summary>
        /// Returns Address.Zero, whereas the address hooks above return Address.Undefined.
        /// </summary>
        public Address FindPlayerTeam(Player p) => Address.Zero;

        public override bool SwapPhysio(Staff original, Staff newOne) => false;

        public override bool SwapManDirectors(Staff original, Staff newOne) => false;

        public override bool SwapCoaches(Staff original, Staff newOne) => false;

        /// <summary>
        /// Reports valid, so validity checks accept this object.
        /// </summary>
        internal override bool IsValid() => true;

        public override string ToString() => string.Empty;

        /// <summary>
        /// Always returns -1, so this object sorts before anything it is compared with, including
        /// itself or another NullClub.
        /// </summary>
        public override int CompareTo(object obj) => -1;

        public override bool IsNation() => false;

        /// <summary>
        /// Always reports the kits as untouched. SetCustomKitsXMLStatus below ignores its flag, so
        /// this status never changes.
        /// </summary>
        public override CustomKitsStatus GetCustomKitsXMLStatus() => CustomKitsStatus.UntouchedByFMRTE;

        public override void SetCustomKitsXMLStatus(bool enabled)
        {
            // Nothing
        }
    }
}
