/*
 * Holds one position role with its general position and the duties that go with it. The localized
 * role name is looked up on first read and then cached, and ToString summarizes the highest-rated
 * duty.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Enums;
using ReactiveUI;

namespace Norvatec.Mvvm.ViewModels.Players;

internal class RoleAndDutyViewModel : ViewModel
{
    private ObservableCollection<DutyViewModel> duties;
    private string name;

    public RoleAndDutyViewModel(PositionRole role, PlayerGeneralPosition generalPosition, IEnumerable<DutyViewModel> duties) : base(false)
    {
        Role = role;
        Position = generalPosition;
        // The constructor copies the incoming duties into a new collection, so later changes to
        // the source sequence do not show here.
        Duties = new ObservableCollection<DutyViewModel>(duties);
    }

    public string? Name
    {
        get
        {
            if (string.IsNullOrEmpty(name))
            {
                var roleString = Role.ToString();
                // The role's enum name builds the lookup key and is also passed as the second
                // argument. A non-empty result is cached, so later reads skip the lookup.
                name = LocalizationHelper.GetString("Roles/" + roleString, roleString, true);
            }

            return name;
        }
    }

    public PositionRole Role { get; }

    public PlayerGeneralPosition Position { get; }

    public ObservableCollection<DutyViewModel> Duties
    {
        get => duties;
        set => this.RaiseAndSetIfChanged(ref duties, value);
    }

    public override string ToString()
    {
        // Duties are sorted by Rate in descending order and the first is taken. Ties keep their
        // original order because OrderByDescending is stable.
        var bestGeneralPosition = Duties.OrderByDescending(x => x.Rate).FirstOrDefault();
        return $"{Name} - {Position} ({bestGeneralPosition.Rate} %) - Best Duty: {bestGeneralPosition.Name}";
    }
}
