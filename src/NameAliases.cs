// Names that callers use for one type each: the data-context interface of the views, and the
// relay command of the view models.
global using IView = IDataContextHost;
global using IDataContextChangedSource = IDataContextHost;
global using IDataContextView = IDataContextHost;
global using IDataContextAware = IDataContextHost;
global using IDataContextNotifier = IDataContextHost;
global using IDataContextChangedNotifier = IDataContextHost;
global using RelayCommand2 = RelayCommand;
global using RelayCommandBase = RelayCommand;
global using DelegateCommand = RelayCommand;
global using UICommand = RelayCommand;
global using CommandHandler = RelayCommand;
global using BaseCommand = RelayCommand;
// The one permanence flag of the relations, which the older relation classes use too.
global using RelationPermanent = Norvatec.Framework.GameObjects.Relations.Enums.RelationPermanent;
// The dialog service of the running program, which the popups also call by its other name.
global using AvaloniaNorvatecWindows = DordaNix.Implementations.AvaloniaFmrteWindows;
// The one relation type code, which the older relation classes name too.
global using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
// The one node of a free-slot chain, which the contract pools walk too.
global using LinkedListItem = Norvatec.Framework.GameObjects.Managers.LinkedListItem;
// The one role code of a position, which the older objects name too.
global using PositionRole = Norvatec.Framework.GameObjects.Enums.PositionRole;
// The one stage of a competition, which the competition rules list too.
global using CompetitionStage = Norvatec.Framework.GameObjects.CompetitionStages.CompetitionStage;
// The one loan contract and the one holder of a person's other contracts, which the older objects
// name too.
global using LoanContract = Norvatec.Framework.GameObjects.Contracts.LoanContract;
global using OtherContracts = Norvatec.Framework.GameObjects.Contracts.OtherContracts;
// The one object kind of a relation, and the relation kinds that the older objects name, each
// built once from its newer copy.
global using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;
global using CompetitionRegistrationRelation = Norvatec.Framework.GameObjects.Relations.Persons.CompetitionRegistrationRelation;
global using FormedAtClubRelation = Norvatec.Framework.GameObjects.Relations.Persons.FormedAtClubRelation;
global using FormedAtCountryRelation = Norvatec.Framework.GameObjects.Relations.Persons.FormedAtCountryRelation;
global using InternationalWithdrawalRelation = Norvatec.Framework.GameObjects.Relations.Persons.InternationalWithdrawalRelation;
global using OtherNationalityRelation = Norvatec.Framework.GameObjects.Relations.Persons.OtherNationalityRelation;
global using RetiredFromInternationalFootballRelation = Norvatec.Framework.GameObjects.Relations.Persons.RetiredFromInternationalFootballRelation;
// The one kind of a competition stage, which a league's type names too.
global using CompetitionStageType = Norvatec.Framework.GameObjects.CompetitionStages.CompetitionStageType;
// The offsets of the save game's path record, which the path reader names by its layout.
global using SectionLayout2 = GameIdTable.SaveGamePathOffsetsTable;
// The about page, which the main window names after the editor and its view model after the maker.
global using AboutFmrtePage = DordaNix.Pages.AboutNorvatecPage;
global using AboutNorvatecPageViewModel = Norvatec.Mvvm.ViewModels.Editor.AboutFmrtePageViewModel;
// The one result of an activation, which the activation wizard also names as its base.
global using ActivationResultBase = Norvatec.Licensing.Models.ActivationResult;
// The full finances record of a club, which the newer finances screens name by their base.
global using FinancesBase = Norvatec.Framework.GameObjects.Finances;
global using IContentView = IDataContextHost;
// The view that the update check answers, which the newer settings view model names by its answer.
global using IUpdateCheckerResponse = IUpdateCheckerView;
global using IUiElement = IDataContextHost;
global using NorvatecDataGrid = DordaNix.Controls.FmrteDataGrid;
global using Command = RelayCommand;
// The facepack installer's names for existing types.
global using IPerson = Norvatec.Framework.GameObjects.Person;
global using Localizer = Norvatec.Mvvm.Localization.Translator;
global using WindowManager = CacheHolder;
global using AppSettings = Norvatec.Framework.Settings.Config;
global using UIHelper = ErrorDialogs;
global using AppLogger = FrameworkLog;
// The licence service, dialogs and logger under the names the user account and the settings call
// them: each is the existing service.
global using ILicenseManager = ILicensingService;
global using LicenseManager = FrameworkHost;
global using NorvatecLicensing = FrameworkHost;
global using ActivationDialogService = CacheHolder;
global using MessageBoxHandler = ErrorDialogs;
global using MessageBoxType = DialogButtons;
global using ApplicationLogger = FrameworkLog;
// The relation kinds that the older relation view names, each built once from its newer copy.
global using DislikesClubRelation = Norvatec.Framework.GameObjects.Relations.Persons.DislikesClubRelation;
global using GamesPlayedRelation = Norvatec.Framework.GameObjects.Relations.Persons.GamesPlayedRelation;
global using LikesClubRelation = Norvatec.Framework.GameObjects.Relations.Persons.LikesClubRelation;
global using PlayedUEFAGameRelation = Norvatec.Framework.GameObjects.Relations.Persons.PlayedUEFAGameRelation;
global using DevelopedAtCountryRelation = Norvatec.Framework.GameObjects.Relations.Persons.DevelopedAtCountryRelation;
global using RivalNationRelation = Norvatec.Framework.GameObjects.Relations.Countries.RivalNationRelation;
// The relation interfaces under the names the relation kind editor (GenericRelationTypeViewModel)
// tests them by.
global using RelationObjectAddress = Norvatec.Framework.GameObjects.Relations.IObjectAddress;
global using RelationValue5 = Norvatec.Framework.GameObjects.Relations.ILevel;
global using RelationTrainingHappinessLevel = Norvatec.Framework.GameObjects.Relations.ISignedLevel;
global using RelationReason = Norvatec.Framework.GameObjects.Relations.IReason;
global using RelationFormedAt = Norvatec.Framework.GameObjects.Relations.ICanHaveFormedAtPeriod;
global using PlayerCompetitionRegistrationRelation = Norvatec.Framework.GameObjects.Relations.IHasRegistrationType;
global using RelationNationalityInfo = Norvatec.Framework.GameObjects.Relations.IHaveNationalityInfo;
global using RelationUntilDate = Norvatec.Framework.GameObjects.Relations.IUntilDate;
global using RelationNationCaps = Norvatec.Framework.GameObjects.Relations.ICapsAndGoals;
// The relation interfaces under the names the advanced search's relation criteria test them by,
// and the texts and the dialog service under the names those criteria call.
global using RelationWithObject = Norvatec.Framework.GameObjects.Relations.IObjectAddress;
global using RelationWithValue = Norvatec.Framework.GameObjects.Relations.ILevel;
global using RelationWithValues = Norvatec.Framework.GameObjects.Relations.ISignedLevel;
global using RelationFormedInPeriod = Norvatec.Framework.GameObjects.Relations.ICanHaveFormedAtPeriod;
global using RelationWithRegistrationType = Norvatec.Framework.GameObjects.Relations.IHasRegistrationType;
global using Messages = LanguageText;
global using Dialogs = CacheHolder;
// The data-context interface of the views, which the position rate calculator's view names too.
global using IBaseView = IDataContextHost;
// The one settings-part interface, which the general settings name after the maker.
global using INorvatecSettingsView = Norvatec.Mvvm.Interfaces.IFmrteSettingsView;
// The one theme choice, which the general settings name after the maker.
global using NorvatecTheme = Norvatec.Framework.Settings.FmrteTheme;
// The translator of the interface texts, which the settings call by their own name.
global using SettingsTranslator = Norvatec.Mvvm.Localization.Translator;
// The stepper of attribute values, which the official screens name as attribute helpers.
global using AttributeHelper = ValueStepper;
global using AttributeValueHelper = ValueStepper;
// The session's text target (the clipboard), the dialog service and the texts, which the official
// screens name as Clipboard, DialogManager and LocalisationManager.
global using Clipboard = SessionHolder;
global using DialogManager = CacheHolder;
global using LocalisationManager = LanguageText;
// The view that tells of its data context changes, which the official information view names
// IHaveExtension.
global using IHaveExtension = IDataContextHost;
// The texts, which the staff knowledge list names Label.
global using Label = LanguageText;
// The settings under the name the exporter, freezer and loan screens read them by.
global using UserSettings = Norvatec.Framework.Settings.Config;
// The texts under the names the column settings and the cup ties read them by, and the command the
// freezer settings make.
global using Translations = Norvatec.Mvvm.Localization.Translator;
global using SimpleCommand = RelayCommand;
// The texts, the dialog service and the message boxes under the names the player comparison and
// the career plans call them by.
global using LanguageManager = LanguageText;
global using LocalizationManager = LanguageText;
global using LocalizationHelper = LanguageText;
global using Lang = LanguageText;
global using DialogService = CacheHolder;
global using ServiceLocator = CacheHolder;
global using MessageBoxWrapper = ErrorDialogs;
// The message boxes and their result under the names the newer club screens use.
global using MessageBox = ErrorDialogs;
global using WarningViewResult = DialogOptions;
// The texts and the change record of a stage round under the names the competition
// stages and their fixture editor call them by.
global using Translator = Norvatec.Mvvm.Localization.Translator;
global using I18N = Norvatec.Mvvm.Localization.Translator;
global using OptionsUIStrings = LanguageText;
global using ValueDescription = Norvatec.Mvvm.ViewModels.ChangedValue;
global using static TextShortcuts;
// The dialog service under the name the club vision opens its search with.
global using ModalService = CacheHolder;
