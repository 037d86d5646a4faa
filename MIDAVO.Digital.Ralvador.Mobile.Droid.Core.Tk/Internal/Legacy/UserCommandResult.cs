/*
 * Per-user outcome of a command: status code, raw response bytes, and the user's id and name.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy {
	public class UserCommandResult
	{
		public StatusCode UserCommandResultCode { get; set; }
		public byte[] ResponseData { get; set; }
		public string UserId { get; set; }
		public string UserName { get; set; }
	}
}
