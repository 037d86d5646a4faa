using System;
using System.Collections.Generic;
using System.Text;

namespace MIDAVO.Digital.Mobile.Core.Service.Bluetooth
{
    public class BoxAdvertisementV2 : BoxAdvertisement
    {
        private BoxAdvertisementV2(string boxId, string address, int rssi)
#if __MACCATALYST__
            : base(boxId, rssi)
#else
            : base(boxId, address, rssi)
#endif
        {
        }

        public static BoxAdvertisement Create(byte[] manufacturerSpecificData, string address, int rssi)
        {
            BoxAdvertisement boxAdvertisement = null;
            if (manufacturerSpecificData != null && manufacturerSpecificData.Length >= 4 && manufacturerSpecificData.Length <= 8 && !string.IsNullOrEmpty(address))
            {
                try
                {
                    var boxIdByteCount = 4;
                    var boxIdBytes = new byte[boxIdByteCount];
                    Buffer.BlockCopy(manufacturerSpecificData, manufacturerSpecificData.Length - boxIdByteCount, boxIdBytes, 0, boxIdBytes.Length);
                    var boxId = ToBoxId(boxIdBytes);
                    boxAdvertisement = new BoxAdvertisementV2(boxId, address, rssi);
                }
                catch (Exception)
                {
                }
            }

            return boxAdvertisement;
        }

        // TIS device ids are displayed like this: "42-9D-0C-00"
        private static string ToBoxId(byte[] bytes)
        {
            var builder = new StringBuilder(bytes.Length * 2);
            foreach (var bytePart in bytes)
            {
                builder.AppendFormat("{0:x2}".ToUpper() + "-", bytePart);
            }
            
            builder = builder.Remove(builder.Length - 1, 1); // remove last "-"

            return builder.ToString();
        }
    }
}
