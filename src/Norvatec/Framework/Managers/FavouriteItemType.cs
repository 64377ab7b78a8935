/*
 * Kinds of entity that can be marked as favourite.
 */
namespace Norvatec.Framework.Managers;

public enum FavouriteItemType
{
    Player,
    Staff,
    Club,
    Nation,
    Competition,
    Stadium,
    Official
}
