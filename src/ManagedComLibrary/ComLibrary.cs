using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591
namespace ManagedComLibrary
{
    /// <summary>
    /// MessageResult has only OK and FALSE; the sender treats any value other than FALSE as
    /// delivered.
    /// </summary>
    class ComLibrary
    {
        // Start connection on Pipe
        [DllImport("hpicl.dll")]
        public static extern void StartPipe(string pipeName);

        // Stop connection on Pipe
        [DllImport("hpicl.dll")]
        public static extern int StopPipe(string pipeName);

        // Send message on pipe
        [DllImport("hpicl.dll")]
        public static extern MessageResult SendPipeMessage(string pipeName, int msgId, [MarshalAs(UnmanagedType.AsAny)] Object content, int size);

        // Register call back for incoming messages
        [DllImport("hpicl.dll")]
        public static extern void RegisterForMessage(string pipeName, int msgId, PipeCallback callback);

        // Message Results
        public enum MessageResult
        {
            OK = 0,
            FALSE = 1
        }

        // definition of unmanaged callback
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void PipeCallback(IntPtr content);
    }
}
#pragma warning restore 1591
