/*
 * Runs both ends of the pipe link in one process. The preview side applies a received settings
 * string to a TuringService and answers the end-roll message with its encoded settings. The driver
 * side, on the same two pipe names swapped, sends the string and waits for that answer. The main
 * thread then prints the outcome, stops both services and deletes the files named after the pipes.
 */
using HostPreview.AppServices;
using HostPreview.AppServices.Log;
using HostPreview.Common.Services;
using HostPreview.Common.Services.Interfaces;
using HostPreview.Common.Types.Interfaces;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace HostPreview.Example
{
    /// <summary>
    /// The preview's end and the driver's end exchanging the driver's settings over the pipes.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Message content arrives as a pointer to a zero-terminated ANSI string, which is copied
        /// out here.
        /// </summary>
        private static string Text(INamedPipeMessage<object> message)
        {
            return Marshal.PtrToStringAnsi((IntPtr)message.Content);
        }

        private static void StopWhenStarted(INamedPipesService<object> service)
        {
            // Waits at most five seconds for the Started status, and Stop is called whether or not
            // it came.
            SpinWait.SpinUntil(() => service.Status == NamedPipesServicestatus.Started, 5000);
            service.Stop();
        }

        /// <summary>
        /// Sends the settings string of the command line from the driver's end and prints what
        /// the preview's end applied and returned.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Usage: mono HostPreview.Example.exe \"<settings string>\"");
                return 1;
            }
            // ServiceLocator.Get throws for a type never registered, so the logger goes in before
            // any service is made.
            ServiceLocator.Register<ILoggerService>(new LoggerService());
            // The process id makes the pipe names differ between runs going at the same time.
            string suffix = Process.GetCurrentProcess().Id.ToString();
            string toPreview = "hostpreview-example-in-" + suffix;
            string toDriver = "hostpreview-example-out-" + suffix;

            // The preview's end, as the application runs it.
            TuringService turing = new TuringService();
            INamedPipesService<object> preview = new NamedPipesService<object>();
            preview.Start(toPreview, toDriver);
            preview.RegisterCallBack((int)EComLibMessages.eSendFibonacciString, message => turing.UpdateDriverFeatures(Text(message)));
            // The handler does nothing; the second delegate, run after it, sends the encoded
            // settings back.
            preview.RegisterCallBack((int)EComLibMessages.eEndRollData, message => { },
                () => preview.SendMessage((int)EComLibMessages.ePrintPreviewReturnValues, turing.EncodeFibonacci()));

            // The printer driver's end, which is not rebuilt: a second service on the crossed pipes.
            string returned = null;
            ManualResetEventSlim answered = new ManualResetEventSlim();
            INamedPipesService<object> driver = new NamedPipesService<object>();
            driver.Start(toDriver, toPreview);
            driver.RegisterCallBack((int)EComLibMessages.ePrintPreviewReturnValues, message =>
            {
                returned = Text(message);
                answered.Set();
            });
            driver.SendMessage((int)EComLibMessages.eSendFibonacciString, args[0]);
            // Sent after the settings string so that, with messages handled in order, the answer
            // encodes the settings just applied.
            driver.SendMessage((int)EComLibMessages.eEndRollData, string.Empty);

            // Waits up to thirty seconds; on timeout the settings are still printed and the answer
            // shows as missing.
            bool gotAnswer = answered.Wait(TimeSpan.FromSeconds(30));
            Console.WriteLine("Settings applied: " + (turing.UpdateDone ? "yes" : "no"));
            Console.WriteLine("Orientation: " + turing.DriverFeaturesValues.Orientation);
            Console.WriteLine("Media size: " + turing.DriverFeaturesValues.MediaSize);
            Console.WriteLine("Media type: " + turing.DriverFeaturesValues.MediaType);
            Console.WriteLine("Returned: " + (gotAnswer ? returned : "(no answer)"));

            StopWhenStarted(driver);
            StopWhenStarted(preview);
            // Removes any files named after the pipes from the temporary folder; File.Delete does
            // nothing where one is absent.
            File.Delete(Path.Combine(Path.GetTempPath(), toPreview));
            File.Delete(Path.Combine(Path.GetTempPath(), toDriver));
            return 0;
        }
    }
}
