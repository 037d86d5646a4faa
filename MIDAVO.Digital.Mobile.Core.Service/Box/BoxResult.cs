using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Service.Box
{
    /// <summary>
    /// What a box answered to a trigger, with the feedback bytes it sent, the signal strength and
    /// the local key used.
    /// </summary>
    public class BoxResult
    {
        public BoxResult(string boxId, KeyBoxStatus status, byte[] feedback = null)
        {
            BoxId = boxId;
            Status = status;
            Feedback = feedback;
        }

        public string BoxId { get; }

        public KeyBoxStatus Status { get; }

        public byte[] Feedback { get; }

        public int Rssi { get; set; }

        public LocalKeyInfo LocalKeyInfo { get; set; }
    }
}
