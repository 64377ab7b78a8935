/*
 * Binds one weighted attribute to a view: Name is display text kept in the view model, while
 * Weight reads and writes the wrapped Attribute, which must be set before Weight is used.
 */
using Norvatec.Framework.Scout.Attributes;

namespace Norvatec.Mvvm.ViewModels.Settings.Ratings.Attributes
{
	public class WeightedAttributeViewModel : WeightedAttributeViewModel<WeightedAttribute>
	{
	}

	public class WeightedAttributeViewModel<T> : ViewModel where T : WeightedAttribute
	{
		private string name;

		public WeightedAttributeViewModel() : base(false)
		{
		}

		public T Attribute { get; set; }

		public string Name
		{
			get => name;
			set => this.RaiseAndSetIfChanged(ref name, value);
		}

		public double Weight
		{
			get => Attribute.Weight;
			set
			{
				Attribute.Weight = value;
				RaisePropertyChanged("Weight");
			}
		}
	}
}
