/*
 * Holds one process-wide game entity: SetGame stores it, and GetGame returns it or, when none is
 * set, throws GameException unless validate is false, in which case it returns null.
 */
using Norvatec.Framework.IO;

static class GameSession
{
    private static IGameEntity _adapter;
    internal static IGameEntity GetGame(bool validate = true)
    {
        if (!ValidateAdapterLoaded(validate))
            return null;

        return _adapter;
    }

    private static bool ValidateAdapterLoaded(bool validate)
    {
        if (_adapter == null)
        {
            if (validate)
                throw new GameException("Game was not loaded");
            return false;
        }
        return true;
    }

    internal static void SetGame(IGameEntity adapter)
    {
        _adapter = adapter;
    }
}
