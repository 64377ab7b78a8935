/*
 * Bundles all six attribute groups into one player profile, every group typed by the same T, which
 * must be WeightedAttribute or a type derived from it with a parameterless constructor. The groups
 * share no state with each other.
 */
namespace Norvatec.Framework.Scout.Attributes.Base
{
    public class BasePlayerAttributes<T> where T : WeightedAttribute, new()
    {
        public BaseGoalKeeperAttributes<T> GoalKeeperAttributes { get; set; }
        public BaseHiddenAttributes<T> HiddenAttributes { get; set; }
        public BaseMentalAttributes<T> MentalAttributes { get; set; }
        public BasePhysicalAttributes<T> PhysicalAttributes { get; set; }
        public BaseTechnicalAttributes<T> TechnicalAttributes { get; set; }
        public BasePersonalityAttributes<T> PersonalityAttributes { get; set; }

        /// <summary>
        /// Each group's constructor fills its own attributes, so a new profile holds 62 separate T
        /// objects (11 + 5 + 14 + 8 + 10 + 14). The creation order differs from the declaration
        /// order but has no effect.
        /// </summary>
        public BasePlayerAttributes()
        {
            GoalKeeperAttributes = new BaseGoalKeeperAttributes<T>();
            HiddenAttributes = new BaseHiddenAttributes<T>();
            MentalAttributes = new BaseMentalAttributes<T>();
            PersonalityAttributes = new BasePersonalityAttributes<T>();
            PhysicalAttributes = new BasePhysicalAttributes<T>();
            TechnicalAttributes = new BaseTechnicalAttributes<T>();
        }
    }
}
