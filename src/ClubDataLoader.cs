/*
 * Reset fills the club's remaining fields by creating typed entities from the data bundle's slot
 * addresses, then splits club.mfl into stadium move and capacity change lists. It reads club and
 * dataBundle, so both must be assigned before it runs.
 */
using System;
using System.Linq;
using Norvatec.Framework.GameObjects;
using TransferDate = Norvatec.Framework.GameObjects.Transfers.TransferDate;
using Norvatec.Framework.Logging;
using Norvatec.Framework.IO;

internal abstract partial class ClubDataLoader : IGameRuleChecker {
    protected IAddressIndex context;
    protected IGameEntity club;
    protected HostedComponent dataBundle;

    public abstract bool TryApply(IAddressIndex addressIndex, IGameEntity entity);

    public abstract void Release();

    public virtual void Reset() {
        FrameworkLog.GameLoaderLogger.Debug("Loading remaining data");
        club.mfh = CreateEntity<Retire>((Address?)dataBundle.Slot4);
        club.mff = CreateEntity<TransferInfo>(dataBundle.Slot2?.LastAddress, dataBundle.Context.lsa.dqw);
        club.mfg = CreateEntity<TransferDate>(dataBundle.Slot3?.LastAddress, dataBundle.Context.ltb.dqa);
        club.mfp = CreateEntity<Training>(dataBundle.bit?.LastAddress);
        club.mfi = CreateEntity<WageContribution>((Address?)dataBundle.Slot5, 0);
        club.mfj = CreateEntity<Affiliation>((Address?)dataBundle.Slot6, dataBundle.Context.lqg.cdy);
        if (club.mfl != null)

        {
            // An entry with a valid TeamAddress becomes a StadiumMove, and the next line takes
            // only entries without one, so no entry lands in both lists; entries with neither
            // pointer valid are dropped.
            club.mgk = club.mfl.Where(a => Address.IsValidPointer(a.TeamAddress)).Select(a => new StadiumMove(a.Address, a.Context)).ToList();
            club.mgj = club.mfl.Where(a => !Address.IsValidPointer(a.TeamAddress) && Address.IsValidPointer(a.CurrentStadiumAddress)).Select(a => new StadiumCapacityChange(a.Address, a.Context)).ToList();
        }

        FrameworkLog.GameLoaderLogger.Debug("Loading remaining data finished");
    }

    /// <summary>
    /// Activator needs a public constructor on T0 that takes the address and the club, and throws
    /// at runtime if there is none.
    /// </summary>
    protected T0 CreateEntity<T0>(Address a) where T0 : BaseObject {
        return (T0)Activator.CreateInstance(typeof(T0), a, club);
    }
}
