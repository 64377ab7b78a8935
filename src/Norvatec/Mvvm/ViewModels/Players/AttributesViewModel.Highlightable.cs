using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Players
{
    /// <summary>
    /// An attribute group of the player's information read as highlightable attributes, one per
    /// attribute (each sbyte property, by its name, which is the name the duties give), for the
    /// player comparison.
    /// </summary>
    internal sealed class HighlightableAttributeGroupViewModel : ViewModelWithHighlightableAttributes
    {
        internal HighlightableAttributeGroupViewModel(ViewModel group) : base(false, null)
        {
            foreach (var property in group.GetType().GetProperties().Where(p => p.PropertyType == typeof(sbyte) && p.CanRead))
            {
                AddHighlightableAttribute(property.Name).Value = (sbyte)property.GetValue(group);
            }
        }
    }

    partial class TechnicalAttributesViewModel
    {
        public static implicit operator ViewModelWithHighlightableAttributes(TechnicalAttributesViewModel group) => new HighlightableAttributeGroupViewModel(group);
    }

    partial class GoalKeeperAttributesViewModel
    {
        public static implicit operator ViewModelWithHighlightableAttributes(GoalKeeperAttributesViewModel group) => new HighlightableAttributeGroupViewModel(group);
    }

    partial class HiddenAttributesViewModel
    {
        public static implicit operator ViewModelWithHighlightableAttributes(HiddenAttributesViewModel group) => new HighlightableAttributeGroupViewModel(group);
    }

    partial class MentalAttributesViewModel
    {
        public static implicit operator ViewModelWithHighlightableAttributes(MentalAttributesViewModel group) => new HighlightableAttributeGroupViewModel(group);
    }

    partial class PersonalityAttributesViewModel
    {
        public static implicit operator ViewModelWithHighlightableAttributes(PersonalityAttributesViewModel group) => new HighlightableAttributeGroupViewModel(group);
    }

    partial class PhysicalAttributesViewModel
    {
        public static implicit operator ViewModelWithHighlightableAttributes(PhysicalAttributesViewModel group) => new HighlightableAttributeGroupViewModel(group);
    }
}
