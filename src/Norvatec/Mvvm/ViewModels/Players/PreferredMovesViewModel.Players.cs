namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class PreferredMoveItemViewModel
    {
        /// <summary>
        /// One move of the list, by its code in Player.ValidMoveBits; the name is looked up by that
        /// code and falls back to "Move" and the code.
        /// </summary>
        public PreferredMoveItemViewModel(int id, bool isSelected)
        {
            Id = id;
            IsSelected = isSelected;
            Name = LanguageText.GetTextOrFallback("/MainWindow/PreferredMoves/Move" + id + "/@Name", "Move " + id);
        }
    }
}
