/*
 * Combines the preferred-formations editor and the tendencies list for one staff member. Both are
 * built from the same Staff in the constructor. LoadView and SaveViewChanges are forwarded to each
 * of them in turn, formations first.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.StaffMembers;

internal class TendenciesAndPreferredFormationsViewModel : ViewModel, IGenericView, ISavableView
{
    private PreferredFormationsViewModel preferredFormationsViewModel;
    private TendenciesListViewModel tendenciesListViewModel;

    public TendenciesAndPreferredFormationsViewModel(Staff staff) : base(false)
    {
        PreferredFormations = new PreferredFormationsViewModel(staff);
        Tendencies = new TendenciesListViewModel(staff);
    }

    public PreferredFormationsViewModel PreferredFormations
    {
        get => preferredFormationsViewModel;
        set => RaiseAndSetIfChanged(ref preferredFormationsViewModel, value);
    }

    public TendenciesListViewModel Tendencies
    {
        get => tendenciesListViewModel;
        set => RaiseAndSetIfChanged(ref tendenciesListViewModel, value);
    }

    public void LoadView()
    {
        PreferredFormations.LoadView();
        Tendencies.LoadView();
    }

    public string SaveViewChanges()
    {
        PreferredFormations.SaveViewChanges();
        // The result of the formations save is discarded; that save always returns an empty
        // string. Only the tendencies' string reaches the caller.
        return Tendencies.SaveViewChanges();
    }
}
