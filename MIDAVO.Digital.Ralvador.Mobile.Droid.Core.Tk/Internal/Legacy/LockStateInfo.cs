/*
 * Plain result of a lock state query: manufacturer id, firmware type and firmware version.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy {
	public class LockStateInfo 
	{
		public int ManufacturerId { get; set; }
		public string FwType { get; set; }
		public long FwVersion { get; set; }
	}
}
