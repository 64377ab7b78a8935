/*
 * Turns an object address into a wrapper of type T, chosen by the object's vtable. GetInstance
 * checks a cache of mapped vtables and a set of rejected ones. For a new vtable it tries the class
 * name read through the vtable, then the object's size, then a fallback that derived factories
 * override. Each type found is cached against its vtable, so later lookups skip the name and size
 * checks. Derived constructors must fill the maps, and GetInstance reads and writes them only
 * under syncRoot.
 */
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

namespace Norvatec.Framework.GameObjects.Factories;

internal class BaseObjectFactory<T> : IDisposable where T : BaseObject
{
    protected GameContext context;
    protected bool requireValidVTable;
    protected bool requireKnownVTableName;
    protected Dictionary<Address, Type> vtableTypes;
    /// <summary>
    /// The first entry whose key appears anywhere in the class name wins, so a longer name must
    /// come before any shorter name it contains.
    /// </summary>
    protected List<KeyValuePair<string, Type>> classNameTypes;
    protected Dictionary<int, Type> objectSizeTypes;
    protected HashSet<string> ignoredClassNames;
    /// <summary>
    /// A vtable in this set makes GetInstance return null at once.
    /// </summary>
    protected HashSet<Address> rejectedVTables;
    private int? knownTypeCount;
    private object syncRoot = new object();
    public BaseObjectFactory(GameContext gameContext, bool mustHaveValidVtableAddress, bool mustHaveKnownVTableName)
    {
        rejectedVTables = new HashSet<Address>();
        context = gameContext;
        requireKnownVTableName = mustHaveKnownVTableName;
        requireValidVTable = mustHaveValidVtableAddress;
    }
    internal void ResetMapper()
    {
        // Rejected vtables and the cached known-type count are kept, so a rejected vtable still
        // gives null.
        vtableTypes.Clear();
    }

    internal virtual T? GetInstance(Address objectAddress)
    {
		var itemVTable = BaseObject.GetVTableAddress(objectAddress, context);
        if (requireValidVTable && !itemVTable.IsValidPointer())
        {
            return null;
        }

        Type type;
        lock (syncRoot)
        {
            if (rejectedVTables.Contains(itemVTable))
            {
                return null;
            }

            if (vtableTypes.TryGetValue(itemVTable, out type))
            {
                return CreateInstance(type, objectAddress);
            }
        }

        // The cache is checked again because another thread may have mapped this vtable between
        // the two locks; without the check the resolvers could add the same key twice.
        lock (syncRoot)
        {
            if (vtableTypes.TryGetValue(itemVTable, out type))
            {
                return CreateInstance(type, objectAddress);
            }

            var result = ResolveByClassName(objectAddress, itemVTable);
            if (result.Item1 != null)
            {
                return result.Item1;
            }

            // A vtable is rejected when its name was ignored or too short, or when this factory
            // accepts only known names. Otherwise a duplicate mapping, a failed validity check or
            // an unmatched name falls through to the size lookup.
            if (result.Item2 || requireKnownVTableName)
            {
                rejectedVTables.Add(itemVTable);
                return null;
            }
            var dynamicResult = ResolveByObjectSize(objectAddress, itemVTable);
            if (dynamicResult != null)
            {
                return dynamicResult;
            }

            return CreateFallbackInstance(objectAddress, itemVTable);
        }
    }

    protected virtual bool IsValidInstance(T obj)
    {
        return IsValid(obj);
    }

    protected virtual T? CreateFallbackInstance(Address objectAddress, Address itemVTable)
    {
        return Create(objectAddress, itemVTable);
    }

    /// <summary>
    /// Whether a made object is one of this factory's kind; the name the newer factories override.
    /// </summary>
    protected virtual bool IsValid(T obj) => true;

    /// <summary>
    /// Makes an object that no known class name or size matches; the name the newer factories
    /// override. By default there is none.
    /// </summary>
    protected virtual T? Create(Address objectAddress, Address itemVTable) => default(T);

    /// <summary>The game context, under the name the newer factories use.</summary>
    protected GameContext GameContext => context;

