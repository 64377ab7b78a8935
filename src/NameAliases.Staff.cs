// The stepper of attribute values, which the official screens name as attribute helpers.
global using AttributeHelper = ValueStepper;
global using AttributeValueHelper = ValueStepper;
// The session's text target (the clipboard), the dialog service and the texts, which the official
// screens name as Clipboard, DialogManager and LocalisationManager.
global using Clipboard = SessionHolder;
global using DialogManager = CacheHolder;
global using LocalisationManager = LanguageText;
