/*
 * Builds one child view model per tab from a nation inside the constructor, and exposes each
 * through a property that routes assignment through RaiseAndSetIfChanged. Every tab is always
 * created except match preparation. That tab exists only when the nation's first team has players,
 * and is otherwise left null. ShowMatchPreparation is derived from whether that tab is null. The
 * setter for MatchPreparationList also raises a change for ShowMatchPreparation, so anything bound
 * to it is refreshed whenever the tab object is replaced.
 */
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Clubs;
using Norvatec.Mvvm.ViewModels.Relations;
using Norvatec.Mvvm.ViewModels.Teams;
using Norvatec.Mvvm.ViewModels.Teams.Kits;

namespace Norvatec.Mvvm.ViewModels.Nations
{
  internal class NationPageViewModel : TabbedViewModel
  {
    private InformationViewModel        informationViewModel;
    private RelationsViewModel          relationsViewModel;
    private TeamsPlayersViewModel       teamsPlayersViewModel;
    private StaffMembersViewModel       staffMembersViewModel;
    private MatchPreparationListViewModel
                                        matchPreparationListViewModel;
    private KitsAndColoursViewModel     kitsAndColoursViewModel;
    private TacticalAttributesViewModel tacticalAttributesViewModel;

    public NationPageViewModel(Nation nation)
    {
      Information = new InformationViewModel(nation);
      Relations   = new RelationsViewModel(nation);

      TeamsPlayers = new TeamsPlayersViewModel(nation.Teams);

      StaffMembers = new StaffMembersViewModel(nation);

      // When the check fails, the property stays null, and ShowMatchPreparation then reads false.
      MatchPreparationList =
        CanShowMatchPreparation(nation) ? new MatchPreparationListViewModel(nation.Teams) : null;

      KitsAndColours = new KitsAndColoursViewModel(nation);

      TacticalAttributes = new TacticalAttributesViewModel(nation);
    }

    public InformationViewModel Information
    {
      get => informationViewModel;

      set => this.RaiseAndSetIfChanged(ref informationViewModel, value);
    }

    public RelationsViewModel Relations
    {
      get => relationsViewModel;

      set => this.RaiseAndSetIfChanged(ref relationsViewModel, value);
    }

    public TeamsPlayersViewModel TeamsPlayers
    {
      get => teamsPlayersViewModel;

      set => this.RaiseAndSetIfChanged(ref teamsPlayersViewModel, value);
    }

    public StaffMembersViewModel StaffMembers
    {
      get => staffMembersViewModel;

      set => this.RaiseAndSetIfChanged(ref staffMembersViewModel, value);
    }

    public MatchPreparationListViewModel MatchPreparationList
    {
      get => matchPreparationListViewModel;

      set
      {
        this.RaiseAndSetIfChanged(ref matchPreparationListViewModel, value);
        // ShowMatchPreparation has no backing field and is computed from this property, so its
        // change must be announced here. Without this, a binding on it would keep showing the old
        // value.
        RaisePropertyChanged(nameof(ShowMatchPreparation));
      }
    }

    public KitsAndColoursViewModel KitsAndColours
    {
      get => kitsAndColoursViewModel;

      set => this.RaiseAndSetIfChanged(ref kitsAndColoursViewModel, value);
    }

    public TacticalAttributesViewModel TacticalAttributes
    {
      get => tacticalAttributesViewModel;

      set => this.RaiseAndSetIfChanged(ref tacticalAttributesViewModel, value);
    }

    /// <summary>
    /// Reads true exactly when a match preparation tab object is present.
    /// </summary>
    public bool ShowMatchPreparation => MatchPreparationList != null;

    /// <summary>
    /// Only the first team is examined. For example, teams [A with 0 players, B with 11 players]
    /// gives false, and [A with 11 players] gives true.
    /// </summary>
    private static bool CanShowMatchPreparation(Nation nation)
    {
      var team = nation?.Teams;

      // A null nation, null team list or null first team makes the lifted comparison against a
      // null count evaluate to false, rather than throwing.
      if (team?.Count > 0 && team.FirstOrDefault()?.Players.Count > 0)
      { return true; }

      return false;
    }
  }
}
