/*
 * A ComboBox with type-ahead search. Typed text builds up in currentSearchText while keystrokes
 * arrive within one second of each other, backspace trims it, and a selection change clears it.
 * GetItemIndexByMatchingText finds the first item whose text starts with the search, wrapping
 * around the list. FocusItemByIndex moves keyboard focus to that item's container if it is
 * focusable, enabled and visible.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Input;
using Avalonia.Styling;
using Avalonia.VisualTree;

namespace DordaNix.Controls
{
    public partial class NorvatecComboBox : ComboBox, IStyleable
    {
        const int NumberOfSecondsToKeepSearchText = 1;
        /// <summary>
        /// Reuses the ComboBox theme for this subclass.
        /// </summary>
        protected override Type StyleKeyOverride => typeof(ComboBox);

        string currentSearchText;
        string currentSearchLastInput;
        DateTime currentSearchLastInputDateTime;

        int currentSearchMatchIndex;

        private void NorvatecComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CleanSearchText();
        }

        private void NorvatecComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace edits the search only inside the time window. It also clears
            // currentSearchLastInput, so retyping the removed character appends again.
            if(e.Key == Key.Back)
            {
                if(currentSearchText.Length > 0)
                {
                    if (CurrentSearchIsStillValid())
                    {
                        currentSearchLastInput = String.Empty;
                        currentSearchText = currentSearchText.Substring(0, currentSearchText.Length - 1);
                        currentSearchLastInputDateTime = DateTime.UtcNow;
                    }
                }
            }
        }

        /// <summary>
        /// An expired search is cleared before appending. Input equal to the previous keystroke is
        /// not appended, so typing a and then a keeps the search at a.
        /// </summary>
        private void UpdateSearchText(TextInputEventArgs e)
        {
            if (!CurrentSearchIsStillValid())
            {
                CleanSearchText();
            }
            if (e.Text != currentSearchLastInput)
            {
                currentSearchText += e.Text;
            }
            currentSearchLastInput = e.Text;
            currentSearchLastInputDateTime = DateTime.UtcNow;
        }

        private bool CurrentSearchIsStillValid()
        {
            var now = DateTime.UtcNow;
            var diff = now.Subtract(currentSearchLastInputDateTime);
            // The check is inclusive, so a gap of exactly one second still counts. The default
            // timestamp lies far in the past, so the first input starts fresh.
            return diff.TotalSeconds <= NumberOfSecondsToKeepSearchText;
        }

        private bool CanFocus(Control control)
        {
            return control.Focusable && control.IsEnabled && control.IsVisible;
        }

        private void FocusItemByIndex(int itemIndex)
        {
            var presenter = this.Presenter;
            if (presenter != null)
            {
                var children = presenter.Panel?.Children;
                if(children != null && children.Count > itemIndex)
                {
                    var item = children[itemIndex];
                    if (item != null)
                    {
                        if (CanFocus(item))
                        {
                            item.Focus(NavigationMethod.Directional);
                        }
                        
                    }
                }
            }
        }

        /// <summary>
        /// Scans startIndex up to count-1, and if nothing matched, retries from 0 up to startIndex.
        /// With 5 items, a start of 3 and a match at 1, indexes 3 and 4 fail and the second pass
        /// returns 1. A result of -1 means no match anywhere.
        /// </summary>
        private int GetItemIndexByMatchingText(string textToSearch, int startIndex, int count)
        {
            for(var index = startIndex; index < count; index++)
            {
                if (ElementAt(this.Items, index).ToString().StartsWith(textToSearch, StringComparison.CurrentCultureIgnoreCase))
                {
                    return index;
                }
            }

            if(startIndex == 0)
            {
                return -1;
            }

            return GetItemIndexByMatchingText(textToSearch, 0, startIndex);
        }
    }
}
