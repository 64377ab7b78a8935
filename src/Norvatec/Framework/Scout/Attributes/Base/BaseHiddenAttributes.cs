/*
 * Groups five hidden attributes, each holding a distinct T created by the constructor, so none is
 * null until a setter replaces it.
 */
namespace Norvatec.Framework.Scout.Attributes.Base
{
    public class BaseHiddenAttributes<T> : IHiddenAttributes<T> where T : class, new()
    {
        public T Consistency { get; set; }
        public T Dirtiness { get; set; }
        public T ImportantMatches { get; set; }
        public T InjuryProness { get; set; }
        public T Versatility { get; set; }

        public BaseHiddenAttributes()
        {
            Consistency = new T();
            Dirtiness = new T();
            ImportantMatches = new T();
            InjuryProness = new T();
            Versatility = new T();
        }
    }
}
