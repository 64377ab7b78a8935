/*
 * Groups eight personality attributes as one T each. The constructor gives every property its own
 * new T, so a fresh instance holds no null entries and no shared objects.
 */
namespace Norvatec.Framework.Scout.Attributes.Base
{
    public class BasePersonalityAttributes<T> : IPersonalityAttributes<T> where T : class, new()
    {
        public T Adaptability { get; set; }
        public T Ambition { get; set; }
        public T Controversy { get; set; }
        public T Loyalty { get; set; }
        public T Pressure { get; set; }
        public T Professional { get; set; }
        public T Sportsmanship { get; set; }
        public T Temperament { get; set; }

        public BasePersonalityAttributes()
        {
            Adaptability = new T();
            Ambition = new T();
            Controversy = new T();
            Loyalty = new T();
            Pressure = new T();
            Professional = new T();
            Sportsmanship = new T();
            Temperament = new T();
        }
    }
}
