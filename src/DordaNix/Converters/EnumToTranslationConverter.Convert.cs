using System;
using System.Globalization;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Localization;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums;
using Norvatec.Mvvm.ViewModels.Presets;

namespace DordaNix.Converters
{
    public partial class EnumToTranslationConverter
    {
        /// <summary>
        /// The enums with their own keys go to their lookups. Any other enum value is looked up as
        /// "&lt;enum type&gt;/&lt;value name&gt;" and shows its name when there is no text; other
        /// values pass unchanged.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case AffiliationType affiliationType:
                    return GetTranslationForAffiliationType(affiliationType);
                case MoneyLoanedFrom moneyLoanedFrom:
                    return GetTranslationForClubDebt(moneyLoanedFrom);
                case CountryDevelopment countryDevelopment:
                    return GetTranslationForCountryDevelopment(countryDevelopment);
                case TransferStatusType transferStatusType:
                    return GetTranslationForTransferStatusType(transferStatusType);
                case PresetActionType presetActionType:
                    return GetTranslationForPresetActionType(presetActionType);
                case Enum other:
                    return Translator.Instance[$"{other.GetType().Name}/{other}"] ?? other.ToString();
                default:
                    return value;
            }
        }
    }
}
