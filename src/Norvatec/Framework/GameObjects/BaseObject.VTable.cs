using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// What a game object's memory says of its class: its vtable (the first pointer of the
    /// object), the class name that the vtable's type information holds, and the size of the
    /// block the object lies in.
    /// </summary>
    partial class BaseObject
    {
        /// <summary>
        /// The vtable of the object at the address: the pointer stored first in the object.
        /// </summary>
        internal static IO.Address GetVTableAddress(IO.Address address, IGameEntity context) => context.Status.ReadPointer(address);

        internal IO.Address VTable => GetVTableAddress(Address, Context);

        /// <summary>
        /// The class name held by the type information of a vtable, in the compiler's form (for
        /// example ".?AVFULL_CONTRACT@@"): the slot before the vtable points at the object locator,
        /// whose type descriptor holds the name after two pointers. A 32-bit locator holds the
        /// descriptor's address at +12; a 64-bit one holds it at +12 as an offset from the image,
        /// whose base is the locator's own address less the offset at +20. Empty when any pointer
        /// on the way is not valid.
        /// </summary>
        internal static string ReadClassName(IO.Address vtable, IGameEntity context)
        {
            MemoryAccessor memory = context.Status;
            int pointerSize = memory.PointerSize;
            if (!vtable.IsValidPointer())
            {
                return string.Empty;
            }

            IO.Address locator = memory.ReadPointer(vtable - pointerSize);
            if (!locator.IsValidPointer())
            {
                return string.Empty;
            }

            IO.Address descriptor = pointerSize == 4
                ? memory.ReadPointer(locator + 12)
                : locator - memory.ReadInt32(locator + 20) + memory.ReadInt32(locator + 12);
            if (!descriptor.IsValidPointer())
            {
                return string.Empty;
            }

            return memory.ReadString(descriptor + 2 * pointerSize, false) ?? string.Empty;
        }

        /// <summary>
        /// The size of the game's memory block that holds the object: the allocator keeps it in
        /// the 32-bit word just before the object. -1 for an address that is no valid pointer.
        /// </summary>
        internal static int CalculateObjectSize(IO.Address address, IGameEntity context)
        {
            if (!address.IsValidPointer())
            {
                return -1;
            }

            return context.Status.ReadInt32(address - 4);
        }

        internal int CalculateObjectSize() => CalculateObjectSize(Address, Context);
    }
}
