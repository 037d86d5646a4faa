using System;

namespace Com.Obrevan.Mobile.Manager
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.obrevan.mobile.manager']/class[@name='CardManager'][@deprecated='Use the 'CardManager' type. This type will be removed in a future release.']"
    [global::Android.Runtime.Register ("com/obrevan/mobile/manager/CardManager", DoNotGenerateAcw=true)]
    [global::System.Obsolete ("Use the 'CardManager' type. This type will be removed in a future release.", true)]
    public abstract class CardManagerConsts : CardManager
    {
        /// <summary>
        /// Private constructor on an abstract type, with use rejected at compile time by Obsolete,
        /// so this type can never be instantiated.
        /// </summary>
        CardManagerConsts ()
        {
        }
    }
}
