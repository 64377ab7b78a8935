/*
 * Edits three groups of wonderkid probability rows (key, additional and regular), which are loaded
 * from the WonderkidGeneratorSettings instance. LoadView maps the stored entries into row view
 * models, subscribes to each row's PropertyChanged event and computes the totals. After that, any
 * row edit reruns ValidateTotals, which stores each group's sum and flags the group when the sum
 * is not 100. SaveViewChanges validates again and writes all three groups back only when no group
 * is flagged; otherwise it throws. LoadView must run before SaveViewChanges or ValidateTotals,
 * because the collections are null until it does.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Norvatec.Framework;
using Norvatec.Framework.Managers;
using Norvatec.Framework.Scout.Settings;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Settings;

internal class WonderkidGeneratorSettingsViewModel : ViewModel, IFmrteSettingsView
{
    private ObservableCollection<WonderkidProbabilityViewModel> keyAttributes;
    private ObservableCollection<WonderkidProbabilityViewModel> additionalAttributes;
    private ObservableCollection<WonderkidProbabilityViewModel> regularAttributes;
    private bool keyAttributesHaveErros;
    private bool additionalAttributesHaveErros;
    private bool regularAttributesHaveErros;
    private int keyAttributesTotalProbability;
    private int additionalAttributesTotalProbability;
    private int regularAttributesTotalProbability;

    public WonderkidGeneratorSettingsViewModel() : base(false)
    {
    }

    /// <summary>
    /// The collections are replaced with new instances on each LoadView rather than refilled in
    /// place, so bindings see a property change, not item changes.
    /// </summary>
    public ObservableCollection<WonderkidProbabilityViewModel> KeyAttributes
    {
        get => keyAttributes;
        set => this.RaiseAndSetIfChanged(ref keyAttributes, value);
    }

    public ObservableCollection<WonderkidProbabilityViewModel> AdditionalAttributes
    {
        get => additionalAttributes;
        set => this.RaiseAndSetIfChanged(ref additionalAttributes, value);
    }

    public ObservableCollection<WonderkidProbabilityViewModel> RegularAttributes
    {
        get => regularAttributes;
        set => this.RaiseAndSetIfChanged(ref regularAttributes, value);
    }

    /// <summary>
    /// Each call builds new row objects from the stored settings, discarding any unsaved edits held
    /// by the previous rows.
    /// </summary>
    public void LoadView()
    {
        var settings = WonderkidGeneratorSettings.GetInstance();

        KeyAttributes = new ObservableCollection<WonderkidProbabilityViewModel>(
            WonderkidProbabilityViewModel.MapToViewModel(settings.KeyAttributesProbabilities));
        AdditionalAttributes = new ObservableCollection<WonderkidProbabilityViewModel>(
            WonderkidProbabilityViewModel.MapToViewModel(settings.AdditionalAttributesProbabilities));
        RegularAttributes = new ObservableCollection<WonderkidProbabilityViewModel>(
            WonderkidProbabilityViewModel.MapToViewModel(settings.RegularAttributesProbabilities));

        // Subscribing has to follow the three assignments because it walks the current
        // collections. Only changes to row properties are watched, so adding or removing rows does
        // not rerun validation.
        RegisterToPropertyChangeEventToValidateTotals();
        // Validating here sets the totals and error flags for the loaded data before the user
        // edits anything.
        ValidateTotals();
    }

    /// <summary>
    /// True when the group's total differs from 100. These flags are only written by
    /// ValidateTotals.
    /// </summary>
    public bool KeyAttributesHaveErros
    {
        get => keyAttributesHaveErros;
        set => this.RaiseAndSetIfChanged(ref keyAttributesHaveErros, value);
    }

    public bool AdditionalAttributesHaveErros
    {
        get => additionalAttributesHaveErros;
        set => this.RaiseAndSetIfChanged(ref additionalAttributesHaveErros, value);
    }

    public bool RegularAttributesHaveErros
    {
        get => regularAttributesHaveErros;
        set => this.RaiseAndSetIfChanged(ref regularAttributesHaveErros, value);
    }

    public int KeyAttributesTotalProbability
    {
        get => keyAttributesTotalProbability;
        set => this.RaiseAndSetIfChanged(ref keyAttributesTotalProbability, value);
    }

    public int AdditionalAttributesTotalProbability
    {
        get => additionalAttributesTotalProbability;
        set => this.RaiseAndSetIfChanged(ref additionalAttributesTotalProbability, value);
    }

    public int RegularAttributesTotalProbability
    {
        get => regularAttributesTotalProbability;
        set => this.RaiseAndSetIfChanged(ref regularAttributesTotalProbability, value);
    }

    /// <summary>
    /// Returns an empty string on success and throws FmrteException on failure, so callers get no
    /// error text through the return value.
    /// </summary>
    public string SaveViewChanges()
    {
        // Totals are recomputed here so the decision uses the current row values, not flags left
        // from an earlier check.
        ValidateTotals();

        // All or nothing: if any one group is flagged, none of the three groups is written and
        // nothing is saved.
        if (!KeyAttributesHaveErros && !AdditionalAttributesHaveErros && !RegularAttributesHaveErros)
        {
            var settings = WonderkidGeneratorSettings.GetInstance();

            settings.KeyAttributesProbabilities =
                WonderkidProbabilityViewModel.MapFromViewModel(KeyAttributes);

            settings.AdditionalAttributesProbabilities =
                WonderkidProbabilityViewModel.MapFromViewModel(AdditionalAttributes);

            settings.RegularAttributesProbabilities =
                WonderkidProbabilityViewModel.MapFromViewModel(RegularAttributes);

            // The three lists replace the stored ones before Save is called, so the stored
            // settings change even if Save then fails.
            settings.Save();
        }
        else
        {
            throw new FmrteException(
                SettingsTranslator.GetText("Probabilities/GenericValidationError",
                    "The probabilities settings are invalid, please fix them", true));
        }

        return string.Empty;
    }

    private void RegisterToPropertyChangeEventToValidateTotals()
    {
        foreach(var item in KeyAttributes)
        {
            item.PropertyChanged += Item_PropertyChanged;
        }
        foreach (var item in AdditionalAttributes)
        {
            item.PropertyChanged += Item_PropertyChanged;
        }
        foreach (var item in RegularAttributes)
        {
            item.PropertyChanged += Item_PropertyChanged;
        }
    }

    /// <summary>
    /// Every property change triggers a recompute, including MinimumValue and MaximumValue, even
    /// though those do not affect the sums.
    /// </summary>
    private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        ValidateTotals();
    }

    /// <summary>
    /// An empty group sums to 0 and is therefore flagged.
    /// </summary>
    private void ValidateTotals()
    {
        // The sbyte probabilities widen to int for Sum, and the int total is kept and checked.
        // Example: 40, 35 and 25 sum to 100, so no error; 40, 35 and 20 give 95 and flag the
        // group.
        KeyAttributesTotalProbability = KeyAttributes.Sum(x => x.Probability);
        KeyAttributesHaveErros = KeyAttributesTotalProbability != 100;

        AdditionalAttributesTotalProbability = AdditionalAttributes.Sum(x => x.Probability);
        AdditionalAttributesHaveErros = AdditionalAttributesTotalProbability != 100;

        RegularAttributesTotalProbability = RegularAttributes.Sum(x => x.Probability);
        RegularAttributesHaveErros = RegularAttributesTotalProbability != 100;
    }
}

/// <summary>
/// Holds one row: a probability weight plus a minimum and maximum value, each stored as an sbyte.
/// </summary>
public class WonderkidProbabilityViewModel : ViewModel
{
    public WonderkidProbabilityViewModel(sbyte probability, sbyte minimumValue, sbyte maximumValue) : base(false)
    {
        Probability = probability;
        MinimumValue = minimumValue;
        MaximumValue = maximumValue;
    }

    private sbyte probability;
    private sbyte minimumValue;
    private sbyte maximumValue;

    public sbyte Probability
    {
        get => probability;
        set => this.RaiseAndSetIfChanged(ref probability, value);
    }

    public sbyte MinimumValue
    {
        get => minimumValue;
        set => this.RaiseAndSetIfChanged(ref minimumValue, value);
    }

    public sbyte MaximumValue
    {
        get => maximumValue;
        set => this.RaiseAndSetIfChanged(ref maximumValue, value);
    }

    /// <summary>
    /// Select is lazy, so a new row object is created each time the result is enumerated. Callers
    /// here copy it once into an ObservableCollection.
    /// </summary>
    internal static IEnumerable<WonderkidProbabilityViewModel> MapToViewModel(IEnumerable<Norvatec.Framework.Scout.Attributes.WonderkidProbability> settings)
    {
        return settings.Select(x => new WonderkidProbabilityViewModel(x.Probability, x.MinimumValue, x.MaximumValue));
    }

    /// <summary>
    /// ToList runs at once and builds new settings objects, so later edits to the rows do not reach
    /// the returned list.
    /// </summary>
    internal static List<Norvatec.Framework.Scout.Attributes.WonderkidProbability> MapFromViewModel(IEnumerable<WonderkidProbabilityViewModel> viewModels)
    {
        return viewModels.Select(x => new Norvatec.Framework.Scout.Attributes.WonderkidProbability()
        {
            Probability = x.Probability,
            MinimumValue = x.MinimumValue,
            MaximumValue = x.MaximumValue,
        }).ToList();
    }
}
