/// <summary>
/// The swap itself: each player takes the other's place in the squads he leaves, then the two
/// hand each other their contracts.
/// </summary>
internal partial class ContractTransfer
{
    /// <summary>
    /// True when the contracts changed hands. The squads are updated first, from the clubs each
    /// player still holds a contract with; a swap within one squad leaves it as it was.
    /// </summary>
    internal bool Apply()
    {
        if (_lastPlayer == null || _currentPlayer == null || _lastPlayer == _currentPlayer)
        {
            return false;
        }

        UpdateUserClubIfNeeded(_lastPlayer, _currentPlayer);
        UpdateUserClubIfNeeded(_currentPlayer, _lastPlayer);

        return _lastPlayer.MergeContractsFrom(_currentPlayer);
    }
}
