/*
 * Groups the fourteen mental attributes as one T each, for any reference type with a parameterless
 * constructor, and creates all of them on construction.
 */
namespace Norvatec.Framework.Scout.Attributes.Base
{
    public class BaseMentalAttributes<T> : IMentalAttributes<T> where T : class, new()
    {
        public T Aggression { get; set; }
        public T Anticipation { get; set; }
        public T Bravery { get; set; }
        public T Composure { get; set; }
        public T Concentration { get; set; }
        public T Decisions { get; set; }
        public T Determination { get; set; }
        public T Flair { get; set; }
        public T Leadership { get; set; }
        public T OffTheBall { get; set; }
        public T Positioning { get; set; }
        public T Teamwork { get; set; }
        public T Vision { get; set; }
        public T Workrate { get; set; }

        /// <summary>
        /// Every property receives a separate new T, so later changes to one attribute never show
        /// up in another. Only construction guarantees non-null values, because the public setters
        /// accept any value.
        /// </summary>
        public BaseMentalAttributes()
        {
            Aggression = new T();
            Anticipation = new T();
            Bravery = new T();
            Composure = new T();
            Concentration = new T();
            Decisions = new T();
            Determination = new T();
            Flair = new T();
            Leadership = new T();
            OffTheBall = new T();
            Positioning = new T();
            Teamwork = new T();
            Vision = new T();
            Workrate = new T();
        }
    }
}
