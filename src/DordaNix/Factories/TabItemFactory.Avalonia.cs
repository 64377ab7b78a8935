/*
 * Builds tab items: each call creates an FmrteTabItem with the given header and content, and sets
 * its icon by translating a SlotIndex into a PackIconKind. The two CreateTabItem overloads differ
 * only in assigning Tag, so any change to tab setup has to be made in both. The icon mapping pairs
 * each handled slot with the PackIconKind member of the same name.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using DordaNix.Controls;


namespace DordaNix.Factories
{
    class TabItemFactory : ITabItemFactory
    {
        /// <summary>
        /// Tag stays at its default here; use the four-argument overload to attach a tag.
        /// </summary>
        public ITabItem CreateTabItem(SlotIndex icon, Object header, Object content)
        {
            FmrteTabItem tab = new FmrteTabItem
            {
                Header = header,
                Content = content
            };
            tab.SetValue(FmrteTabItem.IconKindProperty, ConvertToPackIcon(icon));

            return tab;
        }

        public ITabItem CreateTabItem(SlotIndex icon, Object header, Object content, Object tag)
        {
            FmrteTabItem tab = new FmrteTabItem
            {
                Header = header,
                Content = content,
                Tag = tag
            };
            tab.SetValue(FmrteTabItem.IconKindProperty, ConvertToPackIcon(icon));

            return tab;
        }

        /// <summary>
        /// Each case pairs a slot with the icon member of the same name. Keep the switch in step
        /// when SlotIndex gains members.
        /// </summary>
        private PackIconKind ConvertToPackIcon(SlotIndex icon)
        {
            switch (icon)
            {
                case SlotIndex.Award:
                    return PackIconKind.Award;
                case SlotIndex.City:
                    return PackIconKind.City;
                case SlotIndex.Club:
                    return PackIconKind.Club;
                case SlotIndex.Country:
                    return PackIconKind.Country;
                case SlotIndex.FutureTransfers:
                    return PackIconKind.FutureTransfers;
                case SlotIndex.Injury:
                    return PackIconKind.Injury;
                case SlotIndex.League:
                    return PackIconKind.League;
                case SlotIndex.MediaSources:
                    return PackIconKind.MediaSources;
                case SlotIndex.Player:
                    return PackIconKind.Player;
                case SlotIndex.RetireDates:
                    return PackIconKind.RetireDates;
                case SlotIndex.SearchResults:
                    return PackIconKind.SearchResults;
                case SlotIndex.Settings:
                    return PackIconKind.Settings;
                case SlotIndex.Stadium:
                    return PackIconKind.Stadium;
                case SlotIndex.Staff:
                    return PackIconKind.Staff;
                case SlotIndex.Weather:
                    return PackIconKind.Weather;
                case SlotIndex.Information:
                    return PackIconKind.Information;
                // Any slot without a case falls through to None. A new SlotIndex member therefore
                // gives a tab with no icon rather than an error.
                default:
                    return PackIconKind.None;
            }
        }
    }
}
