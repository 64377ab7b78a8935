/*
 * Builds a short label for a player position in two passes. The first switch picks a role
 * abbreviation from LocaleNameBook. The second appends a side letter for left, centre and right
 * variants. If LocaleNameBook returns the literals, DefenderLeft gives "D" then "L", which is
 * "DL". Goalkeeper, DefensiveMidfielder and Striker match no case in the second switch and get no
 * side letter.
 */
namespace Norvatec.Framework.GameObjects
{

    public static class PlayerPositionHelper
    {
        public static string GetAbbreviation(PlayerPosition playerPosition)
        {
            // Starting from the enum name means a value matched by neither switch comes back
            // unchanged; an undefined value, for example, prints as its number.
            string returnedPos = playerPosition.ToString();

            switch (playerPosition)
            {
                case PlayerPosition.Goalkeeper:
                    // Each lookup passes a locale key together with a literal abbreviation string.
                    returnedPos = LocaleNameBook.Get("Positions/Goalkeeper/@Small", "GK");
                    break;
                case PlayerPosition.DefenderLeft:
                case PlayerPosition.DefenderCentral:
                case PlayerPosition.DefenderRight:
                    returnedPos = LocaleNameBook.Get("Positions/Defender/@Small", "D");
                    break;
                case PlayerPosition.DefensiveMidfielder:
                    returnedPos = LocaleNameBook.Get("Positions/DefensiveMidfielder/@Small", "DM");
                    break;
                case PlayerPosition.WingBackLeft:
                case PlayerPosition.WingBackRight:
                    returnedPos = LocaleNameBook.Get("Positions/WingBack/@Small", "WB");
                    break;
                case PlayerPosition.MidfielderLeft:
                case PlayerPosition.MidfielderCentral:
                case PlayerPosition.MidfielderRight:
                    returnedPos = LocaleNameBook.Get("Positions/Midfielder/@Small", "M");
                    break;
                case PlayerPosition.AttackingMidfielderLeft:
                case PlayerPosition.AttackingMidfielderCentral:
                case PlayerPosition.AttackingMidfielderRight:
                    returnedPos = LocaleNameBook.Get("Positions/AttackingMidfielder/@Small", "AM");
                    break;
                case PlayerPosition.Striker:
                    returnedPos = LocaleNameBook.Get("Positions/Striker/@Small", "ST");
                    break;
            }
            // This switch runs independently of the first. WingBack has no central variant, so
            // only its left and right cases appear here.
            switch (playerPosition)
            {
                case PlayerPosition.DefenderLeft:
                case PlayerPosition.WingBackLeft:
                case PlayerPosition.MidfielderLeft:
                case PlayerPosition.AttackingMidfielderLeft:
                    returnedPos += LocaleNameBook.Get("Positions/Left/@Small", "L");
                    break;
                case PlayerPosition.DefenderCentral:
                case PlayerPosition.MidfielderCentral:
                case PlayerPosition.AttackingMidfielderCentral:
                    returnedPos += LocaleNameBook.Get("Positions/Centre/@Small", "C");
                    break;
                case PlayerPosition.DefenderRight:
                case PlayerPosition.WingBackRight:
                case PlayerPosition.MidfielderRight:
                case PlayerPosition.AttackingMidfielderRight:
                    returnedPos += LocaleNameBook.Get("Positions/Right/@Small", "R");
                    break;
            }
            // With the literals, the possible results are GK, DL, DC, DR, DM, WBL, WBR, ML, MC,
            // MR, AML, AMC, AMR and ST.
            return returnedPos;
        }
    }
}
