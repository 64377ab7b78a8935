/*
 * Drives the what's-new screen from a static, lazily built list of item view models that every
 * instance shares. A private index picks SelectedItem, and the next and previous commands page
 * through the list. GetItems builds the list once, orders it newest version first, and returns an
 * empty list for a call whose build throws. HasNews compares item versions with the version
 * recorded at startup. LoadView and theme changes are passed on only to items that have already
 * been built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Mvvm.Localization;
using Norvatec.Mvvm.Interfaces;
using Microsoft.Extensions.Logging;

namespace Norvatec.Mvvm.ViewModels.WhatsNew;

internal class WhatsNewViewModel : ViewModel, IGenericView, ISavableView
{
    private static List<WhatsNewItemViewModel> items;
    private WhatsNewItemViewModel selectedItem;
    private int selectedItemIndex;
    /// <summary>
    /// NextCommand is created before index 0 is set, which builds the item list and selects the
    /// first item; PreviousCommand does not exist yet then, and the setter's null-conditional call
    /// skips it.
    /// </summary>
    public WhatsNewViewModel() : base(false)
    {
        NextCommand = new RelayCommand(
            delegate
            {
                SelectedItemIndex++;
            },
            () => SelectedItemIndex + 1 < Items.Count);
        // The subscription lets a theme change refresh item images; the finalizer removes it.
        ConfigManager.Config.ThemeChanged += Config_ThemeChanged;
        SelectedItemIndex = 0;
        PreviousCommand = new RelayCommand(
            delegate
            {
                SelectedItemIndex--;
            },
            () => SelectedItemIndex > 0);
    }

    ~WhatsNewViewModel()
    {
        ConfigManager.Config.ThemeChanged -= Config_ThemeChanged;
    }
    
    /// <summary>
    /// The result is cached in the static field, so the translated texts are read only when the
    /// list is first built.
    /// </summary>
    private static List<WhatsNewItemViewModel> GetItems()
    {
        try
        {
            if (items == null)
            {
                string text = Translator.GetText("WhatsNew/FacepackInstaller", "Facepack Installer", true);
                items = new List<WhatsNewItemViewModel>
                {
                    new WhatsNewItemViewModel(new Version("24.2.1.22"))
                    {
                        Title = text,
                        IconName = "FaceRecognition",
                        Description = Translator.GetText("WhatsNew/FacepackInstaller/Description", "Facepack installer allows you to easily install a facepack in your game!", false),
                        ImagesTitle = Translator.GetText("Common/Screenshots", "Screenshots", true),
                        Images = new List<string>
                        {
                            "whatsnew/facepack-installer/img1.png",
                            "whatsnew/facepack-installer/img2.png"
                        },
                        MoreUrl = "https://www.product.example/features/editor/facepack-installer/"
                    }
                };
                // Default version comparison treats null as smallest, so items without a version
                // end up last.
                items = items.OrderByDescending((WhatsNewItemViewModel x) => x.SinceVersion).ToList();
            }
            return items;
        }
        catch (Exception ex)
        {
            // The error is logged and this call returns an empty list; if the list was never
            // assigned, the next call tries to build it again.
            AppLog.Logger.LogError(ex, ex.Message);
            return new List<WhatsNewItemViewModel>();
        }
    }
    
    public RelayCommandBase NextCommand { get; }

    public RelayCommandBase PreviousCommand { get; }

    public bool HasMultipleItems
    {
        get
        {
            List<WhatsNewItemViewModel> list = Items;
            if (list == null)
            {
                return false;
            }
            return list.Count > 1;
        }
    }

    public List<WhatsNewItemViewModel> Items => GetItems();

    public WhatsNewItemViewModel SelectedItem
    {
        get
        {
            return selectedItem;
        }
        set
        {
            RaiseAndSetIfChanged(ref selectedItem, value, "SelectedItem");
        }
    }

    /// <summary>
    /// Does nothing until Items has been read at least once, because it uses the field directly.
    /// </summary>
    public void LoadView()
    {
        if (items != null)
        {
            foreach (WhatsNewItemViewModel item in items)
            {
                item.LoadView();
            }
        }
    }
    
    public string SaveViewChanges()
    {
        return string.Empty;
    }

    public bool HasNews()
    {
        try
        {
            if (Version.TryParse(ConfigManager.Config.StartupNorvatecVersion, out var norvatecVersion))
            {
                return Items.Any((WhatsNewItemViewModel x) => x.SinceVersion != null && x.SinceVersion > norvatecVersion);
            }
            return true;
        }
        catch (Exception ex)
        {
            AppLog.Logger.LogError(ex, ex.Message);
            return true;
        }
    }

    /// <summary>
    /// The index is stored even when out of range, in which case SelectedItem becomes null. With a
    /// single item, index 0 disables both commands because 0 + 1 is not below 1.
    /// </summary>
    private int SelectedItemIndex
    {
        get
        {
            return selectedItemIndex;
        }
        set
        {
            selectedItemIndex = value;
            List<WhatsNewItemViewModel> list = Items;
            if (list == null || value >= list.Count || value < 0)
            {
                SelectedItem = null;
            }
            else
            {
                SelectedItem = Items[selectedItemIndex];
            }
            NextCommand?.RaiseCanExecuteChanged(this, EventArgs.Empty);
            PreviousCommand?.RaiseCanExecuteChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Each built item re-raises its SelectedImage so views load the image again after the theme
    /// changes.
    /// </summary>
    private void Config_ThemeChanged(object sender, EventArgs e)
    {
        if (items != null)
        {
            foreach (WhatsNewItemViewModel item in items)
            {
                item.RefreshImages();
            }
        }
    }
}
