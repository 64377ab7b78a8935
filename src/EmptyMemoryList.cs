using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

/// <summary>
/// A list that always stays empty: it reports zero items and Undefined addresses, and its writes,
/// loads and releases do nothing.
/// </summary>
internal class EmptyMemoryList<T> : ObjectMemoryList<T> where T : BaseObject
{
    public override int Count => 0;

    public override Norvatec.Framework.IO.Address ThirdAddress
    {
        get
        {
            return Norvatec.Framework.IO.Address.Undefined;
        }
        set
        {
        }
    }

    public override Norvatec.Framework.IO.Address SecondAddress
    {
        get
        {
            return Norvatec.Framework.IO.Address.Undefined;
        }
        set
        {
        }
    }

    public override Norvatec.Framework.IO.Address FirstAddress
    {
        get
        {
            return Norvatec.Framework.IO.Address.Undefined;
        }
        set
        {
        }
    }

    public override int TotalCount => 0;

    /// <summary>
    /// Built with no memory access, so nothing here may reach game memory. IsLoaded is set so base
    /// readers never try to load.
    /// </summary>
    internal EmptyMemoryList() : base(Norvatec.Framework.IO.Address.Undefined, 0, null)
    {
        IsLoaded = true;
    }

    public override void CopyFirstToSecond()
    {
    }

    internal override void EnsureLoaded()
    {
    }

    internal override void __n31a98f261fd680e8deab2631()
    {
    }

    /// <summary>
    /// Allocation never creates an object and always returns Undefined.
    /// </summary>
    public override Norvatec.Framework.IO.Address AllocateNewObject(T item)
    {
        return Norvatec.Framework.IO.Address.Undefined;
    }

    public override Norvatec.Framework.IO.Address AllocateNewObject(T item, bool flag)
    {
        return Norvatec.Framework.IO.Address.Undefined;
    }

    public override void Release(T item)
    {
    }
}
