/*
 * Holds a command's status code, its raw response bytes and its per-user results.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy {
	public class CommandResult
	{
		public StatusCode CommandResultCode { get; set; }
		public byte[] ResponseData { get; set; }
		public UserCommandResult[] UserCommandResults { get; set; }
	}
}
