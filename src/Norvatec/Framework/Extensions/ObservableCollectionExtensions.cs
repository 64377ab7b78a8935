/*
 * Moves one item of an ObservableCollection one place up or down, by index or by item, and does
 * nothing when the item is already first (up) or last (down).
 */
using System.Collections.ObjectModel;

namespace Norvatec.Framework.Extensions;
using System;

public static class ObservableCollectionExtensions
{
    public static void MoveItemUp<T>(this ObservableCollection<T> baseCollection, int selectedIndex)
    {
        if (selectedIndex <= 0)
        {
            return;
        }

        // Moving the neighbour above into this slot swaps the two: for [A,B,C] and index 2,
        // Move(1,2) gives [A,C,B].
        baseCollection.Move(selectedIndex - 1, selectedIndex);
    }

    public static void MoveItemDown<T>(this ObservableCollection<T> baseCollection, int selectedIndex)
    {
        if (selectedIndex < 0 || selectedIndex + 1 >= baseCollection.Count)
        {
            return;
        }

        baseCollection.Move(selectedIndex + 1, selectedIndex);
    }

    public static void MoveItemDown<T>(this ObservableCollection<T> baseCollection, T selectedItem)
    {
        // IndexOf gives -1 for an absent item, which both index overloads ignore.
        MoveItemDown(baseCollection, baseCollection.IndexOf(selectedItem));
    }

    public static void MoveItemUp<T>(this ObservableCollection<T> baseCollection, T selectedItem)
    {
        MoveItemUp(baseCollection, baseCollection.IndexOf(selectedItem));
    }
}
