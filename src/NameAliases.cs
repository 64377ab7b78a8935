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
