using System.Globalization;
using Avalonia;
using Avalonia.Media;
using DordaNix.Converters;
using Norvatec.Mvvm.ViewModels.Players;
using Norvatec.Mvvm.ViewModels.Presets;

namespace DordaNix.Tests
{
    public class ConverterTests
    {
        private static object Convert(Avalonia.Data.Converters.IValueConverter converter, object value, Type targetType = null)
            => converter.Convert(value, targetType ?? typeof(object), null, CultureInfo.CurrentCulture);

        [Avalonia.Headless.XUnit.AvaloniaFact]
        public void ANationWithoutAFlagShowsNoImage()
        {
            Assert.Null(Convert(new NationIdToFlagConverter(), 999999));
        }

        [Fact]
        public void AnEnumWithoutTextShowsItsOwnName()
        {
            Assert.Equal(nameof(DayOfWeek.Friday), Convert(new EnumToTranslationConverter(), DayOfWeek.Friday));
        }

        [Fact]
        public void APresetActionWithoutTextShowsTheBuiltInEnglish()
        {
            Assert.Equal("Add injury", Convert(new EnumToTranslationConverter(), PresetActionType.AddPlayerInjury));
        }

        [Fact]
        public void ADateShownIsReadBackAsTheSameDate()
        {
            var converter = new DateConverter();
            var date = new DateTime(2024, 3, 9);

            var text = Convert(converter, date);

            Assert.Equal(date, converter.ConvertBack(text, typeof(DateTime), null, CultureInfo.CurrentCulture));
        }

        [Fact]
        public void AHueShownIsReadBackAsTheSameHue()
        {
            var converter = new HueToColorConverter();

            var text = Convert(converter, 120.0, typeof(string));

            Assert.Equal(120.0, (double)converter.ConvertBack(text, typeof(double), null, CultureInfo.CurrentCulture), 3);
        }

        [Fact]
        public void AHueConverterGivesNothingForOtherValues()
        {
            Assert.Equal(AvaloniaProperty.UnsetValue, Convert(new HueToColorConverter(), "red"));
        }

        [Fact]
        public void ASwapWithAWarningHasItsOwnColour()
        {
            var converter = new SwapValidationStatusToBrushConverter();

            var warning = Convert(converter, SwapValidationStatus.ValidWithWarning);

            Assert.NotNull(warning);
            Assert.NotEqual(warning, Convert(converter, default(SwapValidationStatus)));
        }

        [Fact]
        public void ABrushIsReadBackAsItsHexColour()
        {
            var converter = new StringToBrushConverter();
            var brush = Convert(converter, "#FF112233");

            Assert.Equal("#FF112233", converter.ConvertBack(brush, typeof(string), null, CultureInfo.CurrentCulture));
        }

        [Fact]
        public void ADueUpdateCheckIsShownInAnotherColour()
        {
            var converter = new FmrteUpdateStatusConverter();

            Assert.NotEqual(Convert(converter, true), Convert(converter, false));
        }
    }
}
