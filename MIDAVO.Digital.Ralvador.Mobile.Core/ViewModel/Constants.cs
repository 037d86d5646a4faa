/*
 * Holds maximum character lengths for name, address, phone, car name, license plate and box id
 * inputs. Street number and postal code allow 5, box id 11, and the rest 25.
 */
using Xamarin.Essentials;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel
{
    public static class Constants
    {
        public const int MaxLengthFirstName = 25;
        public const int MaxLengthLastName = 25;
        public const int MaxLengthStreet = 25;
        public const int MaxLengthStreetNumber = 5;
        public const int MaxLengthPostalCode = 5;
        public const int MaxLengthCity = 25;
        public const int MaxLengthPhone = 25;
        public const int MaxLengthCarName = 25;
        public const int MaxLengthLicensePlate = 25;
        public const int MaxLengthBoxId = 11;
    }
}
