/*
 * Exposes the Java library's build settings (build type "release", debug off, package name) as
 * managed constants and wraps the Java class com/ralvador/tapkeywrapperlib/BuildConfig. The class
 * handle, the threshold properties and the constructor all read one static peer-members table.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Ralvador.Tapkeywrapperlib
{
    [global::Android.Runtime.Register("com/ralvador/tapkeywrapperlib/BuildConfig", DoNotGenerateAcw=true)]
    public sealed class BuildConfig : global::Java.Lang.Object
    {
        // The following are fields from: com.ralvador.tapkeywrapperlib.BuildConfig

        [global::Android.Runtime.Register("BUILD_TYPE")]
        public const string BuildType = "release";

        /// <summary>
        /// Because these are const, their values are copied into any calling assembly at compile
        /// time, so changing them here means rebuilding those callers.
        /// </summary>
        [global::Android.Runtime.Register("DEBUG")]
        public const bool Debug = false;

        [global::Android.Runtime.Register("LIBRARY_PACKAGE_NAME")]
        public const string LibraryPackageName = "com.ralvador.tapkeywrapperlib";

        /// <summary>
        /// This is the single table of JNI class and method lookups for this Java class, and every
        /// member below reads it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralvador/tapkeywrapperlib/BuildConfig", typeof (BuildConfig));

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper takes over the JNI
        /// reference.
        /// </summary>
        internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java peer is already attached, so a second Java object is not
            // created.
            if (Handle != IntPtr.Zero)
                return;

            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // The new local reference is bound to this wrapper, which takes ownership of it,
            // before FinishCreateInstance completes construction.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }
    }
}
