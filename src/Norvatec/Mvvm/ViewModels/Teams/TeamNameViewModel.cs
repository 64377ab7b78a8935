/*
 * Exposes a team's name and id for display and loads its players lazily: the first read of Players
 * builds the collection, and later reads reuse it.
 */
using Avalonia.Controls;
using Norvatec.Framework.GameObjects;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Norvatec.Mvvm.ViewModels.Teams;

public class TeamNameViewModel : ViewModel
{
    private ObservableCollection<Player> players;

    internal TeamNameViewModel(Team team) : base(false)
    {
        Team = team;
        Name = team.Name;
        Id = team.Id;
    }

    public string Name { get; }

    public int Id { get; }

    internal Team Team { get; }

    internal ObservableCollection<Player> Players
    {
        get
        {
            if (players == null)
            {
                LoadView();
            }

            return players;
        }
        set => players = value;
    }

    internal List<Player> SelectedItems { get; set; }

    internal void LoadView()
    {
        // Copies the current players, so later changes to Team.Players appear only after this runs
        // again.
        Players = new ObservableCollection<Player>(Team.Players);
    }
}
