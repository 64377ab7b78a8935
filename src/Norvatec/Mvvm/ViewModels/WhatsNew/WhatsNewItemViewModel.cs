/*
 * Holds one feature entry for a what's-new screen: text fields, an optional build version and a
 * list of image paths shown one at a time. Setting Images resets the 1-based SelectedImageNumber
 * to 1. The SelectedImageNumber setter turns that number into SelectedImage, or an empty string
 * when the number is out of range. The previous and next commands step the number, and every
 * change re-queries their can-execute state so the buttons disable at either end. LoadView must be
 * called before AddedOnBuild has a value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Mvvm.Localization;

namespace Norvatec.Mvvm.ViewModels.WhatsNew;

internal class WhatsNewItemViewModel : ViewModel
{
    private string title;
    private string description;
    private string footer;
    private string moreUrl;
    private string imagesTitle;
    private string iconName;
    private string selectedImage;
    private string addedOnBuild;
    private int selectedImageNumber;
    private List<string> images;
    /// <summary>
    /// Images is assigned before either command exists; that works because the SelectedImageNumber
    /// setter reaches the commands through null-conditional calls.
    /// </summary>
    public WhatsNewItemViewModel(Version? buildAdded = null) : base(false)
    {
        Images = new List<string>();
        SinceVersion = buildAdded;
        // Previous is allowed only above image 1 and next only below NumberOfImages, so with two
        // images the number moves only between 1 and 2.
        PreviousImageCommand = new RelayCommand(
            delegate
            {
                SelectedImageNumber--;
            },
            () => SelectedImageNumber > 1);
        NextImageCommand = new RelayCommand(
            delegate
            {
                SelectedImageNumber++;
            },
            () => SelectedImageNumber < NumberOfImages);
    }
    
    public void LoadView()
    {
        string text = Translator.GetText("WhatsNew/AddedOnBuild", "Added on build", true);
        AddedOnBuild = ((SinceVersion != null) ? ("(" + text + " " + SinceVersion.Revision + ")") : string.Empty);
    }

    public Version SinceVersion { get; }

    /// <summary>
    /// Raises a change for SelectedImage without altering it, so bound views read the current path
    /// again.
    /// </summary>
    public void RefreshImages()
    {
        RaisePropertyChanged("SelectedImage");
    }

    public RelayCommandBase NextImageCommand { get; }

    public RelayCommandBase PreviousImageCommand { get; }

    /// <summary>
    /// Each read builds a new command that can always execute and opens moreUrl through the URL
    /// manager.
    /// </summary>
    public RelayCommandBase OpenMoreUrlCommand => new RelayCommand(
        delegate
        {
            UrlManagerProvider.Get().OpenUrl(moreUrl, null);
        },
        true);

    public string AddedOnBuild
    {
        get
        {
            return addedOnBuild;
        }
        set
        {
            RaiseAndSetIfChanged(ref addedOnBuild, value, "AddedOnBuild");
        }
    }

    public string Title
    {
        get
        {
            return title;
        }
        set
        {
            RaiseAndSetIfChanged(ref title, value, "Title");
        }
    }

    public string Description
    {
        get
        {
            return description;
        }
        set
        {
            RaiseAndSetIfChanged(ref description, value, "Description");
        }
    }

    public string Footer
    {
        get
        {
            return footer;
        }
        set
        {
            RaiseAndSetIfChanged(ref footer, value, "Footer");
        }
    }

    public string MoreUrl
    {
        get
        {
            return moreUrl;
        }
        set
        {
            RaiseAndSetIfChanged(ref moreUrl, value, "MoreUrl");
        }
    }

    public bool HasImages
    {
        get
        {
            List<string> sourceCollection = images;
            // A null list and an empty list both report no images.
            if (sourceCollection == null)
            {
                return false;
            }
            return Enumerable.Any(sourceCollection);
        }
    }

    public bool HasMultipleImages
    {
        get
        {
            List<string> list = images;
            if (list == null)
            {
                return false;
            }
            return list.Count > 1;
        }
    }
    
    public List<string> Images
    {
        get
        {
            return images;
        }
        set
        {
            // The steps after this run whether or not the list actually changed, so assigning a
            // list always moves the selection back to the first image.
            RaiseAndSetIfChanged(ref images, value, "Images");
            // With an empty list this stores 1 but sets SelectedImage to an empty string, because
            // 1 exceeds the count of 0.
            SelectedImageNumber = 1;
            RaisePropertyChanged("NumberOfImages");
            RaisePropertyChanged("HasImages");
            RaisePropertyChanged("HasMultipleImages");
        }
    }

    public int NumberOfImages
    {
        get
        {
            List<string> list = images;
            if (list == null)
            {
                return 0;
            }
            return list.Count;
        }
    }

    public int SelectedImageNumber
    {
        get
        {
            return selectedImageNumber;
        }
        set
        {
            // Zero, negative numbers, numbers past the count and a null list all clear the image,
            // yet the number itself is still stored below; with two images, value 2 selects
            // images[1].
            if (images == null || value > images.Count || value < 1)
            {
                SelectedImage = string.Empty;
            }
            else
            {
                int num3 = value - 1;
                SelectedImage = images[num3];
            }
            RaiseAndSetIfChanged(ref selectedImageNumber, value, "SelectedImageNumber");
            // Both commands are re-queried after every change so their enabled state follows the
            // new number.
            NextImageCommand?.RaiseCanExecuteChanged(this, EventArgs.Empty);
            PreviousImageCommand?.RaiseCanExecuteChanged(this, EventArgs.Empty);
        }
    }

    public string SelectedImage
    {
        get
        {
            return selectedImage;
        }
        set
        {
            RaiseAndSetIfChanged(ref selectedImage, value, "SelectedImage");
        }
    }

    public string ImagesTitle
    {
        get
        {
            return imagesTitle;
        }
        set
        {
            RaiseAndSetIfChanged(ref imagesTitle, value, "ImagesTitle");
        }
    }

    public string IconName
    {
        get
        {
            return iconName;
        }
        set
        {
            RaiseAndSetIfChanged(ref iconName, value, "IconName");
        }
    }

    public object UrlManager { get; private set; }
}
