/*
 * Product kinds with explicit codes; no member is zero, so default(ProductTypes) names no product.
 */
namespace MIDAVO.Digital.Mobile.Core.Enums
{
    public enum ProductTypes
    {
        Box = 1,
        Dongle = 2,
        Hardware = 4,
        Demo = 5,
        CarApi = 99
        
    }

}
