/*
 * Edits the RCA weight settings per position, with plain weighted attributes and the same load,
 * save and reset flow as the position rating screen, plus a WeakerFoot row missing from the shared
 * list.
 */
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Scout.Attributes;
using Norvatec.Framework.Scout.Attributes.RCA;
using Norvatec.Framework.Scout.Settings;

using Norvatec.Mvvm.ViewModels.Settings.Ratings.Attributes;

namespace Norvatec.Mvvm.ViewModels.Settings.Ratings
{
	public class RcaSettingsViewModel : BaseAttributesSettingsViewModel<WeightedAttributeViewModel, WeightedAttribute>
	{
		private RcaSettings settings;
		public RcaSettingsViewModel()
		{
			settings = new RcaSettings();
			selectedPosition = Positions.FirstOrDefault();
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
			BaseAttributesSettings<RcaSettings>.GetInstance().Load();
			return string.Empty;
		}

		protected override void ResetAllToDefault()
		{
			settings.ResetToDefaults();
			SelectedPositionChanged();
		}

		protected override void ResetCurrentPositionToDefault()
		{
			RcaSettings newSettings = new RcaSettings();
			newSettings.ResetToDefaults();
			if (newSettings.Attributes.TryGetValue(SelectedPosition, out RcaAttributes selectedPositionSettings))
			{
				settings.Attributes[SelectedPosition] = selectedPositionSettings;
			}
			else
			{
				settings.Attributes[SelectedPosition] = new RcaAttributes();
			}
			SelectedPositionChanged();
		}

		protected override void SelectedPositionChanged()
		{
			// A position with no loaded entry gets an empty one here, so the lookup below always
			// finds a value.
			if (!settings.Attributes.ContainsKey(SelectedPosition))
			{
				settings.Attributes.Add(SelectedPosition, new RcaAttributes());
			}
			RcaAttributes selectedPositionSettings = settings.Attributes[SelectedPosition];

			LoadAttributes(selectedPositionSettings);
			// Added after LoadAttributes because that call clears every group first; the physical
			// group thus ends with this row, 11 in all.
			PhysicalAttributes.Add(CreateAttributeViewModel("WeakerFoot", selectedPositionSettings.WeakerFoot));
		}
	}
}
