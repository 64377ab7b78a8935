/*
 * Edits the position rating settings: for the selected position it lists weighted attributes with
 * an ability-dependent flag and exposes the age peak. Edits go into one settings object that
 * LoadView fills and SaveViewChanges writes, after which the shared settings instance reloads so
 * it sees the saved values.
 */
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Scout.Attributes;
using Norvatec.Framework.Scout.Attributes.Positions;
using Norvatec.Framework.Scout.Settings;

using Norvatec.Mvvm.ViewModels.Settings.Ratings.Attributes;

namespace Norvatec.Mvvm.ViewModels.Settings.Ratings
{
	public class PositionRateCalculatorSettingsViewModel : BaseAttributesSettingsViewModel<AbilityDependentWeightedAttributeViewModel, AbilityDependentWeightedAttribute>
	{
		private PositionRateCalculatorSettings settings;
		public PositionRateCalculatorSettingsViewModel()
		{
			settings = new PositionRateCalculatorSettings();
			// Set through the field so SelectedPositionChanged does not run yet; rows appear once
			// LoadView loads the settings.
			selectedPosition = Positions.FirstOrDefault();
		}

		public int AgePeak
		{
			get => settings.Attributes[SelectedPosition].AgePeak;
			set
			{
				settings.Attributes[SelectedPosition].AgePeak = value;
				RaisePropertyChanged("AgePeak");
			}
		}

		public override void LoadView()
		{
			if (settings != null)
			{
				settings.Load();
				SelectedPositionChanged();
			}
		}

		public override string SaveViewChanges()
		{
			settings.Save();
			BaseAttributesSettings<PositionRateCalculatorSettings>.GetInstance().Load();
			return string.Empty;
		}

		protected override void ResetAllToDefault()
		{
			settings.ResetToDefaults();
			SelectedPositionChanged();
		}

		protected override void ResetCurrentPositionToDefault()
		{
			PositionRateCalculatorSettings newSettings = new PositionRateCalculatorSettings();
			newSettings.ResetToDefaults();
			// Only the selected position gets the default entry, or an empty one if the defaults
			// lack it; other positions keep their edits.
			if (newSettings.Attributes.TryGetValue(SelectedPosition, out ScoutPositionAttributes selectedPositionSettings))
			{
				settings.Attributes[SelectedPosition] = selectedPositionSettings;
			}
			else
			{
				settings.Attributes[SelectedPosition] = new ScoutPositionAttributes();
			}
			SelectedPositionChanged();
		}

		protected override void SelectedPositionChanged()
		{
			if (!settings.Attributes.ContainsKey(SelectedPosition))
			{
				settings.Attributes.Add(SelectedPosition, new ScoutPositionAttributes());
			}
			ScoutPositionAttributes selectedPositionSettings = settings.Attributes[SelectedPosition];
			LoadAttributes(selectedPositionSettings);
			// AgePeak reads the selected position's entry but is not part of the rebuilt rows, so
			// it is announced separately.
			RaisePropertyChanged("AgePeak");
		}
	}
}
