using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Common;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Session;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.UserProfile
{
    /// <summary>
    /// The user profile view model.
    /// </summary>
    public partial class UserProfileViewModel : ViewModel
    {
        #region Fields

        /// <summary>
        /// The analytics service.
        /// </summary>
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// The session service.
        /// </summary>
        private readonly ISessionService _sessionService;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UserProfileViewModel" /> class.
        /// </summary>
        /// <param name="sessionService">The session service.</param>
        /// <param name="analyticsService">The analytics service.</param>
        public UserProfileViewModel(
            ISessionService sessionService,
            IAnalyticsService analyticsService)
        {
            _sessionService = sessionService;
            _analyticsService = analyticsService;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the image URL.
        /// </summary>
        /// <value>
        /// The image URL.
        /// </value>
        [ObservableProperty]
        private string _imageUrl;

        /// <summary>
        /// Gets the initials.
        /// </summary>
        /// <value>
        /// The initials.
        /// </value>
        public string Initials
        {
            get
            {
                // Each initial is taken only when its name is non-empty. For example, "Ada" and
                // "Lovelace" give "AL", and a missing last name gives "A". No user gives an empty
                // string.
                string initials = string.Empty;

                if (!string.IsNullOrEmpty(User?.FirstName))
                {
                    initials = User.FirstName.Substring(0, 1);
                }

                if (!string.IsNullOrEmpty(User?.LastName))
                {
                    initials += User.LastName.Substring(0, 1);
                }

                return initials;
            }
        }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        [ObservableProperty]
        private List<ListItemText2> _items;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [ObservableProperty]
        private string _name;
        
        #endregion
        
        #region Properties

        private string AddressValue
        {
            get
            {
                // Returns null when there is no user. Empty parts are still joined, so an address
                // with no fields gives " ,  ".
                string address = null;
                UserModel? user = User;

                if (user != null)
                {
                    address = user.Street + " " + user.HouseNumber + ", " + user.PostalCode + " " +
                              user.City;
                }

                return address;
            }
        }

        private UserModel? User
        {
            get
            {
                // Read live from the session each time, so values reflect the current session when
                // read.
                UserModel? user = _sessionService?.Session?.User;
                return user;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Called when view appearing asynchronous.
        /// </summary>
        /// <returns>
        /// The System.Threading.Tasks.Task.
        /// </returns>
        public override async System.Threading.Tasks.Task OnViewAppearingAsync()
        {
            await base.OnViewAppearingAsync();

            _analyticsService.TrackEventPageView("Main", "User Profile");

            // The profile is rebuilt on every appearance so that edits made elsewhere are shown.
            UserModel user = User;

            if (user != null)
            {
                ImageUrl = user.ImageUrl;
                // A missing first or last name still leaves the separating space.
                Name = user.FirstName + " " + user.LastName;

                Items = new List<ListItemText2>
                {
                    new ListItemText2
                    {
                        Text1 = Strings.user_profile_email_title,
                        Text2 = user.EmailAddress,
                    },
                    new ListItemText2
                    {
                        Text1 = Strings.user_profile_phone_title,
                        Text2 = user.PhoneNumber,
                    },
                    new ListItemText2
                    {
                        Text1 = Strings.user_profile_address_title,
                        Text2 = AddressValue,
                    },
                };
            }
            else
            {
                // Without a user, the list is emptied but ImageUrl and Name keep their earlier
                // values.
                Items = new List<ListItemText2>();
            }
        }

        #endregion
    }
}
