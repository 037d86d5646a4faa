/*
 * Converts the wrapper library's list of local keys into .NET KeyInformation objects and always
 * hands the callback a list. Items are copied one by one. The two grant validity dates arrive as
 * Java dates and are formatted to text, then parsed back. ValidBefore, AutoRenewedAt and
 * RenewableFrom arrive as strings and are parsed directly. Any field that fails to convert stays
 * null.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Ralvador.Tapkeywrapperlib;
using Java.Lang;
using Java.Text;


namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy.Func {
    internal class QueryLocalKeysOnFinish : Java.Lang.Object, IFunc {
        readonly Action<List<KeyInformation>> _callback;

        public QueryLocalKeysOnFinish(Action<List<KeyInformation>> callback) {
            _callback = callback;
        }

        public Java.Lang.Object Invoke(Java.Lang.Object result) {
            var androidResult = new List<KeyInformation>();

            try {
                // Anything other than a JavaList yields an empty list, and items of any other type
                // are skipped.
                if(result is JavaList androidKeyInformationEnumerable) {
                    foreach(var androidInfo in androidKeyInformationEnumerable) {
                        if(androidInfo is Com.Ralvador.Tapkeywrapperlib.KeyInformation info) {
                            var keyInformation = new KeyInformation {
                                GrantId = info.GrantId,
                                GrantLockTitle = info.GrantBoundLockTitle,
                                PhysicalLockId = info.GrantBoundLockPhysicalLockId,
                            };

                            // The pattern keeps milliseconds and the Z zone offset in the text
                            // passed to ToDateTimeOffset.
                            var dateFormat = new SimpleDateFormat("yyyy-MM-dd'T'HH:mm:ss.SSSZ");
                            keyInformation.GrantValidFrom = null;
                            if(info.GrantValidFrom != null) {
                                try {
                                    var str = dateFormat.Format(info.GrantValidFrom);
                                    keyInformation.GrantValidFrom = ToDateTimeOffset(str);
                                }
                                catch(System.Exception) {
                                }
                            }
                            keyInformation.GrantValidBefore = null;
                            if(info.GrantValidBefore != null) {
                                try {
                                    var str = dateFormat.Format(info.GrantValidBefore);
                                    keyInformation.GrantValidBefore = ToDateTimeOffset(str);
                                }
                                catch(System.Exception) {
                                }
                            }
                            keyInformation.OwnerName = info.OwnerName;
                            keyInformation.ValidBefore = ToDateTimeOffset(info.ValidBefore);
                            keyInformation.AutoRenewedAt = ToDateTimeOffset(info.AutoRenewedAt);
                            keyInformation.RenewableFrom = ToDateTimeOffset(info.RenewableFrom);

                            androidResult.Add(keyInformation);
                        }
                    }
                }
            }
            catch(System.Exception) {
            }

            // An exception inside the loop drops the current item and all later ones but keeps
            // those already added. The callback runs outside the try, so its own exceptions
            // propagate.
            _callback?.Invoke(androidResult);

            return null;
        }

        /// <summary>
        /// Returns null for null, empty or unparseable text; DateTimeOffset.Parse uses the current
        /// culture.
        /// </summary>
        DateTimeOffset? ToDateTimeOffset(string s) {
            DateTimeOffset? result = null;
            try {
                if(!string.IsNullOrEmpty(s))
                    result = DateTimeOffset.Parse(s);
            }
            catch(System.Exception) {
            }

            return result;
        }
    }
}
