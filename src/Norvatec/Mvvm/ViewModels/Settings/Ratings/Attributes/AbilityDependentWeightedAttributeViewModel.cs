/*
 * Wraps an ability-dependent weighted attribute for binding, adding an AbilityDependent flag that
 * writes straight to the wrapped attribute and announces the change.
 */
using Norvatec.Framework.Scout.Attributes;
using Norvatec.Framework.Scout.Attributes.Positions;

namespace Norvatec.Mvvm.ViewModels.Settings.Ratings.Attributes
{
	public class AbilityDependentWeightedAttributeViewModel : WeightedAttributeViewModel<AbilityDependentWeightedAttribute>
	{
		public bool AbilityDependent
		{
			get => Attribute.AbilityDependent;
			set
			{
				Attribute.AbilityDependent = value;
				RaisePropertyChanged("AbilityDependent");
			}
		}
	}
}
