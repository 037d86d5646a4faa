using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Java.Lang;
using Message = MIDAVO.Digital.Mobile.Core.Service.PushNotification.Message;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Extensions
{
    /// <summary>
    /// Turns push messages into display texts, preferring the localization keys over the literal
    /// title and body.
    /// </summary>
    public static class MessageExtensions
    {
        /// <summary>
        /// Gets localized string from resource by key
        /// </summary>
        /// <param name="context"></param>
        /// <param name="name"></param>
        /// <param name="arguments">If there are placeholders in the string, this is an array of the values to replace them.</param>
        /// <returns></returns>
        static string GetLocalizedString(Context context, string name, params string[] arguments)
        {
            // An empty string is returned if the resources are missing or the lookup throws, for
            // example when no string matches the key.
            string result = string.Empty;

            try
            {
                Resources resources = context.Resources;

                if (resources != null)
                {
                    int resourceId    = resources.GetIdentifier(name, "string", context.PackageName);
                    // Null arguments become empty strings, so every value keeps its placeholder
                    // position; with args ["a", null, "b"] the format gets "a", "", "b".
                    Object[] jarguments = arguments?.Select(it => new String(it ?? string.Empty)).Cast<Object>().ToArray();

                    // Passing an empty array instead of null keeps format arguments out of a
                    // string that has no placeholders.
                    result = resources.GetString(resourceId, jarguments ?? new Object[] { });
                }
            }
            catch (Java.Lang.Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Get title for the notification, if available
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public static string GetTitle(this Message msg, Context context)
        {
            string result = string.Empty;

            // With no context nothing is looked up and the result is empty, even when msg.Title is
            // set.
            if (context != null)
            {
                if (!string.IsNullOrEmpty(msg.TitleLocKey))
                {
                    //for precaution, do not control whether values are empty (mostly - they are null)
                    if (msg.TitleLocKeyArgs != null && msg.TitleLocKeyArgs.Any())
                    {
                        result = GetLocalizedString(context, msg.TitleLocKey, msg.TitleLocKeyArgs);
                    }
                    else
                    {
                        result = GetLocalizedString(context, msg.TitleLocKey);
                    }
                }
                else
                {
                    // The literal title is used only when no loc key is present; it may be null.
                    result = msg.Title;
                }
            }
            

            return result;
        }

        /// <summary>
        /// Get body for the notification, if available
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public static string GetBody(this Message msg, Context context)
        {
            string result = string.Empty;

            if (context != null)
            {
                if (!string.IsNullOrEmpty(msg.BodyLocKey))
                {
                    //for precaution, do not control whether values are empty (mostly - they are null)
                    if (msg.BodyLocKeyArgs != null && msg.BodyLocKeyArgs.Any())
                    {
                        result = GetLocalizedString(context, msg.BodyLocKey, msg.BodyLocKeyArgs);
                    }
                    else
                    {
                        result = GetLocalizedString(context, msg.BodyLocKey);
                    }
                }
                else
                {
                    // The literal body is used only when no loc key is present; it may be null.
                    result = msg.Body;
                }
            }

            return result;
        }
    }
}
