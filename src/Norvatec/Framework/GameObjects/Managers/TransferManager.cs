using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using Norvatec.Framework.GameObjects.Factories;
using Norvatec.Framework.GameObjects.Transfers;
using Norvatec.Framework.GameObjects.Transfers.Offers;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;


namespace Norvatec.Framework.GameObjects.Managers;

// The newer transfer date and offer status, not the older ones of the enclosing namespace.
using TransferDate = Norvatec.Framework.GameObjects.Transfers.TransferDate;
using TransferOfferStatus = Norvatec.Framework.GameObjects.Transfers.TransferOfferStatus;

/// <summary>
/// This is the main class to access transfer data at OTP
/// </summary>
internal class TransferManager : BaseObject
{
    #region Properties

    /// <summary>
    /// Gets objects wage contributions at game
    /// </summary>
    internal UnmanagedGameObjectsList<WageContribution> WageContributions { get; set; }

    /// <summary>
    /// Gets objects workPermits at game
    /// </summary>
    internal UnmanagedGameObjectsList<WorkPermit> WorkPermits { get; set; }

    /// <summary>
    /// Gets objects transfer offers at game
    /// </summary>
    internal GameObjectsHolder<TransferOffer> TransferOffers { get; set; }

    /// <summary>
    /// Gets objects transfer dates at game
    /// </summary>
    internal GameObjectsHolder<TransferDate> TransfDate { get; set; }

    #endregion Properties

    #region Layout

    // After the vtable the game's transfer manager holds four list headers of three 64-bit pointers each.
    internal const int WageContributionsArrayIndex = 8;
    internal const int WorkPermitsArrayIndex = 32;
    internal const int TransferOffersIndex = 56;
    internal const int TranferDatesIndex = 80;

    // At most this many offers and dates are read.
    internal const int MaxTransferOffers = 10000;
    internal const int MaxTransferDates = 10000;

    #endregion Layout

    private static IFmrteLogger MainLogger => FrameworkLog.GeneralLogger;

    /// <summary>
    /// Initializes a new instance of the <see cref="TransferManager"/> class.
    /// </summary>
    /// <param name="memoryAddress">Object memory address.</param>
    /// <param name="gameContext">Object game address.</param>
    public TransferManager(Address memoryAddress, IOtpSegaGameContext gameContext)
        : base(memoryAddress, gameContext)
    {
        // Offers and dates are both keyed by TransferId, which is how a date is matched to its
        // offer when confirmed transfers are looked up.
        TransferOffers = new(x => x.TransferId);
        TransfDate = new(x => x.TransferId);

        // With an invalid address the lists stay empty, and the load below reads nothing, so every
        // lookup finds no transfers.
        if (MemoryAddress.IsValidPointer())
        {
            WageContributions = new UnmanagedGameObjectsList<WageContribution>(
            GameContext,
            MemoryAddress + WageContributionsArrayIndex,
            0);

            WorkPermits = new UnmanagedGameObjectsList<WorkPermit>(
            GameContext,
            MemoryAddress + WorkPermitsArrayIndex,
            32);
        }
        else
        {
            WageContributions = new();
            WorkPermits = new();
        }

        // Both holders must exist before this call, because loading adds into them.
        LoadTransfers();
    }

    /// <summary>
    /// Returns the list of confirmed transfers made by the specified person.
    /// </summary>
    /// <param name="person">The person whose confirmed transfers are to be retrieved.</param>
    /// <returns>A collection of tuples containing the <see cref="TransferOffer"/> and <see cref="TransferDate"/> of the confirmed transfers.</returns>
    internal IEnumerable<(TransferOffer, TransferDate)> GetConfirmedTransfers(Person person)
    {
        // This is lazy, so nothing is read until the result is enumerated. Dates whose offer is
        // missing or not confirmed are skipped.
        foreach (var transferDate in TransfDate.Where(x => x.PersonMemoryAddress == person.PersonMemoryAddress))
        {
            if (TransferOffers.Get(transferDate.TransferId) is { Status: TransferOfferStatus.Confirmed } transOffer)
            {
                yield return (transOffer, transferDate);
            }
        }
    }

    /// <summary>
    /// Retrieves the confirmed transfer offers for the specified person.
    /// </summary>
    /// <param name="person">The person.</param>
    /// <returns>The confirmed transfer offer.</returns>
    internal (TransferOffer, TransferDate) GetConfirmedTransfer(Person person)
    {
        // When there is no confirmed transfer this returns the default tuple, with both items
        // null.
        return GetConfirmedTransfers(person).FirstOrDefault();
    }

    /// <summary>
    /// Determines whether the person has a confirmed transfer.
    /// </summary>
    /// <param name="person">The person whose transfer status is being checked.</param>
    /// <returns>true if the person has a confirmed transfer; otherwise, false.</returns>
    internal bool HasConfirmedTransfer(Person person)
    {
        var transfer = GetConfirmedTransfer(person);
        // This relies on the null pair that the lookup returns when nothing is found.
        return transfer.Item1 != null && transfer.Item2 != null;
    }

    /// <summary>
    /// Load the transfers from the game
    /// </summary>
    internal void LoadTransfers()
    {
        var sw = Stopwatch.StartNew();
        IEnumerable<TransferOffer> offersList = Enumerable.Empty<TransferOffer>();
        IEnumerable<TransferDate> datesList = Enumerable.Empty<TransferDate>();
        try
        {
            if (this.MemoryAddress.IsValidPointer())
            {
                TransferOfferFactory transferOffersFactory = new(GameContext);
                offersList = new UnmanagedGameObjectsList<TransferOffer>(
                    GameContext,
                    MemoryAddress + TransferOffersIndex,
                    MaxTransferOffers,
                    x => transferOffersFactory.GetInstance(x));

                datesList = new UnmanagedGameObjectsList<TransferDate>(
                    GameContext,
                    MemoryAddress + TranferDatesIndex,
                    MaxTransferDates);
            }

            // Only entries with a non-negative TransferId are kept. Offers are added before dates
            // are read, so they stay loaded even if reading dates throws.
            TransferOffers.AddRange(offersList.Where(x => x.TransferId >= 0));
            TransfDate.AddRange(datesList.Where(x => x.TransferId >= 0));
        }
        catch (Exception ex)
        {
            // Errors are logged and not rethrown, so the manager can end up with partial or empty
            // data.
            MainLogger.Error(ex);
        }
        finally
        {
            // The elapsed time is logged even when loading failed.
            sw.Stop();
            MainLogger.Debug($"Loading transfers data took: {sw.Elapsed}");
        }
    }

    /// <inheritdoc/>
    public override void Dispose()
    {
        base.Dispose();
        GameContext = null;
        // The null checks let a repeated Dispose skip the holders that were already released.
        TransferOffers?.Dispose();
        TransfDate?.Dispose();
        TransferOffers = null;
        TransfDate = null;
    }
}
