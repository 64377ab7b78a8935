/// <summary>The loaded game as the newer game context, under the name the unhappiness list uses.</summary>
internal static class GameContextManager
{
    internal static GameContext GetCurrent(bool validate) => GameSession.GetGame(validate) as GameContext;
}
