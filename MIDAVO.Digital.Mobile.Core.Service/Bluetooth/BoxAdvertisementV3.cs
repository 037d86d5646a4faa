using System;
using System.Text;

namespace MIDAVO.Digital.Mobile.Core.Service.Bluetooth
{
    public class BoxAdvertisementV3 : BoxAdvertisement
    {
        private const int ByteOffsetIOS = 3;
        private const int ByteOffsetAndroid = 5;

        private BoxAdvertisementV3(string boxId, string address, int rssi)
#if __MACCATALYST__
            : base(boxId, rssi)
#else
            : base(boxId, address, rssi)
#endif

        {
        }

        public static BoxAdvertisement Create(byte[] bytes, string address, int rssi)
        {
            BoxAdvertisement boxAdvertisement = null;

            try
            {
                // Android: shift = 5 (9 bytes)
                // iOS:     shift = 3 (7 bytes)
                var boxIdBytes = new byte[4];
                if (bytes.Length == 9)
                {
                    Buffer.BlockCopy(bytes, ByteOffsetAndroid, boxIdBytes, 0, boxIdBytes.Length);
                }
                else if (bytes.Length == 7)
                {
                    Buffer.BlockCopy(bytes, ByteOffsetIOS, boxIdBytes, 0, boxIdBytes.Length);
                }

                // for example: C3-06-48-D5
                var boxId = BuildBoxId(boxIdBytes);
                if (boxId != null && boxId.StartsWith("C3"))
                { 
                    boxAdvertisement = new BoxAdvertisementV3(boxId, address, rssi);
                }
            }
            catch (Exception)
            {
            }

            return boxAdvertisement;
        }

        private static string BuildBoxId(byte[] bytes)
        {
            if (bytes == null || bytes.Length < 4)
            {
                throw new ArgumentException("Input array must have at least 4 elements", nameof(bytes));
            }

            return new StringBuilder()
                .Append(bytes[0].ToString("X2"))  // Converts to hexadecimal and pads with 0 if necessary
                .Append("-")
                .Append(bytes[1].ToString("X2"))
                .Append("-")
                .Append(bytes[2].ToString("X2"))
                .Append("-")
                .Append(bytes[3].ToString("X2"))
                .ToString();
        }

    }
}
