/*
 * Declares a pipe message as a settable integer id plus typed content, along with the state enums
 * for the pipe service and for individual messages.
 */
namespace HostPreview.Common.Types.Interfaces
{
    public interface INamedPipeMessage<T>
    {
        int Id { get; set; }
        T Content { get; set; }
    }
    public enum NamedPipesServicestatus
    {
        Stopped,
        Started,
        Stopping,
        Starting
    }
    public enum NamedPipesMessageStatus
    {
        Enqueu,
        Readed,
        Sended
    }
}
