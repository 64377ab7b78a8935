/*
 * Edits one Gamer through nine section view models built in the constructor. LoadView fills them
 * from the gamer with per-section helpers. SaveViewChanges writes them back in the same order,
 * lifting any freeze first and putting it back after. Commands apply tier presets or one-step
 * changes to every section, import or export the gamer as a .pxml file, freeze or unfreeze it, and
 * send its Id as text to the session. ShowFreeze is the shared state that the freeze commands flip
 * and LoadView resets.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Norvatec.Mvvm.ViewModels.Gamers.Attributes;
using Norvatec.Mvvm.Enums;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.StaffMembers;
using Norvatec.Mvvm.ViewModels.StaffMembers.Attributes;

namespace Norvatec.Mvvm.ViewModels.Gamers
{
    internal partial class InformationViewModel : ViewModel, IGenericView, ISavableView
    {
        /// <summary>
        /// Every section reads from and writes into this one gamer; it never changes after
        /// construction.
        /// </summary>
        private readonly Gamer currentGamer;

        #region Commands
        public ICommand PresetCommand { get; protected set; }
        public ICommand ImportCommand { get; protected set; }
        public ICommand ExportCommand { get; protected set; }
        public ICommand CopyUidCommand { get; protected set; }
        public ICommand FreezeCommand { get; protected set; }
        public ICommand UnfreezeCommand { get; protected set; }
        public ICommand FreezeToggleCommand { get; protected set; }
        #endregion

        #region ViewModels
        private PersonalInformationViewModel personalInformationViewModel;
        private AbilityViewModel abilityViewModel;
        private ReputationViewModel reputationViewModel;
        private RolesAttributesViewModel rolesAttributesViewModel;
        private CoachingAttributesViewModel coachingAttributesViewModel;
        private MentalAttributesViewModel mentalAttributesViewModel;
        private PersonalityAttributesViewModel personalityAttributesViewModel;
        private GamerOptionsViewModel gamerOptionsViewModel;
        /// <summary>
        /// Unlike the other attribute sections, this one is always on the 1-100 scale, so presets
        /// give it the value times five.
        /// </summary>
        private GamerAttributesViewModel gamerAttributesViewModel;
        #endregion

        /// <summary>
        /// Builds every section for the gamer; the values come in with LoadView.
        /// </summary>
        public InformationViewModel(Gamer gamer)
        {
            currentGamer = gamer;
            // Receives the gamer's Context rather than the gamer, and null when there is no gamer.
            PersonalInformation = new PersonalInformationViewModel(gamer?.Context);
            Ability = new AbilityViewModel(gamer);
            Reputation = new ReputationViewModel(gamer);
            RolesAttributes = new RolesAttributesViewModel();
            CoachingAttributes = new CoachingAttributesViewModel();
            MentalAttributes = new MentalAttributesViewModel();
            PersonalityAttributes = new PersonalityAttributesViewModel();
            GamerOptions = new GamerOptionsViewModel();
            GamerAttributes = new GamerAttributesViewModel();
            // The lambda's parameter is an object, so this calls the overload at the bottom, which
            // unboxes it to PresetsEnum. A null or non-enum parameter fails at that cast.
            PresetCommand = new RelayCommand((object preset) => ApplyPresetCommand(preset), true);
            ImportCommand = new RelayCommand(ImportStaff, true);
            ExportCommand = new RelayCommand(ExportStaff, true);
            CopyUidCommand = new RelayCommand(GenerateNewUid, true);
            FreezeCommand = new RelayCommand(FreezeStaff, true);
            UnfreezeCommand = new RelayCommand(UnfreezeStaff, true);
            // The group's toggle freezes a member that is not frozen and unfreezes a frozen one.
            FreezeToggleCommand = new RelayCommand(() => { if (ShowFreeze) FreezeStaff(null); else UnfreezeStaff(); }, true);
        }

        public PersonalInformationViewModel PersonalInformation
        {
            get { return personalInformationViewModel; }
            set { RaiseAndSetIfChanged(ref personalInformationViewModel, value); }
        }

        public AbilityViewModel Ability
        {
            get { return abilityViewModel; }
            set { RaiseAndSetIfChanged(ref abilityViewModel, value); }
        }

        public ReputationViewModel Reputation
        {
            get { return reputationViewModel; }
            set { RaiseAndSetIfChanged(ref reputationViewModel, value); }
        }

        public RolesAttributesViewModel RolesAttributes
        {
            get { return rolesAttributesViewModel; }
            set { RaiseAndSetIfChanged(ref rolesAttributesViewModel, value); }
        }

        public CoachingAttributesViewModel CoachingAttributes
        {
            get { return coachingAttributesViewModel; }
            set { RaiseAndSetIfChanged(ref coachingAttributesViewModel, value); }
        }

        public MentalAttributesViewModel MentalAttributes
        {
            get { return mentalAttributesViewModel; }
            set { RaiseAndSetIfChanged(ref mentalAttributesViewModel, value); }
        }

        public PersonalityAttributesViewModel PersonalityAttributes
        {
            get { return personalityAttributesViewModel; }
            set { RaiseAndSetIfChanged(ref personalityAttributesViewModel, value); }
        }

        public GamerOptionsViewModel GamerOptions
        {
            get { return gamerOptionsViewModel; }
            set { RaiseAndSetIfChanged(ref gamerOptionsViewModel, value); }
        }

        public GamerAttributesViewModel GamerAttributes
        {
            get { return gamerAttributesViewModel; }
            set { RaiseAndSetIfChanged(ref gamerAttributesViewModel, value); }
        }

        /// <summary>
        /// True while the gamer is not frozen, meaning Freeze is the action on offer; IsFrozen is
        /// its inverse.
        /// </summary>
        private bool showFreeze;

        public bool ShowFreeze
        {
            get { return showFreeze; }
            // IsFrozen is computed from showFreeze, so it gets its own notification each time this
            // setter runs.
            set { RaiseAndSetIfChanged(ref showFreeze, value); RaisePropertyChanged(nameof(IsFrozen)); }
        }

        public bool IsFrozen => !ShowFreeze;

        /// <summary>
        /// Fills every section from the gamer, in the order SaveViewChanges writes them back, and
        /// offers Freeze only while the gamer is not frozen.
        /// </summary>
        public void LoadView()
        {
            // Reads go through ?. so a null gamer leaves each helper with null sources instead of
            // throwing here.
            IdentitySelectors.CopyToViewModel(PersonalInformation, currentGamer);
            RolesAttributesMapper.CopyToViewModel(RolesAttributes, currentGamer?.RolesAttributes);
            CoachingAttributesExtensions.CopyToViewModel(CoachingAttributes, currentGamer?.CoachingAttributes);
            MentalAttributesExtensions.CopyToViewModel(MentalAttributes, currentGamer?.StaffMentalAttributes, currentGamer?.MedicalAttributes);
            PersonalityAttributesMapper.CopyToViewModel(PersonalityAttributes, currentGamer?.PersonalityAttributes);
            GamerOptionsExtensions.CopyFromGamer(GamerOptions, currentGamer);
            GamerAttributesSaver.CopyToViewModel(GamerAttributes, currentGamer?.GamerAttributes);
            // Ability and Reputation got the gamer in their constructors, so they load and save
            // themselves instead of going through a static helper.
            Ability.LoadView();
            Reputation.LoadView();

            // Freeze is offered only when FreezeManager does not report the gamer as frozen.
            ShowFreeze = !FreezeManager.GetInstance().IsFrozen(currentGamer);
        }

        /// <summary>
        /// Unlike LoadView, this dereferences currentGamer members directly, so it needs a non-null
        /// gamer.
        /// </summary>
        public string SaveViewChanges()
        {
            var freezeManager = FreezeManager.GetInstance();
            // The freeze is removed before any values are written, and its result is kept so a
            // gamer that was frozen is frozen again after the copies.
            var wasFrozen = freezeManager.RemoveEntityFreeze(currentGamer, true);
            IdentitySelectors.CopyFromViewModel(currentGamer, PersonalInformation);
            RolesAttributesMapper.CopyFromViewModel(currentGamer.RolesAttributes, RolesAttributes);
            CoachingAttributesExtensions.CopyFromViewModel(currentGamer.CoachingAttributes, CoachingAttributes);
            MentalAttributesExtensions.CopyFromViewModel(currentGamer.StaffMentalAttributes, MentalAttributes);
            // One mental section feeds two gamer objects, mirroring LoadView, which read both
            // StaffMentalAttributes and MedicalAttributes into it.
            MentalAttributesExtensions.CopyFromViewModel(currentGamer.MedicalAttributes, MentalAttributes);
            PersonalityAttributesMapper.CopyFromViewModel(currentGamer.PersonalityAttributes, PersonalityAttributes);
            GamerOptionsExtensions.CopyToGamer(currentGamer, GamerOptions);
            GamerAttributesSaver.CopyFromViewModel(currentGamer.GamerAttributes, GamerAttributes);
            Ability.SaveViewChanges();
            Reputation.SaveViewChanges();
            // ReSharper disable once InvertIf
            if (wasFrozen)
                freezeManager.FreezeEntity(currentGamer);

            // Always returns an empty string, whether or not anything changed.
            return string.Empty;
        }

        private void FreezeStaff(object obj)
        {
            FreezeManager.GetInstance().FreezeStaff(currentGamer);

            // Flips the toggle so its next press unfreezes.
            ShowFreeze = false;
        }

        private void UnfreezeStaff()
        {
            // Sets ShowFreeze back to true so the toggle offers Freeze again.
            FreezeManager.GetInstance().RemoveStaffFreeze(currentGamer, false);

            ShowFreeze = true;

        }

        /// <summary>
        /// The seven tiers and any unlisted value all take the generic path; only Increment and
        /// Decrement step the sections instead.
        /// </summary>
        private void ApplyPresetCommand(PresetsEnum preset)
        {
            switch (preset)
            {
                case PresetsEnum.Legend:
                case PresetsEnum.WorldClass:
                case PresetsEnum.Average:
                case PresetsEnum.Poor:
                case PresetsEnum.International:
                case PresetsEnum.VeryPoor:
                case PresetsEnum.Pro:
                default:
                    ApplyGenericPreset(preset);
                    break;
                case PresetsEnum.Increment:
                    ApplyIncrementPreset(preset);
                    break;
                case PresetsEnum.Decrement:
                    ApplyDecrementPreset(preset);
                    break;
            }
        }

        private void ApplyGenericPreset(PresetsEnum preset)
        {
            // Any preset not matched below leaves these at 0 and rep null, so every section is set
            // to 0 and reputation is left alone.
            short minCa = 0, maxCa = 0;
            sbyte value = 0;
            // Only Legend and WorldClass set a reputation; other tiers keep the current one.
            short? rep = null;

            switch (preset)
            {
                case PresetsEnum.Legend:
                    minCa = 200;
                    maxCa = 200;
                    value = 20;
                    rep = 10000;
                    break;
                case PresetsEnum.WorldClass:
                    minCa = 160;
                    maxCa = 190;
                    value = 16;
                    rep = 8000;
                    break;
                case PresetsEnum.International:
                    minCa = 140;
                    maxCa = 170;
                    value = 14;
                    break;
                case PresetsEnum.Pro:
                    minCa = 120;
                    maxCa = 150;
                    value = 12;
                    break;
                case PresetsEnum.Average:
                    minCa = 100;
                    maxCa = 130;
                    value = 10;
                    break;
                case PresetsEnum.Poor:
                    minCa = 50;
                    maxCa = 100;
                    value = 5;
                    break;
                case PresetsEnum.VeryPoor:
                    minCa = 10;
                    maxCa = 50;
                    value = 1;
                    break;
            }

            // GamerAttributes always gets the value times five, for example Average 10 → 50. The
            // other sections get the plain value unless AttributesMultiplier is 1; then 10 becomes
            // 50 for them too. The largest tier value, 20 × 5 = 100, still fits in an sbyte.
            var realValue = (sbyte)(value * 5);
            if (AppPaths.Current.AttributesMultiplier == 1)
                value *= 5;

            RolesAttributes.SetAllAttributesToValue(value);
            CoachingAttributes.SetAllAttributesToValue(value);
            PersonalityAttributes.SetAllAttributesToValue(value);
            MentalAttributes.SetAllAttributesToValue(value);
            GamerAttributes.SetAllAttributesToValue(realValue);
            // The tier's lower bound goes to CA and its upper bound to PA, for example WorldClass
            // gives CA 160 and PA 190.
            Ability.CA = minCa;
            Ability.PA = maxCa;

            if (rep.HasValue)
                Reputation.SetAllAttributesToValue(rep.Value);
        }

        /// <summary>
        /// Raises every section by one step through its own command; the change reaches the game
        /// only on save.
        /// </summary>
        private void ApplyIncrementPreset(PresetsEnum preset)
        {
            // Runs each section's own increase command, including Ability and Reputation, so each
            // keeps its own step and limits.
            RolesAttributes.IncreaseAttributesCommand.Execute(null);
            CoachingAttributes.IncreaseAttributesCommand.Execute(null);
            PersonalityAttributes.IncreaseAttributesCommand.Execute(null);
            MentalAttributes.IncreaseAttributesCommand.Execute(null);
            GamerAttributes.IncreaseAttributesCommand.Execute(null);
            Ability.IncreaseAttributesCommand.Execute(null);
            Reputation.IncreaseAttributesCommand.Execute(null);
        }

        private void ApplyDecrementPreset(PresetsEnum preset)
        {
            // Same sections as the increment path, each stepped down once by its own command.
            RolesAttributes.DecreaseAttributesCommand.Execute(null);
            CoachingAttributes.DecreaseAttributesCommand.Execute(null);
            PersonalityAttributes.DecreaseAttributesCommand.Execute(null);
            MentalAttributes.DecreaseAttributesCommand.Execute(null);
            GamerAttributes.DecreaseAttributesCommand.Execute(null);
            Ability.DecreaseAttributesCommand.Execute(null);
            Reputation.DecreaseAttributesCommand.Execute(null);
        }

        private void ImportStaff()
        {
            // The dialog accepts .pxml and .fmp, but only a first file ending in ".pxml"
            // (case-sensitive) is loaded.
            CacheHolder.Cache.ShowOpenFileDialog(string.Empty, string.Empty, "pxml;fmp",
                files =>
                {
                    // A null result means nothing was chosen, so the view is left unrefreshed.
                    if (files == null)
                        return;

                    var filePath = files.FirstOrDefault();
                    if (filePath != null && filePath.EndsWith(".pxml"))
                    {
                        Exception exception = null;
                        // Load errors are logged, not rethrown. LoadView still runs afterwards, so
                        // the view shows whatever the gamer now holds.
                        currentGamer.LoadFromXml(filePath, out exception);
                        if (exception != null)
                            FrameworkLog.GeneralLogger.Error(exception, "Error importing gamer");
                    }

                    // Refresh
                    LoadView();
                }, null);
        }
        /// <summary>
        /// Suggests a default name of the form "ID - DisplayedName", for example "42 - Name".
        /// </summary>
        private void ExportStaff()
        {
            // ReSharper disable once UseStringInterpolation
            var defaultName = string.Format("{0} - {1}", currentGamer.ID, currentGamer.DisplayedName);
            CacheHolder.Cache.ShowSaveFileDialog(string.Empty, defaultName, "pxml", "pxml",
                filePath =>
                {
                    // A blank path means the dialog was closed without choosing, so nothing is
                    // written.
                    if (string.IsNullOrWhiteSpace(filePath))
                        return;

                    Exception exception = null;
                    // Save errors are only logged; the user gets no other signal from this method.
                    currentGamer.SaveToXml(filePath, out exception);
                    // ReSharper disable once InvertIf
                    if (exception != null)
                        FrameworkLog.GeneralLogger.Error(exception, "Error exporting gamer");
                }, null);
        }

        private void GenerateNewUid()
        {
            // Sends the gamer's current Id as text to the session; no new value is created.
            SessionHolder.Session.SetText(PersonalInformation.Id.ToString());
        }
        /// <summary>
        /// Entry point for PresetCommand: unboxes the command parameter and calls the typed
        /// overload above.
        /// </summary>
        private void ApplyPresetCommand(object preset)
        {
            ApplyPresetCommand((PresetsEnum)preset);
        }
    }
}
