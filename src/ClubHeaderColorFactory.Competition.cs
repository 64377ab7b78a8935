using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels;

partial class ClubHeaderColorFactory {
    /// <summary>
    /// A competition's header takes the competition's own colours; its outline is its text colour.
    /// </summary>
    public static FmrteHeaderColorViewModel CreateHeaderColor(League competition) {
        if(competition == null) return null;

        return new FmrteHeaderColorViewModel {
            Background = competition.BackgroudColor.ToHexString(),
            Foreground = competition.ForegroundColor.ToHexString(),
            Outline = competition.ForegroundColor.ToHexString()
        };
    }
}
