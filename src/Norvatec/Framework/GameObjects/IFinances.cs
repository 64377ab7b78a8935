using System;
using Norvatec.Framework.GameObjects.Enums;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// A club's finances record, whichever class the game gives it (full, basic or none): the
    /// club it belongs to, its balance and its transfer embargo.
    /// </summary>
    internal interface IFinances : IClubBalance, ITransferEmbargo
    {
        Club Club { get; }
    }

    /// <summary>
    /// The money a club holds, in the user's currency.
    /// </summary>
    internal interface IClubBalance
    {
        long Balance { get; set; }
    }

    /// <summary>
    /// A ban on a club's transfers: its reason and its dates.
    /// </summary>
    internal interface ITransferEmbargo
    {
        TransferEmbargoType TransferEmbargoType { get; set; }

        DateTime EmbargoStartDate { get; set; }

        DateTime EmbargoEndDate { get; set; }

        DateTime EmbargoAppealDate { get; set; }
    }

    /// <summary>
    /// The records of a club's spending that the fair play rules of its competitions judge.
    /// </summary>
    internal interface IFinancialFairPlay
    {
        AutoUpdatingGameObjectReadOnlyCollection<FinancialFairPlayRecord> FinancialFairPlayRecords { get; }
    }
}
