/// <summary>
/// One step of loading the game's data: it finds its objects through the address index and puts
/// them on the game, and can be undone.
/// </summary>
internal interface IGameRuleChecker
{
    bool TryApply(IAddressIndex addressIndex, IGameEntity entity);

    void Release();

    void Reset();
}
