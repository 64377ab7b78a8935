/*
 * Provides the shared logic for settings screens that edit attribute weights per player position.
 * Six observable collections, one per attribute group, hold row view models built from the
 * settings of the selected position: setting SelectedPosition calls the subclass hook
 * SelectedPositionChanged, which looks up that position's settings and hands them to
 * LoadAttributes. Each row wraps the attribute object itself, so editing a weight in the view
 * changes the subclass's settings object directly, and nothing needs copying back before saving.
 * Subclasses supply loading, saving, the position hook and the two resets that the commands
 * invoke.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Scout.Attributes;
using Norvatec.Framework.Scout.Attributes.Base;
using Norvatec.Framework.Scout.Settings;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Settings.Ratings.Attributes;

namespace Norvatec.Mvvm.ViewModels.Settings.Ratings
{
	/// <summary>
	/// Both type parameters need a parameterless constructor; CreateAttributeViewModel relies on it
	/// for TViewModelType, creating each row with new before assigning its attribute and name.
	/// </summary>
	public abstract class BaseAttributesSettingsViewModel<TViewModelType, TAttribute> : ViewModel, IFmrteSettingsView, IGenericView, ISavableView
		where TViewModelType : WeightedAttributeViewModel<TAttribute>, new()
		where TAttribute : WeightedAttribute, new()
	{
		protected ObservableCollection<PlayerGeneralPosition> positions;
		protected ObservableCollection<TViewModelType> goalKeeperAttributes;
		protected ObservableCollection<TViewModelType> technicalAttributes;
		protected ObservableCollection<TViewModelType> mentalAttributes;
		protected ObservableCollection<TViewModelType> physicalAttributes;
		protected ObservableCollection<TViewModelType> personalityAttributes;
		protected ObservableCollection<TViewModelType> hiddenAttributes;
		protected PlayerGeneralPosition selectedPosition;

		public BaseAttributesSettingsViewModel() : base(false)
		{
			// The six group collections are created once; LoadAttributes clears and refills these
			// same instances instead of assigning new ones, so bound views follow changes through
			// collection notifications.
			GoalKeeperAttributes = new ObservableCollection<TViewModelType>();
			TechnicalAttributes = new ObservableCollection<TViewModelType>();
			MentalAttributes = new ObservableCollection<TViewModelType>();
			PhysicalAttributes = new ObservableCollection<TViewModelType>();
			PersonalityAttributes = new ObservableCollection<TViewModelType>();
			HiddenAttributes = new ObservableCollection<TViewModelType>();
			// Enum.GetValues returns one entry per declared name, so names sharing a value would
			// appear twice; Distinct keeps one per value. The list is in underlying-value order,
			// and both subclasses start on its first entry.
			Positions = new ObservableCollection<PlayerGeneralPosition>(Enum.GetValues(typeof(PlayerGeneralPosition)).Cast<PlayerGeneralPosition>().Distinct().ToList());
			// Both commands call abstract methods, so what a reset restores, and rebuilding the
			// rows afterwards, is up to the subclass.
			ResetAllToDefaultCommand = new RelayCommand(ResetAllToDefault, true);
			ResetCurrentPositionToDefaultCommand = new RelayCommand(ResetCurrentPositionToDefault, true);
		}

		public ICommand ResetAllToDefaultCommand
		{
			get;
			protected set;
		}

		public ICommand ResetCurrentPositionToDefaultCommand
		{
			get;
			protected set;
		}

		public ObservableCollection<TViewModelType> GoalKeeperAttributes
		{
			get => goalKeeperAttributes;
			// Assigning a different collection here leaves the old rows behind; the next
			// LoadAttributes call fills whichever instance this property then returns.
			set => this.RaiseAndSetIfChanged(ref goalKeeperAttributes, value);
		}

		public ObservableCollection<TViewModelType> TechnicalAttributes
		{
			get => technicalAttributes;
			set => this.RaiseAndSetIfChanged(ref technicalAttributes, value);
		}

		public ObservableCollection<TViewModelType> MentalAttributes
		{
			get => mentalAttributes;
			set => this.RaiseAndSetIfChanged(ref mentalAttributes, value);
		}

		public ObservableCollection<TViewModelType> PhysicalAttributes
		{
			get => physicalAttributes;
			set => this.RaiseAndSetIfChanged(ref physicalAttributes, value);
		}

		public ObservableCollection<TViewModelType> PersonalityAttributes
		{
			get => personalityAttributes;
			set => this.RaiseAndSetIfChanged(ref personalityAttributes, value);
		}

		public ObservableCollection<TViewModelType> HiddenAttributes
		{
			get => hiddenAttributes;
			set => this.RaiseAndSetIfChanged(ref hiddenAttributes, value);
		}

		public ObservableCollection<PlayerGeneralPosition> Positions
		{
			get => positions;
			// Positions only offers the choices; selecting one goes through SelectedPosition, and
			// replacing this list does not change the current selection.
			set => this.RaiseAndSetIfChanged(ref positions, value);
		}

		public PlayerGeneralPosition SelectedPosition
		{
			get => selectedPosition;
			set
			{
				this.RaiseAndSetIfChanged(ref selectedPosition, value);
				// The hook runs on every assignment, even when the same position is set again, so
				// any set rebuilds all rows from the current settings.
				SelectedPositionChanged();
			}
		}

		public abstract void LoadView();
		public abstract string SaveViewChanges();
		protected abstract void SelectedPositionChanged();
		protected TViewModelType CreateAttributeViewModel(string name, TAttribute attribute)
		{
			// Builds one row around the given attribute reference, not a copy, so a weight edited
			// through the row is written into the settings object the attribute belongs to. Name
			// is only display text and has no link to which attribute is wrapped.
			TViewModelType viewModel = new TViewModelType();
			viewModel.Attribute = attribute;
			viewModel.Name = name;
			return viewModel;
		}

		protected virtual void LoadAttributes(BasePlayerAttributes<TAttribute> selectedPositionSettings)
		{
			// Clearing all six groups first keeps rows of the previous position out of the new
			// lists; each Clear notifies bound views with a reset, and each Add below with one
			// insertion.
			GoalKeeperAttributes.Clear();
			TechnicalAttributes.Clear();
			MentalAttributes.Clear();
			PhysicalAttributes.Clear();
			PersonalityAttributes.Clear();
			HiddenAttributes.Clear();
			// Each group is a fixed hand-written list: the string becomes the row's Name and the
			// attribute comes from the matching property of the position's settings, so rows keep
			// this order and a new attribute only shows once a line is added here. Every group
			// object of selectedPositionSettings is read, so none may be null. The groups get 11
			// goalkeeping, 14 technical, 14 mental, 10 physical, 8 personality and 5 hidden rows,
			// 62 in all.
			GoalKeeperAttributes.Add(CreateAttributeViewModel("AerialAbility", selectedPositionSettings.GoalKeeperAttributes.AerialAbility));
			GoalKeeperAttributes.Add(CreateAttributeViewModel("CommandOfArea", selectedPositionSettings.GoalKeeperAttributes.CommandOfArea));
			GoalKeeperAttributes.Add(CreateAttributeViewModel("Communication", selectedPositionSettings.GoalKeeperAttributes.Communication));
			GoalKeeperAttributes.Add(CreateAttributeViewModel("Eccentricity", selectedPositionSettings.GoalKeeperAttributes.Eccentricity));
			GoalKeeperAttributes.Add(CreateAttributeViewModel("Handling", selectedPositionSettings.GoalKeeperAttributes.Handling));
			GoalKeeperAttributes.Add(CreateAttributeViewModel("Kicking", selectedPositionSettings.GoalKeeperAttributes.Kicking));
			GoalKeeperAttributes.Add(CreateAttributeViewModel("OneOnOnes", selectedPositionSettings.GoalKeeperAttributes.OneOnOnes));
			GoalKeeperAttributes.Add(CreateAttributeViewModel("Reflexes", selectedPositionSettings.GoalKeeperAttributes.Reflexes));
			GoalKeeperAttributes.Add(CreateAttributeViewModel("RushingOut", selectedPositionSettings.GoalKeeperAttributes.RushingOut));
			GoalKeeperAttributes.Add(CreateAttributeViewModel("TendencyToPunch", selectedPositionSettings.GoalKeeperAttributes.TendencyToPunch));
			GoalKeeperAttributes.Add(CreateAttributeViewModel("Throwing", selectedPositionSettings.GoalKeeperAttributes.Throwing));
			TechnicalAttributes.Add(CreateAttributeViewModel("Corners", selectedPositionSettings.TechnicalAttributes.Corners));
			TechnicalAttributes.Add(CreateAttributeViewModel("Crossing", selectedPositionSettings.TechnicalAttributes.Crossing));
			TechnicalAttributes.Add(CreateAttributeViewModel("Dribbling", selectedPositionSettings.TechnicalAttributes.Dribbling));
			TechnicalAttributes.Add(CreateAttributeViewModel("Finishing", selectedPositionSettings.TechnicalAttributes.Finishing));
			TechnicalAttributes.Add(CreateAttributeViewModel("FirstTouch", selectedPositionSettings.TechnicalAttributes.FirstTouch));
			TechnicalAttributes.Add(CreateAttributeViewModel("Freekicks", selectedPositionSettings.TechnicalAttributes.Freekicks));
			TechnicalAttributes.Add(CreateAttributeViewModel("Heading", selectedPositionSettings.TechnicalAttributes.Heading));
			TechnicalAttributes.Add(CreateAttributeViewModel("LongShots", selectedPositionSettings.TechnicalAttributes.LongShots));
			TechnicalAttributes.Add(CreateAttributeViewModel("Longthrows", selectedPositionSettings.TechnicalAttributes.Longthrows));
			TechnicalAttributes.Add(CreateAttributeViewModel("Marking", selectedPositionSettings.TechnicalAttributes.Marking));
			TechnicalAttributes.Add(CreateAttributeViewModel("Passing", selectedPositionSettings.TechnicalAttributes.Passing));
			TechnicalAttributes.Add(CreateAttributeViewModel("PenaltyTaking", selectedPositionSettings.TechnicalAttributes.PenaltyTaking));
			TechnicalAttributes.Add(CreateAttributeViewModel("Tackling", selectedPositionSettings.TechnicalAttributes.Tackling));
			TechnicalAttributes.Add(CreateAttributeViewModel("Technique", selectedPositionSettings.TechnicalAttributes.Technique));
			MentalAttributes.Add(CreateAttributeViewModel("Aggression", selectedPositionSettings.MentalAttributes.Aggression));
			MentalAttributes.Add(CreateAttributeViewModel("Anticipation", selectedPositionSettings.MentalAttributes.Anticipation));
			MentalAttributes.Add(CreateAttributeViewModel("Bravery", selectedPositionSettings.MentalAttributes.Bravery));
			MentalAttributes.Add(CreateAttributeViewModel("Composure", selectedPositionSettings.MentalAttributes.Composure));
			MentalAttributes.Add(CreateAttributeViewModel("Concentration", selectedPositionSettings.MentalAttributes.Concentration));
			MentalAttributes.Add(CreateAttributeViewModel("Decisions", selectedPositionSettings.MentalAttributes.Decisions));
			MentalAttributes.Add(CreateAttributeViewModel("Determination", selectedPositionSettings.MentalAttributes.Determination));
			MentalAttributes.Add(CreateAttributeViewModel("Flair", selectedPositionSettings.MentalAttributes.Flair));
			MentalAttributes.Add(CreateAttributeViewModel("Leadership", selectedPositionSettings.MentalAttributes.Leadership));
			MentalAttributes.Add(CreateAttributeViewModel("OffTheBall", selectedPositionSettings.MentalAttributes.OffTheBall));
			MentalAttributes.Add(CreateAttributeViewModel("Positioning", selectedPositionSettings.MentalAttributes.Positioning));
			MentalAttributes.Add(CreateAttributeViewModel("Teamwork", selectedPositionSettings.MentalAttributes.Teamwork));
			MentalAttributes.Add(CreateAttributeViewModel("Vision", selectedPositionSettings.MentalAttributes.Vision));
			MentalAttributes.Add(CreateAttributeViewModel("Workrate", selectedPositionSettings.MentalAttributes.Workrate));
			PhysicalAttributes.Add(CreateAttributeViewModel("Acceleration", selectedPositionSettings.PhysicalAttributes.Acceleration));
			PhysicalAttributes.Add(CreateAttributeViewModel("Agility", selectedPositionSettings.PhysicalAttributes.Agility));
			PhysicalAttributes.Add(CreateAttributeViewModel("Balance", selectedPositionSettings.PhysicalAttributes.Balance));
			PhysicalAttributes.Add(CreateAttributeViewModel("Jumping", selectedPositionSettings.PhysicalAttributes.Jumping));
			PhysicalAttributes.Add(CreateAttributeViewModel("NaturalFitness", selectedPositionSettings.PhysicalAttributes.NaturalFitness));
			PhysicalAttributes.Add(CreateAttributeViewModel("Pace", selectedPositionSettings.PhysicalAttributes.Pace));
			PhysicalAttributes.Add(CreateAttributeViewModel("Stamina", selectedPositionSettings.PhysicalAttributes.Stamina));
			PhysicalAttributes.Add(CreateAttributeViewModel("Strength", selectedPositionSettings.PhysicalAttributes.Strength));
			// Both foot ratings sit in the physical group; the RCA screen appends WeakerFoot right
			// after them once this method returns, making its physical group 11 rows.
			PhysicalAttributes.Add(CreateAttributeViewModel("LeftFoot", selectedPositionSettings.PhysicalAttributes.LeftFoot));
			PhysicalAttributes.Add(CreateAttributeViewModel("RightFoot", selectedPositionSettings.PhysicalAttributes.RightFoot));
			PersonalityAttributes.Add(CreateAttributeViewModel("Adaptability", selectedPositionSettings.PersonalityAttributes.Adaptability));
			PersonalityAttributes.Add(CreateAttributeViewModel("Ambition", selectedPositionSettings.PersonalityAttributes.Ambition));
			PersonalityAttributes.Add(CreateAttributeViewModel("Controversy", selectedPositionSettings.PersonalityAttributes.Controversy));
			PersonalityAttributes.Add(CreateAttributeViewModel("Loyalty", selectedPositionSettings.PersonalityAttributes.Loyalty));
			PersonalityAttributes.Add(CreateAttributeViewModel("Pressure", selectedPositionSettings.PersonalityAttributes.Pressure));
			PersonalityAttributes.Add(CreateAttributeViewModel("Professional", selectedPositionSettings.PersonalityAttributes.Professional));
			PersonalityAttributes.Add(CreateAttributeViewModel("Sportsmanship", selectedPositionSettings.PersonalityAttributes.Sportsmanship));
			PersonalityAttributes.Add(CreateAttributeViewModel("Temperament", selectedPositionSettings.PersonalityAttributes.Temperament));
			HiddenAttributes.Add(CreateAttributeViewModel("Consistency", selectedPositionSettings.HiddenAttributes.Consistency));
			HiddenAttributes.Add(CreateAttributeViewModel("Dirtiness", selectedPositionSettings.HiddenAttributes.Dirtiness));
			HiddenAttributes.Add(CreateAttributeViewModel("ImportantMatches", selectedPositionSettings.HiddenAttributes.ImportantMatches));
			HiddenAttributes.Add(CreateAttributeViewModel("InjuryProness", selectedPositionSettings.HiddenAttributes.InjuryProness));
			// Rows for attributes outside these lists have to be added after this method returns,
			// since the Clear calls at its start would remove anything added earlier.
			HiddenAttributes.Add(CreateAttributeViewModel("Versatility", selectedPositionSettings.HiddenAttributes.Versatility));
		}

		protected abstract void ResetCurrentPositionToDefault();

		protected abstract void ResetAllToDefault();
	}
}
