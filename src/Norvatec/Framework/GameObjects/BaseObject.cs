/*
 * Common base for wrappers that view a record in game memory. Each one holds the record's Address
 * and the Context whose Status reads and writes memory, and subclasses add typed properties at
 * Schema offsets. Identity is the Address alone, so ==, Equals, GetHashCode and BaseObjectComparer
 * all treat two wrappers over the same record as equal. Sorting goes by ID when the wrapper
 * reports a positive one and by Address otherwise. The file also holds two small attributes and a
 * helper that reads a property by a dotted path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Norvatec.Framework.IO;
using Newtonsoft.Json;


namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Base object class for all the wrapper classes.
    /// </summary>
    partial class BaseObject : IComparer, IComparable
    {
        internal IGameEntity Context;

        [NonSerialized]
        public IO.Address Address;

        /// <summary>
        /// The offset table is looked up through the context on every access.
        /// </summary>
        protected GameIdTable Schema => Context.Context.lps.bia;

        /// <summary>Searchable names for names lookups.</summary>
        protected string searchNamesCache = string.Empty;

        /// <summary>
        /// -1 marks an ID that is not loaded yet. LoadCachedId keeps only values above zero, so a
        /// stored 0 or negative ID is read again on every call.
        /// </summary>
        protected int cachedId = -1;

        public BaseObject(IO.Address address, IGameEntity context)
        {
            this.Address = address;
            this.Context = context;
        }

        public virtual int ID => -1;

        /// <summary>
        /// Reading gives the ToString text, and the setter discards whatever is assigned.
        /// </summary>
        internal string Default
        {
            get => ToString();

            set { }
        }

        protected int LoadCachedId(Address address)
        {
            if (this.cachedId > 0)
                return this.cachedId;

            this.cachedId = this.Context.Status.ReadInt32(address);

            return this.cachedId;
        }

        public virtual int ReadStoredValue() => this.Context.Status.ReadInt32(this.Address);

        /// <summary>
        /// Treats the Int32 at Address as a pointer and subtracts Status.lwy.meh from it.
        /// </summary>
        public virtual IO.Address GetRelativeAddress() => (IO.Address)this.Context.Status.ReadInt32(this.Address) - this.Context.Status.lwy.meh;

        public static bool operator ==(BaseObject a, BaseObject b)
        {
            // Exit quickly if both are the same object in memory (including if both are null)
            if (ReferenceEquals(a, b))
                return true;

            // Check if they are both not null...
            if (((object)a == null) || ((object)b == null))
                return false;

            // We get to here if both are not null and Object References are not the same, so determine if the data differs
            return a.Address == b.Address;
        }

        public static bool operator !=(BaseObject a, BaseObject b)
        {
            if (ReferenceEquals(a, b))
                return false;

            if (((object)a == null) || ((object)b == null))
                return true;

            return a.Address != b.Address;
        }

        public virtual int Compare(object x, object y)
        {
            var c = (BaseObject)x;
            var d = (BaseObject)y;

            if (c.Address != d.Address)
                return c.Address.CompareTo(d.Address);

            if (c.Address == d.Address)
                return 0;

            return -1;
        }

        /// <summary>
        /// Only this wrapper's ID is checked. If it is positive, the IDs decide, so 5 against an
        /// object with ID 9 gives a negative result. With the default -1, the Addresses decide. An
        /// argument that is not a BaseObject sorts as -1.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (!(obj is BaseObject b))
                return -1;

            var e = ID;

            if (e > 0)
                return e.CompareTo(b.ID);

            return Address.CompareTo(b.Address);
        }

        public override int GetHashCode() => Address.ToInt32();

        /// <summary>Check whether BaseObjects are equal using address (same as operator ==)</summary>
        public bool IsSameObject(BaseObject a)
        {
            if ((object)a == null)
                return false;

            if (ReferenceEquals(this, a))
                return true;

            return a.Address == this.Address;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            if (!(obj is BaseObject))
                return false;

            return this.IsSameObject((BaseObject)obj);
        }

        /// <summary>
        /// Splits a dotted name such as "Nation.Name" into segments. GetPath then returns the final
        /// PropertyInfo and, through path, the object that owns it. The method returns null if
        /// either one is not found.
        /// </summary>
        public object GetPropertyValue(string property)
        {
            var b = GetPath(this, property.Split('.').ToList(), out var path);

            if (path == null)
                return null;

            if (b == null)
                return null;

            return b.GetValue(path, null);
        }

        internal PropertyInfo FindProperty(string property, out object destination) => GetPath(this, property.Split('.').ToList(), out destination);
        /// <summary>
        /// True when bit 0x40000000 of ID is set, as with ID 0x40000005.
        /// </summary>
        internal bool HasPersistentFlag() => ((this.ID & 0x40000000) == 0x40000000);

        /// <summary>
        /// a is the value, b the minimum and c the maximum. A value outside that range is logged
        /// and replaced by the bound it crosses, so 120 with bounds 0 and 100 gives 100. The
        /// minimum is tested first.
        /// </summary>
        protected T ClampValue<T>(T a, T b, T c)
        {
            if (Comparer<T>.Default.Compare(a, b) < 0)
            {
                FrameworkLog.GeneralLogger.Information("Trying to set value to {value} when minimum is {minValue}. {minValue} will be used", a, b, b);
                return b;
            }

            if (Comparer<T>.Default.Compare(a, c) > 0)
            {
                FrameworkLog.GeneralLogger.Information("Trying to set value to {value} when maximum is {maxValue}. {maxValue} will be used", a, c, c);
                return c;
            }

            return a;
        }

        /// <summary>Determines whether [is memory valid].</summary>
        /// <returns><c>true</c> if [is memory valid]; otherwise, <c>false</c>.</returns>
        internal virtual bool IsValid() => true;
    }

    class ShowInGUI : Attribute
    {
        public bool ShowFlag;

        public ShowInGUI(bool show) => ShowFlag = show;

        public bool Show => ShowFlag;

        public override string ToString() => "ShowInGUI: " + ShowFlag.ToString();
    }

    class InternationalizedNameAttribute : Attribute
    {
        private string name;

        public InternationalizedNameAttribute(string name) => this.name = name;

        public string Name => name;
    }

    /// <summary>
    /// Gives address-based equality to collections such as HashSet or Distinct. Arguments must not
    /// be null.
    /// </summary>
    class BaseObjectComparer : IEqualityComparer<BaseObject>
    {
        public bool Equals(BaseObject x, BaseObject y) => x.Address == y.Address;

        public int GetHashCode(BaseObject obj) => obj.Address.ToInt32();
    }
}
