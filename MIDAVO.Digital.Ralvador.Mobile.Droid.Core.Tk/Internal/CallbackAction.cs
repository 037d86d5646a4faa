/*
 * Adapts a .NET Action<T> to the wrapper library's IFunc so that Java code can call it back.
 * Invoke converts the Java argument to T when its runtime type matches, passes it to the action,
 * and returns null to Java in every case.
 */
using System;
using Com.Ralvador.Tapkeywrapperlib;
using Java.Lang;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal {
    internal class CallbackAction<T> : Java.Lang.Object, IFunc where T : class {
        readonly System.Action<T> _action;

        public CallbackAction(System.Action<T> action) {
            _action = action;
        }

        public Java.Lang.Object Invoke(Java.Lang.Object arg) {
            try {
                if(arg is Java.Lang.String && typeof(T) == typeof(string)) {
                    T v = arg.ToString() as T;
                    _action(v);
                }
                else if(arg is Integer && typeof(T) == typeof(int)) {
                    T v = (T)(object)(int)arg;
                    _action(v);
                }
                else if(arg is Com.Ralvador.Tapkeywrapperlib.Status && typeof(T) == typeof(Com.Ralvador.Tapkeywrapperlib.Status)) {
                    T v = arg as T;
                    _action(v);        
                }
                else if(arg is null) {
                    _action(null);
                }
                else {
                    // Any other argument reaches the action as default(T), including a Java type
                    // that does not match T; the class constraint makes that value null.
                    _action(default(T));
                }
            } 
            catch(System.Exception ex) {
                Console.WriteLine(ex);
            }
            return null;
        }
    }
}
