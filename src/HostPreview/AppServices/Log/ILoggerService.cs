namespace HostPreview.AppServices.Log
{
    /// <summary>
    /// Writes the application's log messages.
    /// </summary>
    public interface ILoggerService
    {
        /// <summary>
        /// Logs an information message.
        /// </summary>
        void Info(string message);
    }
}
