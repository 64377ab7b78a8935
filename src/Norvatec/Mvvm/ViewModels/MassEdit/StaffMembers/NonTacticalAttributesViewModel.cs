/*
 * Does for the four non-tactical staff attributes what the mental panel does for its own
 * attributes: it keeps one SetValue per attribute and, in Apply, passes each to ChangeValue with a
 * getter and a setter on staff.NonTacticalAttributes. The constructor runs ResetFilters so that no
 * property is null, and Apply returns the sequence it received for the next step in the chain.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;

namespace Norvatec.Mvvm.ViewModels.MassEdit.StaffMembers
{
    internal class NonTacticalAttributesViewModel : ViewModel, IItemFilterChain<Staff>
    {
        /// <summary>
        /// These fields are null until the constructor's call to ResetFilters, which is what sets
        /// them.
        /// </summary>
        private SetValue _buyingPlayers;
        private SetValue _hardnessOfTraining;
        private SetValue _mindGames;
        private SetValue _squadRotation;

        public NonTacticalAttributesViewModel()
        {
            ResetFilters();
        }

        public SetValue BuyingPlayers
        {
            get => _buyingPlayers;
            set => this.RaiseAndSetIfChanged(ref _buyingPlayers, value);
        }

        public SetValue HardnessOfTraining
        {
            get => _hardnessOfTraining;
            set => this.RaiseAndSetIfChanged(ref _hardnessOfTraining, value);
        }

        public SetValue MindGames
        {
            get => _mindGames;
            set => this.RaiseAndSetIfChanged(ref _mindGames, value);
        }

        public SetValue SquadRotation
        {
            get => _squadRotation;
            set => this.RaiseAndSetIfChanged(ref _squadRotation, value);
        }

        public IEnumerable<Staff> Apply(IEnumerable<Staff> items)
        {
            // All four calls target fields of staff.NonTacticalAttributes; each pairs a SetValue
            // with its own read and write lambdas.
            items.ChangeValue(BuyingPlayers, staff => staff.NonTacticalAttributes.BuyingPlayers,
                (staff, value) => staff.NonTacticalAttributes.BuyingPlayers = value);
            items.ChangeValue(HardnessOfTraining, staff => staff.NonTacticalAttributes.HardnessOfTraining,
                (staff, value) => staff.NonTacticalAttributes.HardnessOfTraining = value);
            items.ChangeValue(MindGames, staff => staff.NonTacticalAttributes.MindGames,
                (staff, value) => staff.NonTacticalAttributes.MindGames = value);
            items.ChangeValue(SquadRotation, staff => staff.NonTacticalAttributes.SquadRotation,
                (staff, value) => staff.NonTacticalAttributes.SquadRotation = value);

            // The input is returned unchanged in identity, so this step neither filters staff out
            // nor reorders them.
            return items;
        }

        /// <summary>
        /// Every change goes back to a new SetValue on the attribute scale, 1 to 20, whose mode is
        /// Nothing, so the panel changes no value until one is set.
        /// </summary>
        public void ResetFilters()
        {
            // Each attribute gets a new object bounded to 1 to 20; for example, an earlier setting
            // on BuyingPlayers is dropped because its instance is replaced.
            BuyingPlayers = new SetValue { Minimum = 1, Maximum = 20 };
            HardnessOfTraining = new SetValue { Minimum = 1, Maximum = 20 };
            MindGames = new SetValue { Minimum = 1, Maximum = 20 };
            SquadRotation = new SetValue { Minimum = 1, Maximum = 20 };
        }
    }
}
