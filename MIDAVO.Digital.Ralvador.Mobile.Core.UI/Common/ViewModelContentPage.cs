/*
 * Binds a Xamarin.Forms page to a view model of type T, either resolved from the service locator
 * or supplied by the caller; only a self-resolved view model receives the page's appearing and
 * disappearing calls.
 */
using System;
using CommonServiceLocator;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using Xamarin.Forms;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Common
{
    public class ViewModelContentPage<T> : ContentPage, IViewModelProvider<T> where T : ViewModelBase
    {
        /// <summary>
        /// Set only after a successful locator resolution; it gates lifecycle forwarding.
        /// </summary>
        private readonly bool _isViewModelOwner;
        
        public T ViewModel { get; }

        public ViewModelContentPage()
        {
            try
            {
                // If this throws, ViewModel stays null and the flag stays false, so no lifecycle
                // hook runs.
                ViewModel = ServiceLocator.Current.GetInstance<T>();
                BindingContext = ViewModel;
                _isViewModelOwner = true;
            }
            catch (Exception e)
            {
                // ignored
            }
        }
        
        public ViewModelContentPage(T viewModel)
        {
            ViewModel = viewModel;
            BindingContext = viewModel;
            // A supplied view model gets no lifecycle calls from this page.
            _isViewModelOwner = false;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            if (_isViewModelOwner && ViewModel != null)
            {
                await ViewModel.OnViewAppearingAsync();
            }
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();

            if (_isViewModelOwner && ViewModel != null)
            {
                await ViewModel.OnViewDisappearingAsync();
            }
        }
    }
}
