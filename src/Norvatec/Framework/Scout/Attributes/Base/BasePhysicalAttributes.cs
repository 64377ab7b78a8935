/*
 * Groups the ten physical attributes, with each foot held as a separate attribute, as one T each
 * for any reference type with a parameterless constructor.
 */
namespace Norvatec.Framework.Scout.Attributes.Base
{
    public class BasePhysicalAttributes<T> : IPhysicalAttributes<T> where T : class, new()
    {
        public T Acceleration { get; set; }
        public T Agility { get; set; }
        public T Balance { get; set; }
        public T Jumping { get; set; }
        public T LeftFoot { get; set; }
        public T NaturalFitness { get; set; }
        public T Pace { get; set; }
        public T RightFoot { get; set; }
        public T Stamina { get; set; }
        public T Strength { get; set; }

        /// <summary>
        /// Each property gets a distinct new T, so a new instance is fully populated. Setters can
        /// replace entries later.
        /// </summary>
        public BasePhysicalAttributes()
        {
            Acceleration = new T();
            Agility = new T();
            Balance = new T();
            Jumping = new T();
            LeftFoot = new T();
            NaturalFitness = new T();
            Pace = new T();
            RightFoot = new T();
            Stamina = new T();
            Strength = new T();
        }
    }
}
