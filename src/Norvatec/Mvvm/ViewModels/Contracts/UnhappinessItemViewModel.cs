/*
 * Represents one unhappiness entry of a player, wrapping a PlayerUnhappiness. It exposes the
 * entry's type, numeric reason, and start and end dates, along with pick lists for types and
 * reasons. PlayerContractViewModel closes these entries by setting EndDate on each item.
 * ReasonsList has a private setter, so only this class can replace it.
 */
using System.Collections.Generic;

using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Contracts
{
    using System;

    internal partial class UnhappinessItemViewModel : ViewModel, IGenericView, ISavableView
    {
        private readonly PlayerUnhappiness unhappiness;
        private IEnumerable<UnhappinessType> typesList;
        private UnhappinessType type;
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// Reason is a short that is chosen from ReasonsList rather than from an enum, unlike Type.
        /// </summary>
        private short reason;

        public IEnumerable<short> ReasonsList { get; private set; }
        public short Reason { get => reason; set => RaiseAndSetIfChanged(ref reason, value); }
        public IEnumerable<UnhappinessType> TypesList { get => typesList; set => RaiseAndSetIfChanged(ref typesList, value); }
        public UnhappinessType Type { get => type; set => RaiseAndSetIfChanged(ref type, value); }
        public DateTime StartDate { get => startDate; set => RaiseAndSetIfChanged(ref startDate, value); }
        public DateTime EndDate { get => endDate; set => RaiseAndSetIfChanged(ref endDate, value); }
    }
}
