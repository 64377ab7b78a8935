/*
 * Groups the eleven goalkeeping attributes as one T each, where T is any reference type with a
 * parameterless constructor. The constructor fills every property, so a new instance has no null
 * attributes.
 */
namespace Norvatec.Framework.Scout.Attributes.Base
{
    public class BaseGoalKeeperAttributes<T> : IGoalKeeperAttributes<T> where T : class, new()
    {
        public T AerialAbility { get; set; }
        public T CommandOfArea { get; set; }
        public T Communication { get; set; }
        public T Eccentricity { get; set; }
        public T Handling { get; set; }
        public T Kicking { get; set; }
        public T OneOnOnes { get; set; }
        public T Reflexes { get; set; }
        public T RushingOut { get; set; }
        public T TendencyToPunch { get; set; }
        public T Throwing { get; set; }

        /// <summary>
        /// Each attribute gets its own new T, so changing one never affects another. Setters can
        /// later replace any of them, including with null.
        /// </summary>
        public BaseGoalKeeperAttributes()
        {
            AerialAbility = new T();
            CommandOfArea = new T();
            Communication = new T();
            Eccentricity = new T();
            Handling = new T();
            Kicking = new T();
            OneOnOnes = new T();
            Reflexes = new T();
            RushingOut = new T();
            TendencyToPunch = new T();
            Throwing = new T();
        }
    }
}
