/*
 * Backs an official's information screen by wrapping one Official in three child view models
 * (personal information, ability, attributes) and passing load and save to each in turn. Presets
 * reach it two ways. Built-in enum presets come through PresetCommand and set or step the
 * children's values directly. Named presets from the preset manager come through
 * ExecutePresetCommand, act on the official itself and then reload the view. OfficialPresets
 * starts empty and is filled only by LoadView.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Managers;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Interfaces;
using Norvatec.Mvvm.Enums;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Officials.Attributes;
using Norvatec.Mvvm.ViewModels.Presets;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Officials
{
    internal class InformationViewModel : ViewModel, IGenericView, ISavableView
    {
        private readonly Official currentOfficial;
        private IPresetManager presetManager;
        public ICommand PresetCommand { get; protected set; }

        public ICommand ExecutePresetCommand { get; protected set; }

        
        private ObservableCollection<ExecutePresetViewModel> officialPresets;

        public ObservableCollection<ExecutePresetViewModel> OfficialPresets
        {
            get => officialPresets;
            set => RaiseAndSetIfChanged(ref officialPresets, value);
        }

        private PersonalInformationViewModel personalInformationViewModel;

        public PersonalInformationViewModel PersonalInformation
        {
            get => personalInformationViewModel;
            set => RaiseAndSetIfChanged(ref personalInformationViewModel, value);
        }

        private AbilityViewModel abilityViewModel;

        public AbilityViewModel Ability
        {
            get => abilityViewModel;
            set => RaiseAndSetIfChanged(ref abilityViewModel, value);
        }

        private OfficialAttributesViewModel officialAttributesViewModel;

        public OfficialAttributesViewModel Attributes
        {
            get => officialAttributesViewModel;
            set => RaiseAndSetIfChanged(ref officialAttributesViewModel, value);
        }

        public InformationViewModel(Official official)
          : base(false)
        {
            this.currentOfficial = official;
            this.PersonalInformation = new PersonalInformationViewModel(this.currentOfficial);
            this.Ability = new AbilityViewModel(this.currentOfficial);
            this.Attributes = new OfficialAttributesViewModel(this.currentOfficial);
            // The command parameter is cast straight to PresetsEnum, so the view must pass a boxed
            // PresetsEnum value, not a string or null.
            this.PresetCommand = new DelegateCommand((Action<object>)(preset => this.ApplyPresetCommand((PresetsEnum)preset)), true);
            // Each ExecutePresetViewModel built in LoadView gets this command, so every listed
            // preset routes back into ExecutePresetFromParameter.
            this.ExecutePresetCommand = new DelegateCommand(new Action<object>(this.ExecutePresetFromParameter), true);
            this.presetManager = PresetManager.GetInstance();
            this.OfficialPresets = new ObservableCollection<ExecutePresetViewModel>();
        }

        public void LoadView()
        {
            // The cache is cleared before the children load from the official, including on the
            // reload that follows a named preset.
            if (this.currentOfficial != null) 
                this.currentOfficial.ClearCache();
            this.PersonalInformation.LoadView();
            this.Ability.LoadView();
            this.Attributes.LoadView();
            // Only active presets that apply to officials and whose Category equals "Official"
            // (ignoring case) are offered. Each one is wrapped with ExecutePresetCommand.
            IEnumerable<ExecutePresetViewModel> source = this.presetManager.GetActivePresetsApplicableTo(PresetActionTargetType.Official, (Func<Preset, bool>)(preset => preset.Category.Equals("Official", StringComparison.InvariantCultureIgnoreCase))).Select<Preset, ExecutePresetViewModel>((Func<Preset, ExecutePresetViewModel>)(x => new ExecutePresetViewModel(x, this.ExecutePresetCommand)));
            Func<ExecutePresetViewModel, int> keySelector = (Func<ExecutePresetViewModel, int>)(x => x.Order);
            IOrderedEnumerable<ExecutePresetViewModel> local = Enumerable.OrderBy<ExecutePresetViewModel, int>(source, keySelector);
            // Presets are sorted ascending by Order. The collection is replaced rather than
            // refilled, so the property setter handles the change.
            this.OfficialPresets = new ObservableCollection<ExecutePresetViewModel>((IEnumerable<ExecutePresetViewModel>)local);
        }

        /// <summary>
        /// The children's results are not inspected, so this always returns an empty string.
        /// </summary>
        public string SaveViewChanges()
        {
            this.PersonalInformation.SaveViewChanges();
            this.Ability.SaveViewChanges();
            this.Attributes.SaveViewChanges();
            return string.Empty;
        }

        /// <summary>
        /// Increment and Decrement step the current values. Every other enum value goes to the
        /// fixed table in ApplyGenericPreset.
        /// </summary>
        private void ApplyPresetCommand(PresetsEnum preset)
        {
            if (preset == PresetsEnum.Increment)
            {
                this.ApplyIncrementPreset(preset);
            }
            else if(preset == PresetsEnum.Decrement)
            {
                this.ApplyDecrementPreset(preset);
            }
            else
            {
                this.ApplyGenericPreset(preset);
            }
        }

        /// <summary>
        /// Each tier sets one value for all attributes, plus CA and PA. An enum value missing from
        /// the switch leaves everything at zero. For example, Pro gives attributes 12, reputation
        /// 6000, CA 120 and PA 150.
        /// </summary>
        private void ApplyGenericPreset(PresetsEnum preset)
        {
            short pa = 0;
            short ca = 0;
            short reputation = 0;
            sbyte num1 = 0;
            switch (preset)
            {
                case PresetsEnum.Legend:
                    num1 = 20;
                    ca = 200;
                    pa = 200;
                    break;
                case PresetsEnum.WorldClass:
                    num1 = 16;
                    ca = 160;
                    pa = 190;
                    break;
                case PresetsEnum.International:
                    num1 = 14;
                    ca = 140;
                    pa = 170;
                    break;
                case PresetsEnum.Pro:
                    num1 = 12;
                    ca = 120;
                    pa = 150;
                    break;
                case PresetsEnum.Average:
                    num1 = 10;
                    ca = 100;
                    pa = 130;
                    break;
                case PresetsEnum.Poor:
                    num1 = 5;
                    ca = 50;
                    pa = 100;
                    break;
                case PresetsEnum.VeryPoor:
                    num1 = 1;
                    ca = 10;
                    pa = 50;
                    break;
            }
            // Reputation is taken before any scaling, so it is never multiplied by five. For
            // example, Legend gives 20 * 500 = 10000, which fits in a short.
            reputation = (short)(num1 * 500);
            if(GameContext.Current.AttributesMultiplier == 1)
            {
                // At multiplier 1, attributes use a five-times scale: Legend's 20 becomes 100,
                // which stays within sbyte's limit of 127.
                num1 *= 5;
            }
            this.Attributes.SetAllAttributesToValue(num1, reputation);
            this.Ability.PA = (pa);
            this.Ability.CA = (ca);
        }

        /// <summary>
        /// Both children step their own values through their own commands, with a null parameter.
        /// </summary>
        private void ApplyIncrementPreset(PresetsEnum preset)
        {
            this.Attributes.IncreaseAttributesCommand.Execute((object)null);
            this.Ability.IncreaseAttributesCommand.Execute(null);
        }

        private void ApplyDecrementPreset(PresetsEnum preset)
        {
            this.Attributes.DecreaseAttributesCommand.Execute(null);
            this.Ability.DecreaseAttributesCommand.Execute(null);
        }

        /// <summary>
        /// Blank or whitespace names are ignored. Otherwise the preset runs against a one-item list
        /// holding this official, and LoadView then rebuilds the children and the preset list.
        /// </summary>
        private void ExecutePreset(string name)
        {
            int num = string.IsNullOrWhiteSpace(name) ? 1 : 0;
            if (num != 0)
                return;
            this.presetManager.ExecutePreset(name, (IEnumerable<object>)new List<Official>()
            {
                this.currentOfficial
            }, PresetActionTargetType.Official);
            this.LoadView();
        }

        private void ExecutePresetFromParameter(object name)
        {
            // A parameter that is not a string becomes null through "as", so ExecutePreset ignores
            // it.
            this.ExecutePreset(name as string);
        }
    }
}
