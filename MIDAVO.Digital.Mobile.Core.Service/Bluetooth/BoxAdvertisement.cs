namespace MIDAVO.Digital.Mobile.Core.Service.Bluetooth
{
    /// <summary>
    /// One Bluetooth advertisement of a box: which box, from which device address, how strong.
    /// </summary>
    public abstract class BoxAdvertisement
    {
        protected BoxAdvertisement(string boxId, string address, int rssi)
        {
            BoxId = boxId;
            Address = address;
            Rssi = rssi;
        }

        public string BoxId { get; }

        public string Address { get; }

        public int Rssi { get; }
    }
}
