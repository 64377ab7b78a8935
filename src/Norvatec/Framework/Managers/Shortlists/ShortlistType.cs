/*
 * Shortlist content kind; Unknown is zero, so default values read as Unknown.
 */
namespace Norvatec.Framework.Managers.Shortlists
{
    public enum ShortlistType
    {
        Unknown = 0,
        Player,
        Staff
    }
}
