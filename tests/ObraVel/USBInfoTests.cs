/*
 * Calls USBInfo directly with license blocks whose date or count fields are bad, checking it fails
 * and leaves the product code at 0.
 */
using System;
using ObraVel;
using Xunit;

namespace Tests.ObraVel
{
    public class USBInfoTests
    {
        [Theory]
        [InlineData("a,b,c,d,e,f,g,h,2O27,6,30,2026,6,30,0,0,0,12,2,2!", "Corrupt License File on USB Dongle")]
        [InlineData("a,b,c,d,e,f,g,h,2027,O6,30,2026,6,30,0,0,0,12,2,2!", "Corrupt License File on USB Dongle")]
        [InlineData("a,b,c,d,e,f,g,h,1999,6,30,2026,6,30,0,0,0,12,2,2!", null)]
        [InlineData("a,b,c,d,e,f,g,h,2027,6,30,2026,6,30,0,0,0,-1,2,2!", null)]
        public void BadLicenseFailsBeforeItsProductCode(string text, string message)
        {
            // Start values the ref arguments must not be judged by; only product is checked.
            DateTime valid = new DateTime(2000, 1, 1), entitled = valid;
            int product = 0, runs = 0, flags = 0;
            using (WordProducts form = new WordProducts())
            using (Dialogs dialogs = new Dialogs())
            {
                Assert.False(form.USBInfo(Device.License(10000, text), true, false, ref valid, ref entitled, ref product, ref runs, ref flags));
                Assert.Equal(message == null ? new string[0] : new[] { message }, dialogs.Messages);
                Assert.Equal(0, product);
            }
        }
    }
}
