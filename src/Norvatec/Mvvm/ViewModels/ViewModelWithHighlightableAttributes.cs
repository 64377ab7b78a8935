/*
 * Base view model that keeps sbyte attributes by property name, runs a callback when any
 * attribute's value changes, and marks attributes as key or highlighted from a list of duty
 * attributes. Derived classes register attributes through AddHighlightableAttribute, which wires
 * up the change handler, and HighligthAttributes then restyles all of them at once.
 */
using Norvatec.Framework.Scout.Attributes.RolesAndDuties;
using Norvatec.Mvvm.Enums;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels;

public abstract class ViewModelWithHighlightableAttributes : ViewModel
{
    protected Dictionary<string, HighlightableAttributeViewModel<sbyte>> highlightableAttributes;
    protected bool areAttributesBeingHighlighted;
    protected Action actionWhenAttributeChanges;

    public ViewModelWithHighlightableAttributes(bool trackChangedProperties, Action actionWhenAttributeChanges)
        : base(trackChangedProperties)
    {
        this.highlightableAttributes = new Dictionary<string, HighlightableAttributeViewModel<sbyte>>();
        this.actionWhenAttributeChanges = actionWhenAttributeChanges;
        this.areAttributesBeingHighlighted = false;
    }

    protected HighlightableAttributeViewModel<sbyte> AddHighlightableAttribute(string propertyName)
    {
        HighlightableAttributeViewModel<sbyte> highlightableAttribute = new(propertyName);
        // Dictionary.Add throws on a duplicate property name, so each name can be registered only
        // once.
        this.highlightableAttributes.Add(propertyName, highlightableAttribute);
        highlightableAttribute.PropertyChanged += new PropertyChangedEventHandler(Attribute_PropertyChanged);

        return highlightableAttribute;
    }

    private void Attribute_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only Value changes trigger the callback, so Status changes made by HighligthAttributes
        // do not.
        if (e.PropertyName.Equals(nameof(HighlightableAttributeViewModel<sbyte>.Value)))
        {
            this.actionWhenAttributeChanges?.Invoke();
        }
    }

    /// <summary>
    /// Each read wraps the live dictionary in a new read-only view instead of copying it.
    /// </summary>
    internal ReadOnlyDictionary<string, HighlightableAttributeViewModel<sbyte>> HighlightableAttributes => new(this.highlightableAttributes);

    internal override void ResetChangedProperties()
    {
        base.ResetChangedProperties();

        foreach (HighlightableAttributeViewModel<sbyte> highlightableAttribute in this.highlightableAttributes.Values)
        {
            highlightableAttribute.ResetChangedProperties();
        }
    }

    internal void HighligthAttributes(IEnumerable<DutyAttribute> attributes)
    {
        // Empty input clears the flag and, after the reset below, leaves every status at None.
        this.areAttributesBeingHighlighted = (attributes.Any());
        foreach (KeyValuePair<string, HighlightableAttributeViewModel<sbyte>> highlightableAttribute in this.highlightableAttributes)
        {
            highlightableAttribute.Value.Status = HighlightableAttributeStatus.None;
        }

        foreach (DutyAttribute attribute in attributes)
        {
            foreach (var highlightableAttribute in this.highlightableAttributes)
            {
                if (attribute.Name.Equals(highlightableAttribute.Key, StringComparison.OrdinalIgnoreCase))
                {
                    // Names match keys ignoring case. With a key duty attribute Pace and a plain
                    // one named passing, the Pace entry becomes Key and the Passing entry becomes
                    // Highlighted. If a name appears twice, the later one wins.
                    highlightableAttribute.Value.Status = attribute.KeyAttribute ? HighlightableAttributeStatus.Key : HighlightableAttributeStatus.Highlighted;
                }
            }
        }
    }
}
