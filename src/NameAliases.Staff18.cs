// The view that tells of its data context changes, which the official information view names
// IHaveExtension.
global using IHaveExtension = IDataContextHost;
// The texts, which the staff knowledge list names Label.
global using Label = LanguageText;
