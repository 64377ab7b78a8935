using System.Linq;
using Norvatec.Framework.GameObjects;

/// <summary>
/// The slow path: the type objects of the people are found by their signatures among the
/// pointers of the whole memory (the link map of the address index).
/// </summary>
internal partial class GameDataLoader2
{
    /// <summary>
    /// Maps the memory's pointers, then reads the people, clubs, teams, nations, continents and
    /// gamers; holds when players, staff and clubs were found.
    /// </summary>
    public override bool TryApply(IAddressIndex addressIndex, IGameEntity entity)
    {
        if (!Bind(addressIndex, entity))
        {
            return false;
        }
        this.addressGroups = context.__naa3e8bf7aee1c6e1961c339f();
        if (!this.LoadPeople())
        {
            return false;
        }
        this.LoadTeams();
        Player sample = club.mez.FirstOrDefault(p => p.Nation != null);
        this.LoadNations(sample);
        this.LoadContinents(sample);
        this.FindGamers();
        this.FindGamersAlternative();
        return true;
    }

    /// <summary>
    /// The people's type objects begin with the offset at which their records point to them
    /// (players lrh.dau, staff lrr.dkr, player-staff lri.ddi); the clubs' type is the one of the
    /// first player's club.
    /// </summary>
    private void gpc()
    {
        dataBundle.bib.mnl = this.FindSignature<Player>((int) IdTable.lrh.dau, -(int) IdTable.lrh.dau);
        dataBundle.bib.mnm = this.FindSignature<Staff>((int) IdTable.lrr.dkr, -(int) IdTable.lrr.dkr);
        dataBundle.bib.mnn = this.FindSignature<PlayerStaff>(IdTable.lri.ddi, -IdTable.lri.ddi);
        Player player = this.LoadObjects<Player>(dataBundle.bib.mnl, -(int) IdTable.lrh.dau)
            .FirstOrDefault(p => p.HasContract && p.Contract.Club != (BaseObject) null);
        if (player != null)
        {
            dataBundle.bid.mnh = player.Contract.Club.ReadStoredValue();
        }
    }
}
