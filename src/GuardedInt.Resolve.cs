using Norvatec.Framework.GameObjects;

internal partial struct GuardedInt
{
    internal GuardedInt(short value)
    {
        currentValue = value;
        storedValue = value;
        mirrorValue = value;
    }

    internal int Resolve(BaseObject owner) => ResolveFor(owner);

    internal int cxr(BaseObject owner) => ResolveFor(owner);

    internal int GetOffset(BaseObject owner) => ResolveFor(owner);
}
