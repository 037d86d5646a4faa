/*
 * Checks how raw advertisement bytes, an address and a signal strength become a box advertisement,
 * or null when the input is rejected, for protocol versions 2 and 3.
 */
using MIDAVO.Digital.Mobile.Core.Service.Bluetooth;
using Xunit;

namespace Ralvador.Tests.Service;

public class BoxAdvertisementTests
{
    [Fact]
    public void V2_takes_the_box_id_from_the_last_four_bytes()
    {
        var ad = BoxAdvertisementV2.Create(new byte[] { 0x01, 0x02, 0x42, 0x9D, 0x0C, 0x00 }, "AA:BB", -60);
        // The id is the last four bytes, written as upper-case hex joined by dashes.
        Assert.Equal("42-9D-0C-00", ad.BoxId);
        Assert.Equal("AA:BB", ad.Address);
        Assert.Equal(-60, ad.Rssi);
        // Three bytes are too few for a four-byte id, and a null address is rejected even when the
        // bytes are long enough.
        Assert.Null(BoxAdvertisementV2.Create(new byte[] { 0x42, 0x9D, 0x0C }, "AA:BB", -60));
        Assert.Null(BoxAdvertisementV2.Create(new byte[] { 0x42, 0x9D, 0x0C, 0x00 }, null, -60));
    }

    [Fact]
    public void V3_reads_the_box_id_at_the_platforms_offset_and_only_accepts_C3_boxes()
    {
        Assert.Equal("C3-06-48-D5", BoxAdvertisementV3.Create(new byte[] { 0, 0, 0, 0, 0, 0xC3, 0x06, 0x48, 0xD5 }, "AA", -50).BoxId);
        // The same id is read from nine bytes and from seven bytes, so the offset read depends on
        // the platform and not on a single fixed position.
        Assert.Equal("C3-06-48-D5", BoxAdvertisementV3.Create(new byte[] { 0, 0, 0, 0xC3, 0x06, 0x48, 0xD5 }, "AA", -50).BoxId);
        // A first id byte other than C3 means the box is not accepted.
        Assert.Null(BoxAdvertisementV3.Create(new byte[] { 0, 0, 0, 0, 0, 0x42, 0x06, 0x48, 0xD5 }, "AA", -50));
        // Four bytes are too short for any of the offsets, so the result is null.
        Assert.Null(BoxAdvertisementV3.Create(new byte[] { 0xC3, 0x06, 0x48, 0xD5 }, "AA", -50));
    }
}
