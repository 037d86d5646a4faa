using System;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.UserProfile;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Permissions;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.UserProfile;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Permissions;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.Bootstrapper
{
    /// <summary>
    /// Class containing static methods to return an mapped view/page for a viewmodel.
    /// </summary>
    public static class Navigatable2PageMapping
    {
        #region private members
        /// <summary>
        /// Keys are view model types and values are page types. Each key may appear only once, or
        /// the static initializer throws.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<Type, Type> PageMapping = new System.Collections.Generic.Dictionary<System.Type, System.Type>() {
            { typeof(EditUserProfileViewModel), typeof(EditUserProfilePage) },
            { typeof(PermissionsViewModel), typeof(PermissionsPage) },
        };

        /// <summary>
        /// This dictionary is empty and nothing in this class adds to it, so ViewForNavigatable
        /// always returns null.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<Type, Type> ViewMapping = new System.Collections.Generic.Dictionary<System.Type, System.Type>() {
        };

        #endregion
        /// <summary>
        /// Static method to return an mapped view/page for a viewmodel.
        /// </summary>
        /// <param name="viewModelType">The ViewModel type for the seeking mapped UI element.</param>
        public static Type PageForNavigatable(Type viewModelType)
        {
            // An unmapped view model yields null rather than an exception. A null viewModelType
            // makes ContainsKey throw ArgumentNullException.
            Type returnType = null;
            if (PageMapping.ContainsKey(viewModelType))
            {
                returnType = PageMapping[viewModelType];
            }
            return returnType;
        }

        /// <summary>
        /// Static method to return an mapped view/page for a viewmodel.
        /// </summary>
        /// <param name="viewModelType">The ViewModel type for the seeking mapped UI element.</param>
        public static Type ViewForNavigatable(Type viewModelType)
        {
            // Same contract as PageForNavigatable: null for an unmapped type,
            // ArgumentNullException for a null argument.
            Type returnType = null;
            if (ViewMapping.ContainsKey(viewModelType))
            {
                returnType = ViewMapping[viewModelType];
            }
            return returnType;
        }
    }
}
