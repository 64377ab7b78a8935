// The view that the update check answers, which the newer settings view model names by its answer.
global using IUpdateCheckerResponse = IUpdateCheckerView;
