/*
 * View state for a club's tactical settings: thirteen integer sliders and four formation choices
 * (preferred, second preferred, defensive, attacking), each picked from one fixed list of
 * formation view models. The Is helpers match a formation against the indices stored in
 * tacticalAttributes, linking those stored indices to the formation objects the selections hold.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    internal partial class TacticalAttributesViewModel : ViewModel, IGenericView, ISavableView
    {
		#region Fields
		/// <summary>
		/// The club whose tactics are shown; fixed for the life of this view model.
		/// </summary>
		private readonly AbstractClub club;
		private int attacking;
		private int depth;
		private int directness;
		private int flamboyancy;
		private int flexibility;
		private int freeRoles;
		private int marking;
		private int offside;
		private int passing;
		private int sittingBack;
		private int tempo;
		private int useOfPlaymaker;
		private int width;
		/// <summary>
		/// Holds the formation indices that the Is helpers compare against; those helpers need it
		/// non-null.
		/// </summary>
		private TacticalAttributes tacticalAttributes;
		private IEnumerable<FormationViewModel> availableFormations;
		private FormationViewModel selectedPreferredFormation;
		private FormationViewModel selectedSecondPreferredFormation;
		private FormationViewModel selectedDefensiveFormation;
		private FormationViewModel selectedAttackingFormation;

		#endregion Fields

		#region Constructors

		public TacticalAttributesViewModel(AbstractClub club)
        {
			this.club = club;			
			// Indices 0 through 60 give 61 formation view models. ToList creates them once, so
			// each selection property can hold the same instance that is in the list; a lazy query
			// would build new instances on every enumeration. The field is set directly, so no
			// change notification is raised during construction.
			availableFormations = Enumerable.Range(0, 61).Select(index => new FormationViewModel(index)).ToList();
		}
		#endregion Constructors

		#region Properties
		public IEnumerable<FormationViewModel> AvailableFormations
		{
			get => availableFormations;
			private set => RaiseAndSetIfChanged(ref availableFormations, value);
		}
		public FormationViewModel SelectedPreferredFormation
		{
			get => selectedPreferredFormation;
			set => RaiseAndSetIfChanged(ref selectedPreferredFormation, value);
		}
		public FormationViewModel SelectedSecondPreferredFormation
		{
			get => selectedSecondPreferredFormation;
			set => RaiseAndSetIfChanged(ref selectedSecondPreferredFormation, value);
		}
		public FormationViewModel SelectedDefensiveFormation
		{
			get => selectedDefensiveFormation;
			set => RaiseAndSetIfChanged(ref selectedDefensiveFormation, value);
		}
		public FormationViewModel SelectedAttackingFormation
		{
			get => selectedAttackingFormation;
			set => RaiseAndSetIfChanged(ref selectedAttackingFormation, value);
		}
		/// <summary>
		/// The tactical setters take any int; no range is checked here.
		/// </summary>
		public int Attacking { get => attacking; set => RaiseAndSetIfChanged(ref attacking, value); }
		public int Depth { get => depth; set => RaiseAndSetIfChanged(ref depth, value); }
		public int Directness { get => directness; set => RaiseAndSetIfChanged(ref directness, value); }
		public int Flamboyancy { get => flamboyancy; set => RaiseAndSetIfChanged(ref flamboyancy, value); }
		public int Flexibility { get => flexibility; set => RaiseAndSetIfChanged(ref flexibility, value); }
		public int FreeRoles { get => freeRoles; set => RaiseAndSetIfChanged(ref freeRoles, value); }
		public int Marking { get => marking; set => RaiseAndSetIfChanged(ref marking, value); }
		public int Offside { get => offside; set => RaiseAndSetIfChanged(ref offside, value); }
		public int Passing { get => passing; set => RaiseAndSetIfChanged(ref passing, value); }
		public int SittingBack { get => sittingBack; set => RaiseAndSetIfChanged(ref sittingBack, value); }
		public int Tempo { get => tempo; set => RaiseAndSetIfChanged(ref tempo, value); }
		public int UseOfPlaymaker { get => useOfPlaymaker; set => RaiseAndSetIfChanged(ref useOfPlaymaker, value); }
		public int Width { get => width; set => RaiseAndSetIfChanged(ref width, value); }
		#endregion Properties

		#region Methods
		/// <summary>
		/// The four Is helpers match by Index, not by reference, so any FormationViewModel with the
		/// right Index matches; with AttackingFormation stored as 7, only a formation whose Index
		/// is 7 makes IsAttackingFormation return true.
		/// </summary>
		private bool IsAttackingFormation(FormationViewModel formation)
		{
			return formation.Index == tacticalAttributes.AttackingFormation;
		}

		private bool IsDefensiveFormation(FormationViewModel formation)
		{
			return formation.Index == tacticalAttributes.DefensiveFormation;
		}

		private bool IsPreferredFormation(FormationViewModel formation)
		{
			return formation.Index == tacticalAttributes.PreferredFormation;
		}

		private bool IsSecondPreferredFormation(FormationViewModel formation)
		{
			return formation.Index == tacticalAttributes.SecondPreferredFormation;
		}
		#endregion Methods
	}
}
