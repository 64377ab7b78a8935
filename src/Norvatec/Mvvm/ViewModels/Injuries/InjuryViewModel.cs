/*
 * Wraps an Injury for binding by copying its Name and ID into bindable properties when the view
 * model is built.
 */
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Injuries
{
    public class InjuryViewModel : ViewModel
    {
        private string name;
        private int id;
        
        private readonly Injury injury;

        internal InjuryViewModel(Injury injury)
        {
            this.injury = injury;

            // A null injury is accepted and leaves Name null and Id zero, the field defaults,
            // because the copy is skipped.
            if (this.injury != null)
            {
                Name = this.injury.Name;
                Id = this.injury.ID;
            }
        }

        public string Name
        {
            get => name;
            set => RaiseAndSetIfChanged(ref name, value);
        }

        public int Id
        {
            get => id;
            set => RaiseAndSetIfChanged(ref id, value);
        }
    }
}
