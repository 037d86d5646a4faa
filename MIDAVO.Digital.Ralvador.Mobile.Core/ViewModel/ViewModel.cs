/*
 * Base class for the app's view models. It passes the navigation manager from the service locator
 * to ViewModelBase. It also provides a contact-support command and a Toast helper that can add a
 * Support button. The support contact manager is built lazily from the session's dynamic
 * configuration the first time it is needed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CommonServiceLocator;
using CommunityToolkit.Mvvm.Input;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Contact;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.UI;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel
{
    public partial class ViewModel : ViewModelBase
    {
        /// <summary>
        /// The factory runs at most once per instance. If it throws, or ContactFactory returns
        /// null, the cached value is null, and support does nothing for the rest of that instance's
        /// life.
        /// </summary>
        private readonly Lazy<ContactManager> _supportContactManager =
            new Lazy<ContactManager>(() =>
            {
                ContactManager supportContactManager = null;
                try
                {
                    var sessionService = ServiceLocator.Current.GetInstance<ISessionService>();
                    var urlService = ServiceLocator.Current.GetInstance<IUrlService>();
                    var dialogs = ServiceLocator.Current.GetInstance<IDialogs>();
                    var analyticsService = ServiceLocator.Current.GetInstance<IAnalyticsService>();
                    var contact = ContactFactory.Create(sessionService.DynamicConfiguration);
                    if (contact != null)
                    {
                        supportContactManager = new ContactManager(new List<ContactModel> { contact }, urlService, dialogs,
                            analyticsService);
                    }
                }
                catch (Exception)
                {
                }
                return supportContactManager;
            });

        public ViewModel() : base(ServiceLocator.Current.GetInstance<INavigationManager>())
        {
        }
        
        /// <summary>
        /// Virtual so derived view models can disable the generated ContactSupportCommand.
        /// </summary>
        public virtual bool CommandContactSupportCanExecute() => true;

        [RelayCommand(CanExecute = nameof(CommandContactSupportCanExecute))]
        public async Task ContactSupportAsync()
        {
            // Exceptions from building or using the manager are swallowed, so callers such as the
            // toast action never see them.
            try
            {
                var supportContactManager = _supportContactManager.Value;
                if (supportContactManager != null)
                {
                    await supportContactManager.ContactAsync();
                }
            }
            catch (Exception)
            {
            }
        }

        public void Toast(string message, bool withSupport = false)
        {
            // A null or empty message shows nothing.
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            var dialogs = ServiceLocator.Current.GetInstance<IDialogs>();
            if (!withSupport)
            {
                dialogs.Toast(message);
            }
            else
            {
                // The toast button labelled Strings.Support calls ContactSupportAsync, so it uses
                // the same lazily built manager.
                dialogs.Toast(message, async () => await ContactSupportAsync(), Strings.Support);
            }
        }
    }
}
