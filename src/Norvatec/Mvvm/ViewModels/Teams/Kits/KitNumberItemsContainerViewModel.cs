/*
 * Holds one club's kit-and-colour entries for a single kit number as an observable list with a
 * selection, and keeps that list in step with the club's own kit collection. Adding or duplicating
 * creates a new member in the club's collection, wraps it in an item stamped with this kit number,
 * then appends and selects it. Removing deletes the kit from both places. Saving pushes each
 * item's edits through that item's own save method.
 */
using Norvatec.Framework.GameObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Teams.Kits;

internal class KitNumberItemsContainerViewModel : ViewModel
{
    private ObservableCollection<KitItemInformationViewModel> items;
    private KitItemInformationViewModel selectedItem;
    private readonly AbstractClub club;

    public KitNumberItemsContainerViewModel(AbstractClub club, KitNumber kitNumber,
        IEnumerable<KitAndColours> kitAndColours) : base(false)
    {
        var list = kitAndColours.Select(p => new KitItemInformationViewModel(p)).ToList();

        this.club = club;
        KitNumber = kitNumber;

        Items = new ObservableCollection<KitItemInformationViewModel>(list);
        // The first item starts selected, or null when the incoming sequence was empty.
        SelectedItem = Items.FirstOrDefault();
    }

    public ObservableCollection<KitItemInformationViewModel> Items
    {
        get => items;
        set => this.RaiseAndSetIfChanged(ref items, value);
    }

    public KitItemInformationViewModel SelectedItem
    {
        get => selectedItem;
        set => this.RaiseAndSetIfChanged(ref selectedItem, value);
    }

    public KitNumber KitNumber { get; }

    public string SaveViewChanges()
    {
        foreach (KitItemInformationViewModel p in Items)
        {
            p.SaveViewChanges();
        }

        // Returns an empty string in every case, and the items' save results are not collected.
        return string.Empty;
    }

    internal void AddNewKit()
    {
        // The template for the new kit is picked in order: the first listed item, then the club's
        // first kit, then the first kit of any club in the game context.
        KitAndColours kitAndColours = Items.FirstOrDefault()?.KitAndColour;

        if (kitAndColours == null)
        {
            kitAndColours = club.KitsAndColours.FirstOrDefault();

            if (kitAndColours == null)
            {
                kitAndColours = club.GameContext.Clubs.Where(x => x.KitsAndColours.Any())
                    .SelectMany(x => x.KitsAndColours).FirstOrDefault();
            }
        }

        if (kitAndColours == null)
        {
            // Reached when none of the three sources yields a kit.
            throw new Exception("Cannot add a new kit");
        }

        var kitAndColoursViewModel = new KitItemInformationViewModel(new KitAndColours(
            club.KitsAndColours.AddNewMember(kitAndColours), club.GameContext)
        {
            KitNumber = KitNumber
        });

        Items.Add(kitAndColoursViewModel);
        SelectedItem = kitAndColoursViewModel;
    }

    internal void RemoveSelectedKit()
    {
        KitAndColours kit = SelectedItem?.KitAndColour;

        if (kit != null)
        {
            club.KitsAndColours.RemoveSpecificMember(kit);

            Items.Remove(SelectedItem);
            // Selection moves to the first remaining item, or to null once the list is empty.
            SelectedItem = Items.FirstOrDefault();
        }
    }

    internal void DuplicateKit(KitItemInformationViewModel itemToDuplicate)
    {
        if (itemToDuplicate != null)
        {
            KitItemInformationViewModel kitAndColoursViewModel = new KitItemInformationViewModel(new KitAndColours(
                club.KitsAndColours.AddNewMember(itemToDuplicate.KitAndColour),
                club.GameContext)
            {
                KitNumber = KitNumber
            });

            Items.Add(kitAndColoursViewModel);
            SelectedItem = kitAndColoursViewModel;
        }
    }
}
