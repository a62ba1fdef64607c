using System;
using System.Text;
using Quatalix.Rates;
using Xunit;

namespace Galaxy.Tests
{
    public class RateDllTests
    {
        // Prices a Priority parcel as Form1.UpdatePostageDisplay does: weight in tenths of an
        // ounce, no dimensions, retail level, postmark date as MM/dd/yyyy; postage comes back in mils.
        private static int Price(int zone, int weightTenths, out int postage)
        {
            int weight = weightTenths;
            bool oversize = false, machinable = true, balloon = false, cubic = false;
            int discountLevel = 0;
            postage = 0;
            return RateDll.GetDomesticRate2016(RateDll.POSTAGE_CLASS_PRIORITY, RateDll.SHAPE_RECT_PARCEL, zone, false,
                ref weight, 0, 0, 0, ref oversize, ref machinable, ref balloon, ref postage, new StringBuilder(1000),
                new StringBuilder("CA"), false, ref discountLevel, ref cubic, false, false, 0,
                new StringBuilder(RateDll.PostageRateJan2020.ToString("MM/dd/yyyy")), true);
        }

        [Fact]
        public void PostageRisesWithWeightAndZoneAndTooHeavyIsAnError()
        {
            Assert.Equal(RateDll.NO_ERRORS, RateDll.InitializeRE2015());
            Assert.Equal(RateDll.NO_ERRORS, RateDll.SetRateVersion2015(RateDll.PostageRateJan2020.ToString("MM/dd/yyyy")));

            Assert.Equal(RateDll.NO_ERRORS, Price(4, 160, out int oneLbZone4));
            Assert.Equal(RateDll.NO_ERRORS, Price(4, 480, out int threeLbZone4));
            Assert.Equal(RateDll.NO_ERRORS, Price(8, 160, out int oneLbZone8));
            Assert.True(oneLbZone4 > 0);
            Assert.True(threeLbZone4 > oneLbZone4);
            Assert.True(oneLbZone8 > oneLbZone4);

            Assert.Equal(RateDll.EXCEEDS_SERVICE_WEIGHT, Price(4, 71 * 160, out int tooHeavy));
            Assert.Equal(0, tooHeavy);
        }
    }
}
