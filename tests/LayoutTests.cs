/*
 * Checks the marshalled sizes and the field offset of the ADS structs, and that ADST_VALUE's
 * fields share storage.
 */
using System.Runtime.InteropServices;
using TCSYSTEMLib;
using Xunit;

public class LayoutTests
{
    [Fact]
    public void AdsStructsKeepTheirUnmanagedLayouts()
    {
        Assert.Equal(24, Marshal.SizeOf(typeof(AdsNotificationHeader2)));
        Assert.Equal(16, (int)Marshal.OffsetOf(typeof(AdsNotificationHeader2), "data"));
        Assert.Equal(8, Marshal.SizeOf(typeof(AmsAddr)));
        Assert.Equal(34, Marshal.SizeOf(typeof(AdsSymbolEntry2)));
        Assert.Equal(30, Marshal.SizeOf(typeof(AdsSymbolEntry)));
        Assert.Equal(32, Marshal.SizeOf(typeof(AdsNotificationAttrib)));
        Assert.Equal(21, Marshal.SizeOf(typeof(AdsStampHeader)));
        Assert.Equal(25, Marshal.SizeOf(typeof(AdsNotificationStream)));

        // -1 read back as ulVal gives 4294967295. Setting ucVal to 5 over 0x100 changes only the
        // low byte, giving 0x105.
        var value = new ADST_VALUE { lVal = -1 };
        Assert.Equal(4294967295u, value.ulVal);
        value.i64Val = 0x100;
        value.ucVal = 5;
        Assert.Equal(0x105, value.i64Val);
    }
}
