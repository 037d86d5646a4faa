using Xamarin.Forms;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Extensions
{
    public static class ElementExtensions
    {
        /// <summary>
        /// Walks up the parent chain and returns the nearest ancestor of type T, never the element
        /// itself; null when the element is null or no ancestor matches.
        /// </summary>
        public static Element FindParent<T>(this Element view)
            where T : Element
        {
            var parent = view?.Parent;

            if (parent == null)
            {
                return null;
            }

            if (parent is T typedParent)
            {
                return typedParent;
            }

            return parent.FindParent<T>();
        }

        /// <summary>
        /// Walks up the parent chain and returns the nearest ancestor's BindingContext that is a
        /// T; null when none is.
        /// </summary>
        public static T FindParentBindingContext<T>(this Element view)
            where T : class
        {
            for (var parent = view?.Parent; parent != null; parent = parent.Parent)
            {
                if (parent.BindingContext is T context)
                {
                    return context;
                }
            }

            return null;
        }
    }
}
