/*
 * Internal contract with one callback for custom favourites updates.
 */
namespace Norvatec.Framework.Managers;

interface IFavoriteItemUpdated
{
    void CustomFavoritesUpdated();
}
