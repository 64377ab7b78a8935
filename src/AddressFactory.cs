using Norvatec.Framework.IO;

/// <summary>
/// Makes new records in game memory from existing ones: a copy of a template record.
/// </summary>
internal static class AddressFactory
{
    /// <summary>
    /// Allocates size bytes, copies the first size bytes of the template record into them and
    /// returns the new record's address.
    /// </summary>
    internal static Address Create(MemoryAccessor memory, Address template, int size)
    {
        Address address = memory.Allocate((uint)size);
        if (address == Address.Zero)
        {
            throw new RuleException("Unable to allocate new object");
        }
        memory.WriteBytes(memory.ReadBytes(template, size), address);
        return address;
    }
}
