/*
 * Supplies the onboarding ViewPager with one page per OnboardingPageViewModel, and a null list
 * becomes an empty one. InstantiateItem inflates the page layout, fills the title, subtitle and
 * info text, and resolves the two image names to drawable resources through GetResourceId. It then
 * adds the view to the container and returns the view itself as the page's key, which
 * IsViewFromObject matches by reference.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using Java.Lang;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Onboarding;
using Exception = Java.Lang.Exception;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Onboarding
{
    public class OnboardingPageAdapter : PagerAdapter
    {
        private readonly Context _context;
        private readonly List<OnboardingPageViewModel> _pages;

        public OnboardingPageAdapter(Context context, List<OnboardingPageViewModel> pages)
        {
            _context = context;
            // A null list gives Count 0, so the pager shows no pages.
            _pages   = pages ?? new List<OnboardingPageViewModel>();
        }

        public override int Count => _pages.Count;

        public override Object InstantiateItem(ViewGroup container, int position)
        {
            View view = null;
            // A position outside the list returns null without adding any view.
            if (0 <= position && position < _pages.Count)
            {
                OnboardingPageViewModel item     = _pages[position];
                LayoutInflater          inflater = LayoutInflater.From(_context);
                view = inflater?.Inflate(Resource.Layout.item_onboarding_page, container, false);
                if (view != null)
                {
                    TextView tvTitle = view.FindViewById<TextView>(Resource.Id.tv_onboarding_item_title);
                    if (tvTitle != null)
                    {
                        tvTitle.Text = item.Title;
                    }

                    TextView tvSubtitle = view.FindViewById<TextView>(Resource.Id.tv_onboarding_item_subtitle);
                    if (tvSubtitle != null)
                    {
                        tvSubtitle.Text = item.SubTitle;
                    }

                    TextView tvInfo = view.FindViewById<TextView>(Resource.Id.tv_onboarding_item_info);
                    if (tvInfo != null)
                    {
                        tvInfo.Text = item.Info;
                    }

                    ImageView ivHeaderIcon = view.FindViewById<ImageView>(Resource.Id.iv_onboarding_item_header_icon);
                    if (ivHeaderIcon != null)
                    {
                        // A name with no drawable yields 0 and an empty name yields -1, so both
                        // fail the positive check. Invisible hides the icon while keeping its
                        // space in the layout.
                        int resourceId = GetResourceId(_context, item.TitleImage);
                        if (0 < resourceId)
                        {
                            ivHeaderIcon.SetImageResource(resourceId);
                        }
                        else
                        {
                            ivHeaderIcon.Visibility = ViewStates.Invisible;
                        }
                    }

                    ImageView ivIcon = view.FindViewById<ImageView>(Resource.Id.iv_onboarding_item_icon);
                    if (ivIcon != null)
                    {
                        int resourceId = GetResourceId(_context, item.Image);
                        if (0 < resourceId)
                        {
                            ivIcon.SetImageResource(resourceId);
                        }
                        else
                        {
                            ivIcon.Visibility = ViewStates.Invisible;
                        }
                    }

                    // The adapter adds the page to the container itself, as PagerAdapter expects
                    // from InstantiateItem.
                    container.AddView(view);
                }
            }

            return view;
        }

        /// <summary>
        /// True only when the view is the very object returned by InstantiateItem.
        /// </summary>
        public override bool IsViewFromObject(View view, Object @object) => view == @object;

        /// <summary>
        /// Looks up a drawable by name in the app package. A null or empty name skips the lookup
        /// and returns -1, and an unknown name returns the 0 that GetIdentifier gives. An exception
        /// is written to the console and also returns -1.
        /// </summary>
        private int GetResourceId(Context context, string imageName)
        {
            var resourceId = -1;

            try
            {
                if (context?.Resources != null && !string.IsNullOrEmpty(imageName))
                {
                    resourceId = context.Resources.GetIdentifier(imageName, "drawable", _context.PackageName);
                }
            }
            catch (Exception exception)
            {
                System.Console.WriteLine(exception);
            }

            return resourceId;
        }
    }
}
