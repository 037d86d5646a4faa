/*
 * Builds one list row for an invited user: a grid showing the user's image or initials, display
 * name and an activation switch, wrapped in a swipe view whose delete item calls the users view
 * model's delete command with that user. The nested selector returns a template only for
 * InvitedUser items, and that template's factory builds each row from its model. The switch starts
 * from the pending change or the Active flag. When the user toggles it to a state that differs
 * from Active, the handler writes Active and asks the view model found on the enclosing
 * CollectionView to update the user.
 */
using System;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.MarkupExtensions;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Extensions;

using Xamarin.CommunityToolkit.Markup;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Svg.Forms;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Users.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserListItemView: Grid
    {
        public UserListItemView()
        {
            InitializeComponent();
        }

        public class TemplateSelector : DataTemplateSelector
        {
            protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            {
                DataTemplate template = null;
                // Items of any other type get a null template.
                if (item is InvitedUser user)
                {
                    template = new Template(user);
                }

                return template;
            }
        }

        public class Template : DataTemplate
        {
            /// <summary>
            /// The factory closure captures this one model, so each template instance builds rows
            /// only for that item.
            /// </summary>
            public Template(InvitedUser model) : base(() => Create(model))
            {
            }

            public static View Create(InvitedUser model)
            {
                // The nested initializers set properties on the fields created by
                // InitializeComponent rather than replacing them; the switch is disabled whenever
                // any change is pending.
                UserListItemView view = new UserListItemView
                {
                    _userImage =
                    {
                        Source = model.ImageUrl
                    },
                    _text1 =
                    {
                        Text = model.DisplayName
                    },
                    _switch =
                    {
                        IsEnabled = model.PendingChange == PendingChange.None
                    }
                };

                view._userImage.Text = model.Initials;

                // Set switch status based on pending change.

                if (model.PendingChange == PendingChange.ActivationPending)
                {
                    // A pending activation shows as on, and a pending deactivation shows as off,
                    // even if Active still holds the old value.
                    view._switch.IsToggled = true;
                }
                else if (model.PendingChange == PendingChange.DeactivationPending)
                {
                    view._switch.IsToggled = false;
                }
                else
                {
                    view._switch.IsToggled = model.Active;
                }

                // The handler is attached after IsToggled is set, so setting the initial state
                // does not trigger an update.
                view._switch.Toggled += async (sender, args) =>
                {
                    if (sender is Switch sw)
                    {
                        // The user is read from the switch's BindingContext rather than the
                        // captured model; if that context is not an InvitedUser, nothing happens.
                        var user = sw.BindingContext as InvitedUser;
                        if (user != null)
                        {
                            // Toggling back to the stored Active value sends nothing.
                            if (sw.IsToggled != user.Active)
                            {
                                var collectionView = sw.FindParent<CollectionView>();
                                var vm = collectionView?.BindingContext as ViewModel.Dashboard.Users.UsersViewModel;
                                if (vm != null)
                                {
                                    // Active is changed before the await so the update carries the
                                    // new value; if no UsersViewModel is found, the toggle remains
                                    // visual only and Active is left unchanged.
                                    user.Active = sw.IsToggled;
                                    await vm.UpdateInvitedUser(user);
                                }
                            }
                        }
                    }
                };

                
                // The delete item binds its Command to DeleteUserCommand on the nearest ancestor
                // whose binding context is a UsersViewModel, and passes the model as the
                // parameter.
                var swipeView = new SwipeView
                {
                    BackgroundColor = Color.Transparent,

                    Content = new ContentView
                    {
                        Content = view,
                    },
                    RightItems = new SwipeItems(new []
                    {
                        new SwipeItemView
                        {
                            Content = new Grid()
                            {
                                Children =
                                {
                                    new SvgCachedImage
                                    {
                                        Source = SvgImageResourceExtension.ProvideValue("ic_delete_24"),
                                        HeightRequest = 24,
                                        WidthRequest = 48,
                                        HorizontalOptions = LayoutOptions.Center,
                                        VerticalOptions = LayoutOptions.Center,
                                        Aspect = Aspect.AspectFit,
                                    }
                                },
                                BackgroundColor = Color.FromHex("#ee435e"),
                                WidthRequest = 64
                            },
                            CommandParameter = model,
                        }.Bind(
                            SwipeItemView.CommandProperty,
                            nameof(ViewModel.Dashboard.Users.UsersViewModel.DeleteUserCommand),
                            BindingMode.OneWay, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ViewModel.Dashboard.Users.UsersViewModel), 1))
                    })
                };
                // Callers receive the SwipeView that wraps the row, not the UserListItemView
                // itself.
                return swipeView;
            }
        }
    }
}
