/*
 * Checks that settings encoded by one TuringService are applied unchanged by another. It also
 * checks that a malformed string is refused, leaving UpdateDone false and the settings at their
 * initial values.
 */
using HostPreview.Common.Services;
using Turing;
using Xunit;
using static ZalroRia.FENRARIXTuringMedias.FENRARIXTuringEnums;
using static ZalroRia.FENRARIXTuringMedias.FENRARIXTuringMedias;

namespace HostPreview.Tests
{
    public class TuringServiceTests
    {
        private static TuringWrapper.DriverFeatureValues ChangedSettings()
        {
            TuringWrapper.DriverFeatureValues values = new TuringWrapper.DriverFeatureValues();
            values.AlgorithmVersion = EAlgorithmVersion.eAlgorithmVersion2;
            values.Orientation = (EOrientation)1;
            // int.MaxValue puts the largest int through the encoding.
            values.MediaSize = (EMediaSize)int.MaxValue;
            values.MediaType = EMediaType.eMediaTypeUndefined;
            values.Resolution = EResolution.eResolutionNotAvailable;
            values.ColorAdjustment = (EOnOff)1;
            return values;
        }

        [Fact]
        public void EncodedSettingsAreTakenBackUnchanged()
        {
            TuringService preview = new TuringService { DriverFeaturesValues = ChangedSettings() };
            TuringService driver = new TuringService();

            // The encoded string is the only link between the two instances.
            Assert.True(driver.UpdateDriverFeatures(preview.EncodeFibonacci()));

            Assert.True(driver.UpdateDone);
            // Compared with a fresh copy of the same settings.
            Assert.Equal(ChangedSettings(), driver.DriverFeaturesValues);
        }

        [Fact]
        public void MalformedStringsAreNotApplied()
        {
            string encoded = new TuringService { DriverFeaturesValues = ChangedSettings() }.EncodeFibonacci();
            // ColorAdjustment, the last setting, is 1: its code is that of 4 (3 + 1), "101" and "1".
            string oneCodeShort = encoded.Substring(0, encoded.Length - 4);

            // An empty string, the right string with every 0 turned into 2, and a string one code
            // short.
            foreach (string malformed in new[] { "", encoded.Replace('0', '2'), oneCodeShort })
            {
                TuringService service = new TuringService();
                Assert.False(service.UpdateDriverFeatures(malformed));
                Assert.False(service.UpdateDone);
                // A fresh service starts with eMediaTypeNotAvailable, so this shows nothing was
                // partly applied.
                Assert.Equal(EMediaType.eMediaTypeNotAvailable, service.DriverFeaturesValues.MediaType);
            }
        }
    }
}
