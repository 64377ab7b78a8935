global using IUiElement = IDataContextHost;
global using NorvatecDataGrid = DordaNix.Controls.FmrteDataGrid;
global using Command = RelayCommand;