    /// <summary>The types found for each vtable, under the name the newer factories use.</summary>
    protected Dictionary<Address, Type> mPlayerClausesDictionary
    {
        get => vtableTypes;
        set => vtableTypes = value;
    }

    /// <summary>The class names and their types, under the name the newer factories use.</summary>
    protected List<KeyValuePair<string, Type>> ListNames
    {
        get => classNameTypes;
        set => classNameTypes = value;
    }

    /// <summary>The types by object size, under the name the newer factories use.</summary>
    protected Dictionary<int, Type> mTypeIdDictionary
    {
        get => objectSizeTypes;
        set => objectSizeTypes = value;
    }

    /// <summary>The class names never mapped, under the name the newer factories use.</summary>
    protected HashSet<string> IgnoredNames
    {
        get => ignoredClassNames;
        set => ignoredClassNames = value;
    }

    
    private (T?, bool, string) ResolveByClassName(Address objectAddress, Address itemVTable)
    {
		var className = BaseObject.ReadClassName(itemVTable, context);
		// Names no longer than the number of known class names also count as unknown. With four
		// names, a four-character name is unknown; with none the count is int.MaxValue, so every
		// name is.
		if (ignoredClassNames.Any((string x) => className.Contains(x)) || className.Length <= GetKnownTypeCount())
        {
            return (null, isUnknownVtable: true, className);
        }

        KeyValuePair<string, Type> keyValuePair = classNameTypes.FirstOrDefault((KeyValuePair<string, Type> x) => className.Contains(x.Key));
        if (keyValuePair.Value != null)
        {
            Type value = keyValuePair.Value;
            // A type may be tied to one vtable only; a second vtable is logged and not mapped, but
            // not rejected either.
            if (vtableTypes.ContainsValue(value))
            {
                FrameworkLog.GeneralLogger.Error($"ERROR - Multiple vtables for same type: {value?.Name} ({className} - {itemVTable.ToString("X")})");
                return (null, isUnknownVtable: false, className);
            }
            var obj = CreateInstance(value, objectAddress);
            if (IsValidInstance(obj))
            {
                vtableTypes.Add(obj.VTable, value);
                return (obj, false, className);
            }
        }

        return (null, isUnknownVtable: false, className);
    }

    private T? ResolveByObjectSize(Address objectAddress, Address itemVTable)
    {
        if (objectSizeTypes == null || objectSizeTypes.Count == 0)
        {
            return null;
        }

        // A size match is cached only after the instance passes IsValidInstance.
        int key = BaseObject.CalculateObjectSize(objectAddress, context);
        if (objectSizeTypes.TryGetValue(key, out var type))
        {
            var obj = CreateInstance(type, objectAddress);
            if (IsValidInstance(obj))
            {
                vtableTypes.Add(obj.VTable, type);
                return obj;
            }
        }

        return null;
    }

    private int GetKnownTypeCount()
    {
        if (!knownTypeCount.HasValue)
        {
            // Computed once, so later changes to ListNames don't change it.
            knownTypeCount = (!classNameTypes.Any() ? int.MaxValue : classNameTypes.Count);
        }

        return knownTypeCount.Value;
    }
    protected T CreateInstance(Type type, Address objectAddress)
    {
#pragma warning disable CS8603 // Possible null reference return.
        // Each mapped type needs a public constructor taking an Address and then a GameContext;
        // Activator.CreateInstance throws when none fits.
        return (T)Activator.CreateInstance(type, new object[]
        {
            objectAddress,
            context
        });
#pragma warning restore CS8603 // Possible null reference return.
    }

    public void Dispose()
    {
        // With the maps set to null, the factory can't resolve objects afterwards.
        context = null!;
        vtableTypes?.Clear();
        classNameTypes?.Clear();
        objectSizeTypes?.Clear();
        ignoredClassNames?.Clear();
        rejectedVTables?.Clear();
        vtableTypes = null!;
        classNameTypes = null!;
        objectSizeTypes = null!;
        ignoredClassNames = null!;
        rejectedVTables = null!;
    }
}
