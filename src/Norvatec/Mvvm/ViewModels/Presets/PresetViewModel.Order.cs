namespace Norvatec.Mvvm.ViewModels.Presets
{
    internal partial class PresetViewModel
    {
        private int order;

        private bool isSelected;

        /// <summary>
        /// The preset's 1-based place in its category.
        /// </summary>
        public int Order
        {
            get => order;
            set => this.RaiseAndSetIfChanged(ref order, value);
        }

        public bool IsSelected
        {
            get => isSelected;
            set => this.RaiseAndSetIfChanged(ref isSelected, value);
        }
    }
}
