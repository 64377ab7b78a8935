using System;
using System.Linq;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Contracts
{
    internal partial class UnhappinessItemViewModel
    {
        public UnhappinessItemViewModel(PlayerUnhappiness unhappiness)
        {
            this.unhappiness = unhappiness;

            TypesList = Enum.GetValues(typeof(UnhappinessType)).Cast<UnhappinessType>();
            // The reason codes have no names; the motive's own code is the one offered.
            ReasonsList = unhappiness == null ? Enumerable.Empty<short>() : new[] { unhappiness.Reason };
        }

        public PlayerUnhappiness Unhappiness => unhappiness;

        public void LoadView()
        {
            if (unhappiness == null)
                return;

            Type = unhappiness.Type;
            StartDate = unhappiness.InitDate;
            EndDate = unhappiness.EndDate;
            Reason = unhappiness.Reason;
        }

        public string SaveViewChanges()
        {
            if (unhappiness == null)
                return string.Empty;

            unhappiness.Type = Type;
            unhappiness.InitDate = StartDate;
            unhappiness.EndDate = EndDate;
            unhappiness.Reason = Reason;

            return string.Empty;
        }
    }
}
