/*
 * Holds a signed-in user's display data, namely name, email, profile link, picture path and
 * licences, as bindable properties that raise change notifications, and trims the name when it is
 * read.
 */
using Norvatec.Framework.IO.Http.API.Models;

using System;
using System.Collections.Generic;


namespace Norvatec.Mvvm.ViewModels.User
{
    public class UserProfileViewModel : ViewModel
    {
        /// <summary>
        /// Upper limit on the length of the displayed name applied by the Name getter.
        /// </summary>
        private const int NameMaxLength = 20;

        private string name;
        private string email;
        private string profilePicturePath;
        private string profileUrl;
        private List<LicenseInfo> licenses;

        public UserProfileViewModel(string name, string email, string profileUrl, string profilePicturePath)
            : base(false)
        {
            Name = name;
            ProfileUrl = profileUrl;
            Email = email;
            ProfilePicturePath = profilePicturePath;
            // Starts empty so bindings never see a null list before licences are assigned.
            Licenses = new List<LicenseInfo>();
        }

        public string Name
        {
            // Stores the full name but returns at most NameMaxLength characters through
            // Utils.Truncate.
            get => Utils.Truncate(name, NameMaxLength);
            set => RaiseAndSetIfChanged(ref name, value);
        }

        public string Email
        {
            get => email;
            set => RaiseAndSetIfChanged(ref email, value);
        }

        public string ProfilePicturePath
        {
            get => profilePicturePath;
            set => RaiseAndSetIfChanged(ref profilePicturePath, value);
        }

        public string ProfileUrl
        {
            get => profileUrl;
            set => RaiseAndSetIfChanged(ref profileUrl, value);
        }

        public List<LicenseInfo> Licenses
        {
            get => licenses;
            set => RaiseAndSetIfChanged(ref licenses, value);
        }

        /// <summary>
        /// Plain auto-property that raises no change notification, unlike the other properties.
        /// </summary>
        public DateTime UpdatedAt { get; set; }
    }
}
