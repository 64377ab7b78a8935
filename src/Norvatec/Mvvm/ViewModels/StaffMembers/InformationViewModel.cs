/*
 * Edits one staff member through a set of section view models. LoadView copies the member's
 * identity, attribute groups, ability and reputation into the sections. The user changes them
 * directly or through presets, and SaveViewChanges copies them back to the same member. The member
 * is fixed at construction and shared by all sections, commands and the freeze logic. Freeze state
 * comes from the FreezeManager singleton and is mirrored in ShowFreeze, which drives which freeze
 * command the view offers. Import and export go through file dialogs that hand their result to
 * callbacks, and an import reloads every section afterwards.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.StaffMembers.Attributes;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.StaffMembers
{
    internal partial class InformationViewModel : ViewModel, IGenericView, ISavableView
    {
        /// <summary>
        /// The member every section reads from and writes to. LoadView tolerates null through ?.,
        /// but SaveViewChanges, import and export dereference it directly.
        /// </summary>
        private readonly Staff currentStaff;
        private PersonalInformationViewModel personalInformationViewModel;
        private AbilityViewModel abilityViewModel;
        private ReputationViewModel reputationViewModel;
        private RolesAttributesViewModel rolesAttributesViewModel;
        private CoachingAttributesViewModel coachingAttributesViewModel;
        private ChairmanAttributesViewModel chairmanAttributesViewModel;
        private MentalAttributesViewModel mentalAttributesViewModel;
        private NonTacticalAttributesViewModel nonTacticalAttributesViewModel;
        private PersonalityAttributesViewModel personalityAttributesViewModel;
        private ScoutingAttributesViewModel scoutingAttributesViewModel;
        private TacticalAttributesViewModel tacticalAttributesViewModel;
        /// <summary>
        /// True while the member is not frozen, so Freeze is the action to offer. IsFrozen is its
        /// negation.
        /// </summary>
        private bool showFreeze;

        public InformationViewModel(Staff staff)
        {
            currentStaff = staff;
            // Personal information is built from the member's Context rather than the member
            // itself, and the ?. lets a null staff get this far. The attribute sections below
            // start empty and are filled only when LoadView runs.
            PersonalInformation = new PersonalInformationViewModel(staff?.Context);
            Ability = new AbilityViewModel(currentStaff);
            Reputation = new ReputationViewModel(currentStaff);
            RolesAttributes = new RolesAttributesViewModel();
            CoachingAttributes = new CoachingAttributesViewModel();
            ChairmanAttributes = new ChairmanAttributesViewModel();
            MentalAttributes = new MentalAttributesViewModel();
            NonTacticalAttributes = new NonTacticalAttributesViewModel();
            PersonalityAttributes = new PersonalityAttributesViewModel();
            ScoutingAttributes = new ScoutingAttributesViewModel();
            TacticalAttributes = new TacticalAttributesViewModel();
            ImportCommand = new RelayCommand(ImportStaff, true);
            ExportCommand = new RelayCommand(ExportStaff, true);
            // Reads the Id held by the personal information section, as last loaded or edited, and
            // passes its text to the session's SetText.
            CopyUidCommand = new RelayCommand(() => SessionHolder.Session.SetText(PersonalInformation.Id.ToString()), true);
            // The command parameter is unboxed to PresetsEnum, so a parameter of another type
            // throws InvalidCastException and a null one throws NullReferenceException.
            PresetCommand = new RelayCommand((object preset) => ApplyPresetCommand((PresetsEnum)preset), true);
            FreezeCommand = new RelayCommand(FreezeStaff, true);
            UnfreezeCommand = new RelayCommand(UnfreezeStaff, true);
            // The group's toggle freezes a member that is not frozen and unfreezes a frozen one.
            FreezeToggleCommand = new RelayCommand(() => { if (ShowFreeze) FreezeStaff(null); else UnfreezeStaff(); }, true);
        }

        public ICommand PresetCommand { get; protected set; }
        public ICommand ImportCommand { get; protected set; }
        public ICommand ExportCommand { get; protected set; }
        public ICommand CopyUidCommand { get; protected set; }
        public ICommand FreezeCommand { get; protected set; }
        public ICommand UnfreezeCommand { get; protected set; }
        public ICommand FreezeToggleCommand { get; protected set; }

        public PersonalInformationViewModel PersonalInformation
        {
            get => personalInformationViewModel;
            set => RaiseAndSetIfChanged(ref personalInformationViewModel, value);
        }

        public AbilityViewModel Ability
        {
            get => abilityViewModel;
            set => RaiseAndSetIfChanged(ref abilityViewModel, value);
        }

        public ReputationViewModel Reputation
        {
            get => reputationViewModel;
            set => RaiseAndSetIfChanged(ref reputationViewModel, value);
        }

        public RolesAttributesViewModel RolesAttributes
        {
            get => rolesAttributesViewModel;
            set => RaiseAndSetIfChanged(ref rolesAttributesViewModel, value);
        }

        public CoachingAttributesViewModel CoachingAttributes
        {
            get => coachingAttributesViewModel;
            set => RaiseAndSetIfChanged(ref coachingAttributesViewModel, value);
        }

        public ChairmanAttributesViewModel ChairmanAttributes
        {
            get => chairmanAttributesViewModel;
            set => RaiseAndSetIfChanged(ref chairmanAttributesViewModel, value);
        }

        public MentalAttributesViewModel MentalAttributes
        {
            get => mentalAttributesViewModel;
            set => RaiseAndSetIfChanged(ref mentalAttributesViewModel, value);
        }

        public NonTacticalAttributesViewModel NonTacticalAttributes
        {
            get => nonTacticalAttributesViewModel;
            set => RaiseAndSetIfChanged(ref nonTacticalAttributesViewModel, value);
        }

        public PersonalityAttributesViewModel PersonalityAttributes
        {
            get => personalityAttributesViewModel;
            set => RaiseAndSetIfChanged(ref personalityAttributesViewModel, value);
        }

        public ScoutingAttributesViewModel ScoutingAttributes
        {
            get => scoutingAttributesViewModel;
            set => RaiseAndSetIfChanged(ref scoutingAttributesViewModel, value);
        }

        public TacticalAttributesViewModel TacticalAttributes
        {
            get => tacticalAttributesViewModel;
            set => RaiseAndSetIfChanged(ref tacticalAttributesViewModel, value);
        }

        public bool ShowFreeze
        {
            get => showFreeze;
            // IsFrozen is computed from this flag, so its change notification is raised here by
            // hand. It is raised on every set, even when the value did not change.
            set { RaiseAndSetIfChanged(ref showFreeze, value); RaisePropertyChanged(nameof(IsFrozen)); }
        }

        public bool IsFrozen => !ShowFreeze;

        /// <summary>
        /// Fills every section from the staff member, in the order SaveViewChanges writes them
        /// back, and offers Freeze only while the member is not frozen.
        /// </summary>
        public void LoadView()
        {
            IdentitySelectors.CopyToViewModel(PersonalInformation, currentStaff);

            RolesAttributesMapper.CopyToViewModel(RolesAttributes, currentStaff?.RolesAttributes);
            CoachingAttributesExtensions.CopyToViewModel(CoachingAttributes, currentStaff?.CoachingAttributes);
            ChairmanAttributeExtensions.CopyChairmanAttributes(ChairmanAttributes, currentStaff?.ChairmanAttributes);
            // One mental section is filled from two sources, the staff mental attributes and the
            // medical attributes. SaveViewChanges writes it back to both.
            MentalAttributesExtensions.CopyToViewModel(MentalAttributes, currentStaff?.StaffMentalAttributes, currentStaff?.MedicalAttributes);
            NonTacticalAttributesMapper.CopyToViewModel(NonTacticalAttributes, currentStaff?.NonTacticalAttributes);
            PersonalityAttributesMapper.CopyToViewModel(PersonalityAttributes, currentStaff?.PersonalityAttributes);
            ScoutingAttributesMapper.CopyToViewModel(ScoutingAttributes, currentStaff?.ScoutingAttributes);
            TacticalAttributesExtensions.CopyToViewModel(TacticalAttributes, currentStaff?.TacticalAttributes);

            // Ability and Reputation were given the member at construction and load themselves,
            // after the mapped sections.
            Ability.LoadView();
            Reputation.LoadView();

            // Asks the singleton for the current state, so the view reflects a freeze set
            // elsewhere as well as one set here.
            ShowFreeze = !FreezeManager.GetInstance().IsFrozen(currentStaff);
        }

        /// <summary>
        /// Writes every section back into the member in the order LoadView reads them, with any
        /// freeze lifted for the duration. RemoveEntityFreeze reports whether a freeze existed, and
        /// only in that case is the member frozen again at the end. Always returns an empty string.
        /// </summary>
        public string SaveViewChanges()
        {
            var freezeManager = FreezeManager.GetInstance();
            bool wasFrozen = freezeManager.RemoveEntityFreeze(currentStaff, true);

            IdentitySelectors.CopyFromViewModel(currentStaff, PersonalInformation);

            RolesAttributesMapper.CopyFromViewModel(currentStaff.RolesAttributes, RolesAttributes);
            CoachingAttributesExtensions.CopyFromViewModel(currentStaff.CoachingAttributes, CoachingAttributes);
            ChairmanAttributeExtensions.CopyChairmanAttributes(currentStaff.ChairmanAttributes, ChairmanAttributes);
            MentalAttributesExtensions.CopyFromViewModel(currentStaff.StaffMentalAttributes, MentalAttributes);
            // The same mental section is copied into both the staff mental and the medical
            // attributes, matching the two sources LoadView combines.
            MentalAttributesExtensions.CopyFromViewModel(currentStaff.MedicalAttributes, MentalAttributes);
            NonTacticalAttributesMapper.CopyFromViewModel(currentStaff.NonTacticalAttributes, NonTacticalAttributes);
            PersonalityAttributesMapper.CopyFromViewModel(currentStaff.PersonalityAttributes, PersonalityAttributes);
            ScoutingAttributesMapper.CopyFromViewModel(currentStaff.ScoutingAttributes, ScoutingAttributes);
            TacticalAttributesExtensions.CopyFromViewModel(currentStaff.TacticalAttributes, TacticalAttributes);

            Ability.SaveViewChanges();
            Reputation.SaveViewChanges();

            // A member that was not frozen before saving stays unfrozen. ShowFreeze is not changed
            // here because the freeze state ends as it began.
            if (wasFrozen)
            {
                freezeManager.FreezeEntity(currentStaff);
            }

            return string.Empty;
        }

        /// <summary>
        /// Freezes through FreezeStaff, while SaveViewChanges refreezes through FreezeEntity.
        /// Afterwards the view offers Unfreeze.
        /// </summary>
        private void FreezeStaff(object obj)
        {
            FreezeManager.GetInstance().FreezeStaff(currentStaff);
            ShowFreeze = false;
        }

        /// <summary>
        /// Lifts the freeze and flips ShowFreeze so the view offers Freeze again. The flag is set
        /// directly, without rereading the manager.
        /// </summary>
        private void UnfreezeStaff()
        {
            FreezeManager.GetInstance().RemoveStaffFreeze(currentStaff, false);
            ShowFreeze = true;
        }

        /// <summary>
        /// Increment and Decrement step the current values. Every other preset replaces them with
        /// fixed values in ApplyGenericPreset.
        /// </summary>
        private void ApplyPresetCommand(PresetsEnum preset)
        {
            switch (preset)
            {
                case PresetsEnum.Increment:
                    ApplyIncrementPreset(preset);
                    break;
                case PresetsEnum.Decrement:
                    ApplyDecrementPreset(preset);
                    break;
                default:
                    ApplyGenericPreset(preset);
                    break;
            }
        }

        /// <summary>
        /// Raises every section by one step through its own command; the change reaches the game
        /// only on save.
        /// </summary>
        private void ApplyIncrementPreset(PresetsEnum preset)
        {
            RolesAttributes.IncreaseAttributesCommand.Execute(null);
            PersonalityAttributes.IncreaseAttributesCommand.Execute(null);
            CoachingAttributes.IncreaseAttributesCommand.Execute(null);
            ChairmanAttributes.IncreaseAttributesCommand.Execute(null);
            MentalAttributes.IncreaseAttributesCommand.Execute(null);
            TacticalAttributes.IncreaseAttributesCommand.Execute(null);
            NonTacticalAttributes.IncreaseAttributesCommand.Execute(null);
            ScoutingAttributes.IncreaseAttributesCommand.Execute(null);
            Ability.IncreaseAttributesCommand.Execute(null);
            Reputation.IncreaseAttributesCommand.Execute(null);
        }

        /// <summary>
        /// Mirrors the increment preset, lowering each section one step through its own command, in
        /// the same section order.
        /// </summary>
        private void ApplyDecrementPreset(PresetsEnum preset)
        {
            RolesAttributes.DecreaseAttributesCommand.Execute(null);
            PersonalityAttributes.DecreaseAttributesCommand.Execute(null);
            CoachingAttributes.DecreaseAttributesCommand.Execute(null);
            ChairmanAttributes.DecreaseAttributesCommand.Execute(null);
            MentalAttributes.DecreaseAttributesCommand.Execute(null);
            TacticalAttributes.DecreaseAttributesCommand.Execute(null);
            NonTacticalAttributes.DecreaseAttributesCommand.Execute(null);
            ScoutingAttributes.DecreaseAttributesCommand.Execute(null);
            Ability.DecreaseAttributesCommand.Execute(null);
            Reputation.DecreaseAttributesCommand.Execute(null);
        }

        private void ApplyGenericPreset(PresetsEnum preset)
        {
            // These values stay zero, and the sub-role value stays null, for a preset not listed
            // below. Such a preset therefore sets every attribute, PA and CA to 0 and leaves
            // Reputation untouched.
            short modifier = 0;
            short currentAbility = 0;
            sbyte ratingValue = 0;
            short? subRoleValue = null;

            switch (preset)
            {
                // Only Legend and WorldClass set a reputation value. For the other presets
                // subRoleValue stays null and Reputation keeps its current values.
                case PresetsEnum.Legend:
                    ratingValue = 20;
                    subRoleValue = 10000;
                    currentAbility = 200;
                    modifier = 200;
                    break;
                case PresetsEnum.WorldClass:
                    ratingValue = 16;
                    subRoleValue = 8000;
                    currentAbility = 160;
                    modifier = 190;
                    break;
                case PresetsEnum.International:
                    ratingValue = 14;
                    currentAbility = 140;
                    modifier = 170;
                    break;
                case PresetsEnum.Pro:
                    ratingValue = 12;
                    currentAbility = 120;
                    modifier = 150;
                    break;
                case PresetsEnum.Average:
                    ratingValue = 10;
                    currentAbility = 100;
                    modifier = 130;
                    break;
                case PresetsEnum.Poor:
                    ratingValue = 5;
                    currentAbility = 50;
                    modifier = 100;
                    break;
                case PresetsEnum.VeryPoor:
                    ratingValue = 1;
                    currentAbility = 10;
                    modifier = 50;
                    break;
            }

            // With an attributes multiplier of 1 the rating is scaled by 5, so Legend's 20 becomes
            // 100 and VeryPoor's 1 becomes 5. The largest result, 100, still fits in an sbyte.
            if (AppPaths.Current.AttributesMultiplier == 1) ratingValue *= 5;

            RolesAttributes.SetAllAttributesToValue(ratingValue);
            PersonalityAttributes.SetAllAttributesToValue(ratingValue);
            CoachingAttributes.SetAllAttributesToValue(ratingValue);
            ChairmanAttributes.SetAllAttributesToValue(ratingValue);
            MentalAttributes.SetAllAttributesToValue(ratingValue);
            TacticalAttributes.SetAllAttributesToValue(ratingValue);
            NonTacticalAttributes.SetAllAttributesToValue(ratingValue);
            ScoutingAttributes.SetAllAttributesToValue(ratingValue);
            // PA takes the modifier and CA the current ability, so Legend gives PA 200 and CA 200,
            // while Average gives PA 130 and CA 100.
            Ability.PA = modifier;
            Ability.CA = currentAbility;

            if (subRoleValue == null) return;

            // The null check above guarantees a value here: 10000 for Legend or 8000 for
            // WorldClass, applied to every reputation field.
            Reputation.SetAllAttributesToValue((short)subRoleValue);
        }

        private void ImportStaff()
        {
            // The dialog offers pxml and fmp files and passes the chosen paths to the callback,
            // which runs the load and the reload.
            CacheHolder.Cache.ShowOpenFileDialog(string.Empty, string.Empty, "pxml;fmp", (string[] files) =>
            {
                // Check if user cancelled the dialog
                if (files == null || !files.Any()) return;

                // Only the first chosen file is used. A path that does not end in .pxml loads
                // nothing, yet the sections are still reloaded from the member.
                var singleFile = files.FirstOrDefault();
                // EndsWith with a single string argument is case-sensitive, so a path ending in
                // .PXML takes the no-load branch.
                if (singleFile.EndsWith(".pxml"))
                {
                    currentStaff.LoadFromXml(singleFile, out var ex);
                    // A failed load is logged rather than thrown, and the view is reloaded either
                    // way, showing whatever the member holds afterwards.
                    if (ex != null) FrameworkLog.GeneralLogger.Error(ex, "Error importing staff");
                }

                LoadView();
            }, null);
        }

        private void ExportStaff()
        {
            // The suggested name joins the member's ID and displayed name with a spaced dash.
            var defaultFilename = $"{currentStaff.ID} - {currentStaff.DisplayedName}";
            CacheHolder.Cache.ShowSaveFileDialog(string.Empty, defaultFilename, "pxml", "pxml", (string filePath) =>
            {
                // Check if user cancelled the dialog
                if (string.IsNullOrWhiteSpace(filePath)) return;

                // Errors come back through the out parameter and are only logged here. The file
                // path is used exactly as the dialog returned it.
                currentStaff.SaveToXml(filePath, out var ex);
                if (ex != null) FrameworkLog.GeneralLogger.Error(ex, "Error exporting staff");
            }, null);
        }
    }
}
