internal partial class GameContext
{
    /// <summary>The game's current date, under the name the team lists use.</summary>
    public DateTime CurrentInGameDate => InGameDate;
}
