/*
 * Declares a service that holds driver feature values and a done flag, with one method taking an
 * encoded string and returning success and one returning an encoded string.
 */
namespace HostPreview.Common.Services.Interfaces
{
    public delegate void Update();

    public interface ITuringService
    {
        Turing.TuringWrapper.DriverFeatureValues DriverFeaturesValues { get; set; }
        bool UpdateDone { get; set; }
        bool UpdateDriverFeatures(string encodedString);
        string EncodeFibonacci();

    }
}
