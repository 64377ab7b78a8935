internal partial class GameContext
{
    /// <summary>The game's current date, under the name the relation kind editor uses.</summary>
    public DateTime Now => CurrentDate;
}
