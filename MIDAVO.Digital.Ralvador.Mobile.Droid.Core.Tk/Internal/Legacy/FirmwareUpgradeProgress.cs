/*
 * Snapshot of a firmware upgrade; UpgradeFirmware reports Completed once Progress reaches 1 or
 * more.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy
{
    public class FirmwareUpgradeProgress
	{
		public int NumberOfChunksCompleted { get; set; }
		public double Progress { get; set; }
		public bool HasActivationStarted { get; set; }
	}
}
