/*
 * Groups the fourteen technical attributes as one T each, for any reference type with a
 * parameterless constructor. The constructor assigns every property a fresh T, so no entry starts
 * null and no two entries share an object. Replacing one through its setter leaves the others
 * untouched.
 */
namespace Norvatec.Framework.Scout.Attributes.Base
{
    public class BaseTechnicalAttributes<T> : ITechnicalAttributes<T> where T : class, new()
    {
        public T Corners { get; set; }
        public T Crossing { get; set; }
        public T Dribbling { get; set; }
        public T Finishing { get; set; }
        public T FirstTouch { get; set; }
        public T Freekicks { get; set; }
        public T Heading { get; set; }
        public T LongShots { get; set; }
        public T Longthrows { get; set; }
        public T Marking { get; set; }
        public T Passing { get; set; }
        public T PenaltyTaking { get; set; }
        public T Tackling { get; set; }
        public T Technique { get; set; }

        public BaseTechnicalAttributes()
        {
            Corners = new T();
            Crossing = new T();
            Dribbling = new T();
            Finishing = new T();
            FirstTouch = new T();
            Freekicks = new T();
            Heading = new T();
            LongShots = new T();
            Longthrows = new T();
            Marking = new T();
            Passing = new T();
            PenaltyTaking = new T();
            Tackling = new T();
            Technique = new T();
        }
    }
}
