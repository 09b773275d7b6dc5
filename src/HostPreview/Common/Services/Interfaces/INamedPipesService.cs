/*
 * Declares a named-pipe service that is generic in its content type: it starts on an input and an
 * output pipe name, sends content under an integer id, and hands received messages to callbacks
 * registered per id.
 */
using HostPreview.Common.Types.Interfaces;

namespace HostPreview.Common.Services.Interfaces
{
    /// <summary>
    /// Members carry explicit values 101 to 107, so each value stays fixed even if members are
    /// reordered.
    /// </summary>
    public enum EComLibMessages
    {
        ePrintPreviewIsReady         = 101,
        eSendFibonacciString         = 102,
        eSendRollsData               = 103,
        eEndRollData                 = 104,
        eSendSoftwareLink            = 105,
        ePrintPreviewReturnValues    = 106,
        ePrintPreviewVersionError    = 107
    }
    public interface INamedPipesService<T>
    {
        NamedPipesServicestatus Status { get; }
        bool Start(string inputPipe, string outputPipe);
        void Stop(bool isCancelPressed = false);
        void SendMessage(int id, T content);
        void RegisterCallBack(int id, NamedPipeServiceCallback<T> callback, Update update = null);

    }
    public delegate void NamedPipeServiceCallback<T>(INamedPipeMessage<T> message);
}
