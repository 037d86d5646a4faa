using System;
using Android.Runtime;

namespace Net.Selvofen.MC.Diagnostics {

	[Register ("net/selvofen/mc/diagnostics/DiagnosticsEvents", "", "Net.Selvofen.MC.Diagnostics.IDiagnosticsEventsInvoker")]
	public partial interface IDiagnosticsEvents : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
	}
}
