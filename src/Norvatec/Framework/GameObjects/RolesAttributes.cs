using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// A staff member's rating for each role, stored as one signed byte per role at schema offsets.
    /// Unlike the scouting skills, these are read and written raw, with no scaling. The setters
    /// store any sbyte they are given, including values outside 1 to 20.
    /// </summary>
    internal class RolesAttributes : BaseObject
    {
        public RolesAttributes(Address a, IGameEntity b) : base(a, b)
        {
        }

        #region Propeties

        public sbyte AssistantManager
        {
            get => Context.Status.ReadSByte(Address + Schema.RolesOffsets.AssistantManager);
            set => Context.Status.WriteSByte(value, Address + Schema.RolesOffsets.AssistantManager);
        }

        public sbyte Coach
        {
            get => Context.Status.ReadSByte(Address + Schema.RolesOffsets.Coach);
            set => Context.Status.WriteSByte(value, Address + Schema.RolesOffsets.Coach);
        }

        public sbyte FitnessCoach
        {
            get => Context.Status.ReadSByte(Address + Schema.RolesOffsets.FitnessCoach);
            set => Context.Status.WriteSByte(value, Address + Schema.RolesOffsets.FitnessCoach);
        }

        public sbyte GoalkeepingCoach
        {
            get => Context.Status.ReadSByte(Address + Schema.RolesOffsets.GoalkeepingCoach);
            set => Context.Status.WriteSByte(value, Address + Schema.RolesOffsets.GoalkeepingCoach);
        }

        public sbyte Manager
        {
            get => Context.Status.ReadSByte(Address + Schema.RolesOffsets.Manager);
            set => Context.Status.WriteSByte(value, Address + Schema.RolesOffsets.Manager);
        }

        public sbyte Physio
        {
            get => Context.Status.ReadSByte(Address + Schema.RolesOffsets.Physio);
            set => Context.Status.WriteSByte(value, Address + Schema.RolesOffsets.Physio);
        }

        public sbyte Scout
        {
            get => Context.Status.ReadSByte(Address + Schema.RolesOffsets.Scout);
            set => Context.Status.WriteSByte(value, Address + Schema.RolesOffsets.Scout);
        }

        public sbyte Chairman
        {
            get => Context.Status.ReadSByte(Address + Schema.RolesOffsets.Chairman);
            set => Context.Status.WriteSByte(value, Address + Schema.RolesOffsets.Chairman);
        }

        public sbyte DirectorOfFootball
        {
            get => Context.Status.ReadSByte(Address + Schema.RolesOffsets.DirectorOfFootball);
            set => Context.Status.WriteSByte(value, Address + Schema.RolesOffsets.DirectorOfFootball);
        }

        public sbyte HeadOfYouthDevelopment
        {
            get => Context.Status.ReadSByte(Address + Schema.RolesOffsets.HeadOfYouthDevelopment);
            set => Context.Status.WriteSByte(value, Address + Schema.RolesOffsets.HeadOfYouthDevelopment);
        }

        public sbyte DataAnalyst
        {
            get => Context.Status.ReadSByte(Address + Schema.RolesOffsets.DataAnalyst);
            set => Context.Status.WriteSByte(value, Address + Schema.RolesOffsets.DataAnalyst);
        }

        public sbyte SportsScientist
        {
            get => Context.Status.ReadSByte(Address + Schema.RolesOffsets.SportsScientist);
            set => Context.Status.WriteSByte(value, Address + Schema.RolesOffsets.SportsScientist);
        }

        public sbyte LoanManager
        {
            get => Context.Status.ReadSByte(Address + Schema.RolesOffsets.LoanManager);
            set => Context.Status.WriteSByte(value, Address + Schema.RolesOffsets.LoanManager);
        }

        public sbyte TechnicalDirector
        {
            get => Context.Status.ReadSByte(Address + Schema.RolesOffsets.TechnicalDirector);
            set => Context.Status.WriteSByte(value, Address + Schema.RolesOffsets.TechnicalDirector);
        }

        #endregion

        /// <summary>
        /// Only Manager and AssistantManager are checked. The block counts as valid only when both
        /// lie in 1 to 20, and the other roles may hold anything.
        /// </summary>
        internal override bool IsValid()
        {
            return Valida(Manager) && Valida(AssistantManager);
        }

        /// <summary>
        /// An inclusive range: 1 and 20 pass, while 0, negative values and 21 fail.
        /// </summary>
        private bool Valida(sbyte i)
        {
            return i > 0 && i <= 20;
        }
    }
}
