using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Nations
{
    internal partial class EuroCoefficientItemViewModel
    {
        public EuroCoefficientItemViewModel(EuroCoefficient euroCoefficient, string description)
        {
            this.euroCoefficient = euroCoefficient;
            Description = description;
            Value = euroCoefficient.Coefficient;
        }
    }
}
