/*
 * Wraps one role duty for display: the duty, its attributes and a rate whose setter raises change
 * notifications. The name is looked up from a localisation path built from the duty's text, with
 * that text as the fallback.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Scout.Attributes.RolesAndDuties;

namespace Norvatec.Mvvm.ViewModels.Players;

internal class DutyViewModel : ViewModel
{
        private double rate;

        public DutyViewModel(RoleDuty duty, IEnumerable<DutyAttribute> dutyAttributes, double rate)
        {
            Duty = duty;
            Rate = rate;
            DutyAttributes = dutyAttributes;
        }

        public RoleDuty Duty { get; }

        public string Name
        {
            get
            {
                var dutyString = Duty.ToString();

                // The path embeds the duty's enum text, so renaming a duty value changes which
                // entry is looked up.
                return $"/MainWindow/RolesAndDuties/Duties/{dutyString}/@Name".IfNoValue(dutyString);
            }
        }

        public double Rate
        {
            get => rate;
            set => RaiseAndSetIfChanged(ref rate, value);
        }

        public IEnumerable<DutyAttribute> DutyAttributes { get; }
}
