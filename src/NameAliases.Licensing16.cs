// The licence service, dialogs and logger under the names the user account and the settings call them
// (PLAN.md decision 9): each is the existing service.
global using ILicenseManager = ILicensingService;
global using LicenseManager = FrameworkHost;
global using NorvatecLicensing = FrameworkHost;
global using ActivationDialogService = CacheHolder;
global using MessageBoxHandler = ErrorDialogs;
global using MessageBoxType = DialogButtons;
global using ApplicationLogger = FrameworkLog;
