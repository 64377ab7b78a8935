/*
 * Chooses which finances wrapper to build for an address. An address that is zero or not a valid
 * pointer gets NullFinances.Instance. An exact vtable match with the Finances signature gets
 * Finances. When the signature address is unresolved (MinValue), the choice falls back to the
 * class name read from the vtable and then to the vtables of neighbouring objects. Every other
 * case gets BasicFinances.
 */
namespace Norvatec.Framework.GameObjects
{
    internal class FinancesFactory
    {
        internal static IFinances CreateInstance(IO.Address address, GameContext gameContext)
        {
            if (address == IO.Address.Zero || !address.IsValidPointer())
                return NullFinances.Instance;

            var vTableAddress = BaseObject.GetVTableAddress(address, gameContext);

            if (vTableAddress == gameContext.GameSigs.Finances.Address)
                return new Finances(address, gameContext);

            var instanceClassName = BaseObject.ReadClassName(vTableAddress, gameContext);

            if (gameContext.GameSigs.Finances.Address == IO.Address.MinValue)
            {
                // CLUB_FINANCE_BASE has to be tested first, because a name containing it also
                // contains CLUB_FINANCE and would otherwise be taken for Finances.
                if (instanceClassName.Contains("CLUB_FINANCE_BASE"))
                    return new BasicFinances(address, gameContext);

                if (instanceClassName.Contains("CLUB_FINANCE"))
                    return new Finances(address, gameContext);

                int otherOffset = gameContext.GameSigs.Finances.Offsets.IncomeStatement.ObjectSize;

                // The objects one IncomeStatement size before and after this address are probed.
                // If their vtables differ, and the next one also differs from this object's, the
                // object is treated as Finances.
                var previousObjectVTableAddress = BaseObject.GetVTableAddress(address - otherOffset, gameContext);
                var nextObjectVTableAddress = BaseObject.GetVTableAddress(address + otherOffset, gameContext);

                if (previousObjectVTableAddress != nextObjectVTableAddress)
                    if (nextObjectVTableAddress != vTableAddress)
                        return new Finances(address, gameContext);
            }

            return new BasicFinances(address, gameContext);
        }
    }
}
