using System.Collections.Generic;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Defers to BaseObject's own Equals and GetHashCode; neither argument may be null.
    /// </summary>
    internal class BaseObjectComparer<T> : IEqualityComparer<T> where T : BaseObject
    {
        public bool Equals(T x, T y) => x.Equals(y);

        public int GetHashCode(T obj) => obj.GetHashCode();
    }
}
