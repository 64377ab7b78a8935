namespace Norvatec.Mvvm.ViewModels.Competitions.PrizeMoney;

internal partial class CupRoundPrizeMoneyViewModel
{
    /// <summary>
    /// The interface text at the path, as LanguageText gives it.
    /// </summary>
    private static string _(string xpath) => LanguageText.GetText(xpath);
}
