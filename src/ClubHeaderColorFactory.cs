/*
 * Turns a club's home-kit text colours into a header colour view model of hex strings, returning
 * null when the club is null or has no such kit entry.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels;
using System.Linq;

partial class ClubHeaderColorFactory {
    public static FmrteHeaderColorViewModel CreateHeaderColor(AbstractClub club) {
        return BuildHeaderColor(club);
    }

    public static FmrteHeaderColorViewModel BuildHeaderColor(AbstractClub club) {
        if(club == null) return null;

        // LastOrDefault takes the final matching entry when several text home kits exist, and
        // yields null when none does.
        var kits = club.KitsAndColours.LastOrDefault(kit => kit.KitType == KitTypes.Text && kit.KitNumber == KitNumber.HomeKit);

        if(kits != null) {
            return new FmrteHeaderColorViewModel {
                Background = kits.Background.ToHexString(),
                Foreground = kits.Foreground.ToHexString(),
                Outline = kits.Outline.ToHexString()
            };
        }

        return null;
    }
}
