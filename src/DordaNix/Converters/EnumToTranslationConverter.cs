/*
 * Turns game enum values into display text by building lookup keys for the shared Translator, with
 * one helper per enum type. Most helpers build the key from the enum member's name or from a fixed
 * label. The preset action helper falls back to built-in English text when the lookup finds
 * nothing. ConvertBack returns its input untouched, so bindings through this converter only work
 * one way.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Localization;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums;
using Norvatec.Mvvm.ViewModels.Presets;

namespace DordaNix.Converters
{
    public partial class EnumToTranslationConverter : IValueConverter
    {
        private string GetTranslationForAffiliationType(AffiliationType affiliationType)
        {
            // Numeric values with no named member, such as an out-of-range int cast to the enum,
            // get the generic unknown label instead of a key built from a bare number.
            if (!Enum.IsDefined(typeof(AffiliationType), affiliationType))
                return Translator.Instance["Common/Unknown"];

            var key = affiliationType.ToString();
            return Translator.Instance[$"Affiliations/Type/{key}"];
        }

        private string GetTranslationForClubDebt(MoneyLoanedFrom moneyLoanedFrom)
        {
            var key = moneyLoanedFrom.ToString();
            return Translator.Instance[$"Debt/{key}"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        private static string GetTranslationForCountryDevelopment(
            CountryDevelopment countryDevelopment)
        {
            string str = string.Empty;
            // Member names are not used directly here: FirstWorld looks up Development/Developed.
            // Renaming an enum member therefore needs no change to the translation keys.
            switch (countryDevelopment)
            {
                case CountryDevelopment.FirstWorld:
                    str = "Developed";
                    break;
                case CountryDevelopment.SecondWorld:
                    str = "Developing";
                    break;
                case CountryDevelopment.ThirdWorld:
                    str = "ThirdWorld";
                    break;
            }
            return Translator.Instance[$"Development/{str}"];
        }

        private static string GetTranslationForTransferStatusType(
            TransferStatusType transferStatusType)
        {
            string str = string.Empty;
            // Unlike the other helpers, these keys carry no path prefix; for example, TransListed
            // looks up TeamStatusTransferListed as it stands.
            switch (transferStatusType)
            {
                case TransferStatusType.Unset:
                    str = "Unset";
                    break;
                case TransferStatusType.TransListed:
                    str = "TeamStatusTransferListed";
                    break;
                case TransferStatusType.Loan:
                    str = "TeamStatusListedForLoan";
                    break;
            }
            var iTranslator = Translator.Instance;
            var obj = str;
            if (str == null)
                obj = "";
            return iTranslator[obj];
        }

        private static string GetTranslationForPresetActionType(PresetActionType presetActionType)
        {
            // The translation is tried first. The English literals below are used only when it
            // comes back null or empty, and unlisted action types yield an empty string.
            string str = Translator.Instance[$"PresetActionType/{presetActionType.ToString()}"];
            if (!string.IsNullOrEmpty(str))
                return str;

            switch (presetActionType)
            {
                case PresetActionType.Property:
                    return "Change property value";
                case PresetActionType.Custom:
                    return "Execute custom action";
                case PresetActionType.AddPlayerInjury:
                    return "Add injury";
                default:
                    return string.Empty;
            }
        }
    }
}
