using System;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class InformationViewModel
    {
        public InformationViewModel(Player player)
        {
            currentPlayer = player;

            PersonalInformation = new PersonalInformationViewModel(player?.Context);
            TechnicalAttributes = new TechnicalAttributesViewModel();
            GoalKeeperAttributes = new GoalKeeperAttributesViewModel();
            HiddenAttributes = new HiddenAttributesViewModel();
            MentalAttributes = new MentalAttributesViewModel();
            PersonalityAttributes = new PersonalityAttributesViewModel();
            PhysicalAttributes = new PhysicalAttributesViewModel();
            PlayerDetails = new PlayerDetailsViewModel();

            // The goalkeeping grid replaces the technical one for a player rated as a keeper, the
            // same rule the comparison screen uses.
            ShowGoalKeeperAttributes = player != null && player.Positions.Goalkeeper > 15;

            ImportCommand = new RelayCommand(ImportPlayer, true);
            ExportCommand = new RelayCommand(ExportPlayer, true);
            ExportCsvCommand = new RelayCommand(ExportCsv, true);
            MakeCountryGrownCommand = new RelayCommand(MakeCountryGrown, true);
            MakeHomeGrownCommand = new RelayCommand(MakeHomeGrown, true);
            CreateHistoryPointCommand = new RelayCommand(CreateHistoryPoint, true);
            MakeWonderKidCommand = new RelayCommand(MakeWonderKid, true);
            // The ID shown in the view is the one copied.
            CopyUidCommand = new RelayCommand((Action)message_onMessage, true);
            FreezeCommand = new RelayCommand(FreezePlayer, true);
            UnfreezeCommand = new RelayCommand(UnfreezePlayer, true);
            RegisterForUefaCommand = new RelayCommand(RegisterForUefa, true);
            RemoveIntWithdrawalCommand = new RelayCommand(RemoveIntWithdrawal, true);
            // The command parameter must be a boxed PresetsEnum.
            PresetCommand = new RelayCommand((Action<object>)message_onMessage, true);
        }

        /// <summary>
        /// Raises every section by one step through its own command; the change reaches the game
        /// only on save.
        /// </summary>
        private void ApplyIncrementPreset(PresetsEnum preset)
        {
            TechnicalAttributes.IncreaseAttributesCommand.Execute(null);
            GoalKeeperAttributes.IncreaseAttributesCommand.Execute(null);
            HiddenAttributes.IncreaseAttributesCommand.Execute(null);
            MentalAttributes.IncreaseAttributesCommand.Execute(null);
            PersonalityAttributes.IncreaseAttributesCommand.Execute(null);
            PhysicalAttributes.IncreaseAttributesCommand.Execute(null);
            PersonalInformation.IncreaseAttributes();
        }

        private void ApplyDecrementPreset(PresetsEnum preset)
        {
            TechnicalAttributes.DecreaseAttributesCommand.Execute(null);
            GoalKeeperAttributes.DecreaseAttributesCommand.Execute(null);
            HiddenAttributes.DecreaseAttributesCommand.Execute(null);
            MentalAttributes.DecreaseAttributesCommand.Execute(null);
            PersonalityAttributes.DecreaseAttributesCommand.Execute(null);
            PhysicalAttributes.DecreaseAttributesCommand.Execute(null);
            PersonalInformation.DecreaseAttributes();
        }
    }
}
