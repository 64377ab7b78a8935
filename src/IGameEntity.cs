/// <summary>
/// The loaded game as the game objects, loaders and view models see it.
/// </summary>
internal interface IGameEntity
{
}
