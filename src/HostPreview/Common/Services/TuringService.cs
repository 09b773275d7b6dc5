using Turing;
using HostPreview.Common.Services.Interfaces;

namespace HostPreview.Common.Services
{
    /// <summary>
    /// Class that provides application level driver features services.
    /// </summary>
    public class TuringService : ITuringService
    {
        public TuringService()
        {
            this.UpdateDone = false;
        }
        /// <summary>
        /// Gets or sets Driver Features Values.
        /// </summary>
        public TuringWrapper.DriverFeatureValues DriverFeaturesValues { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether an driver feature update is done.
        /// </summary>
        public bool UpdateDone { get; set; }

        /// <summary>
        /// Updates the service values with the provided string with fibonacci encoded data.
        /// </summary>
        /// <param name="encodedString">The string with fibonacci encoded data.</param>
        /// <returns>A boolean indicating whether the update is successful.</returns>
        public bool UpdateDriverFeatures(string encodedString)
        {
            bool operationDone = false;
            // If decoding fails, DriverFeaturesValues is still replaced by whatever the native
            // call returns, and UpdateDone becomes false.
            this.DriverFeaturesValues = TuringWrapper.DecodeFibonacciManaged(encodedString, ref operationDone);
            this.UpdateDone = operationDone;
            return UpdateDone;
        }

        /// <summary>
        /// Gets an encoded value with service properties.
        /// </summary>
        /// <returns>A string with encoded driver feature data.</returns>
        public string EncodeFibonacci()
        {
            // This encodes the values as they currently stand, which are default values if no
            // decode has been done.
            return TuringWrapper.EncodeFibonacciManaged(this.DriverFeaturesValues);
        }
    }
}
