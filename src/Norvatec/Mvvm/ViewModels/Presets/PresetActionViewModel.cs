/*
 * Base view model for editing one preset action. It exposes the target type, a comma-separated
 * target id string and an extra parameter as bindable properties, while subclasses supply
 * Description, Type and the conversion back through ToPresetAction. MapAction copies an existing
 * action into these properties. The hidden RaiseAndSetIfChanged makes every property set here also
 * raise a change for Description, so a summary bound to it stays current.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Actions;

namespace Norvatec.Mvvm.ViewModels.Presets
{
    public abstract partial class PresetActionViewModel : ViewModel
    {
        protected PresetActionTargetType selectedTargetType;
        protected string targetIds;
        protected object extraParameter;

        public PresetActionViewModel()
        {
            // The picker is filled with every value of PresetActionTargetType, in ascending order
            // of the enum's underlying values.
            TargetTypes = new ObservableCollection<PresetActionTargetType>(Enum.GetValues(typeof(PresetActionTargetType)).Cast<PresetActionTargetType>());
        }
        public PresetActionViewModel(IPresetAction preset) : this()
        {
            // Only the target type is copied, and it is written straight to the field, so no
            // change notifications fire; ids and the extra parameter stay unset unless MapAction
            // is called.
            this.selectedTargetType = preset.TargetType;
        }

        public ObservableCollection<PresetActionTargetType> TargetTypes
        {
            get => targetTypes;
            set => this.RaiseAndSetIfChanged(ref targetTypes, value);
        }
        public virtual PresetActionTargetType SelectedTargetType
        {
            get => selectedTargetType;
            set
            {
                this.RaiseAndSetIfChanged(ref selectedTargetType, value);
                // ShowExtraParameter is virtual, so an override may depend on the target type;
                // raising it on each set makes the view re-read its visibility.
                RaisePropertyChanged(nameof(ShowExtraParameter));
            }
        }
        public string TargetIds
        {
            get => targetIds;
            set => this.RaiseAndSetIfChanged(ref targetIds, value);
        }
        public object ExtraParameter
        {
            get => extraParameter;
            set => this.RaiseAndSetIfChanged(ref extraParameter, value);
        }
        public virtual bool ShowExtraParameter => true;

        /// <summary>
        /// Hides the base helper so each setter here that calls this.RaiseAndSetIfChanged also
        /// raises Description.
        /// </summary>
        protected new void RaiseAndSetIfChanged<TRet>(ref TRet backingField, TRet newValue,
            [CallerMemberName] string propertyName = null)
        {
            base.RaiseAndSetIfChanged(ref backingField, newValue, propertyName);
            RaisePropertyChanged(nameof(Description));
        }

        public virtual string Description { get; }
        public virtual PresetActionType Type { get; }

        public abstract IPresetAction ToPresetAction();

        protected void MapAction(IPresetAction action)
        {
            ExtraParameter = action.ExtraParameter ?? null;
            // Ids are joined with commas, e.g. ids 3, 7 and 12 become "3,7,12"; a null TargetIds
            // gives an empty string.
            TargetIds = string.Join(",", action.TargetIds?.Select(p => p.ToString()) ?? Enumerable.Empty<string>());
            // Set through the property, not the field, so ShowExtraParameter and Description are
            // raised.
            SelectedTargetType = action.TargetType;
        }
    }
}
