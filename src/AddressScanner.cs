/*
 * Attaches an owner pointer chain to a record: each candidate address of the record's length is
 * extended by offset 72, and the first one whose value from entity.Status.dzy falls strictly
 * inside the given bounds becomes record.Owner. Reset does nothing.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Logging;
using Norvatec.Framework.IO;

internal partial class AddressScanner : IGameRuleChecker {

    private IDictionary<int, LinkedList<int>> chainsByKey;

    private HostedComponent component;

    private IGameEntity entity;
    private IAddressIndex addressIndex;

    private bool TryResolveOwner(IDictionary<int, List<Address>> addressesByLength, RecordBase2 record, int minValue = 0, int maxValue = 1000000) {
        if (!(record.Length != 0))

        {
            return false;
        }

        List<Address> candidates;
        if (addressesByLength.TryGetValue(record.Length, out candidates))

        {
            foreach (Address candidate in candidates) {
                var chain = new PointerChain(candidate, this.entity.Status);
                chain.AddOffset(72);
                int value = this.entity.Status.dzy(chain.FinalAddress, null);
                // Both bounds are exclusive, so with the defaults a value of 0 or 1000000 rejects
                // the candidate and the loop moves on to the next one.
                if ((value > minValue) && (value < maxValue))

                {
                    record.Owner = chain;
                    return true;
                }
            }
        }

        return false;
    }

    public void Reset() { }
}
