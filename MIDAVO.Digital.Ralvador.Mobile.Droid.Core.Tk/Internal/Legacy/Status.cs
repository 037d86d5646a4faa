/*
 * Pairs a status code with a message; the parameterless constructor leaves Message as an empty
 * string.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy {
	public class Status
	{
		public StatusCode Code { get; set; }
		public string Message { get; set; } = "";

		public Status(StatusCode code, string message)
		{
			Code = code;
			Message = message;
		}

		public Status()
		{
		}
	}
}
