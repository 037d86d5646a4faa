/*
 * Old name for the diagnostics event constants, marked obsolete as an error so any use fails to
 * compile.
 */
namespace Net.Selvofen.MC.Diagnostics
{
	[global::System.Obsolete ("Use the '" + nameof (DiagnosticsEvents) + "' type. This type will be removed in a future release.", true)]
	[global::Android.Runtime.Register ("net/selvofen/mc/diagnostics/DiagnosticsEvents", DoNotGenerateAcw=true)]
	public  abstract class DiagnosticsEventsConsts : DiagnosticsEvents
	{
		DiagnosticsEventsConsts () {}
	}
}
