/*
 * Extension methods wrap an Address and a MemoryAccessor in either a PointerChain or a
 * RelativePointer.
 */
using Norvatec.Framework.IO;

internal static class AddressExtensions2
{
  public static PointerChain WrapWithContext(this Address address, MemoryAccessor accessor) => new PointerChain(address, accessor);

  public static RelativePointer WrapWithAlternateContext(this Address address, MemoryAccessor accessor) => new RelativePointer(address, accessor);
}
