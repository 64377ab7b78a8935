using System.Collections;
using System.Linq;
using Avalonia.Input;

namespace DordaNix.Controls
{
    /// <summary>
    /// Typing while the combo box has focus jumps to the first item whose text starts with what was
    /// typed: the open list focuses it, the closed box selects it.
    /// </summary>
    public partial class NorvatecComboBox
    {
        public NorvatecComboBox()
        {
            CleanSearchText();
            SelectionChanged += NorvatecComboBox_SelectionChanged;
            KeyDown += NorvatecComboBox_KeyDown;
            TextInput += NorvatecComboBox_TextInput;
        }

        private void NorvatecComboBox_TextInput(object sender, TextInputEventArgs e)
        {
            UpdateSearchText(e);

            var index = GetItemIndexByMatchingText(currentSearchText, currentSearchMatchIndex, ItemCount);
            if (index < 0)
            {
                return;
            }

            currentSearchMatchIndex = index;
            if (IsDropDownOpen)
            {
                FocusItemByIndex(index);
            }
            else
            {
                SelectedIndex = index;
            }
        }

        private void CleanSearchText()
        {
            currentSearchText = string.Empty;
            currentSearchLastInput = string.Empty;
            currentSearchMatchIndex = 0;
        }

        private static object ElementAt(IEnumerable items, int index) => items.Cast<object>().ElementAt(index);
    }
}
