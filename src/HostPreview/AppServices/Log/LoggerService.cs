using System;

namespace HostPreview.AppServices.Log
{
    /// <summary>
    /// Logger that writes each message as a line to standard output.
    /// </summary>
    public class LoggerService : ILoggerService
    {
        /// <summary>
        /// Logs an information message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void Info(string message)
        {
            Console.WriteLine(message);
        }
    }
}
