/*
 * Declares a counted queue of typed pipe messages that accepts either a ready message or an id
 * plus content to wrap into one.
 */
using HostPreview.Common.Types.Interfaces;
using System.Collections.Concurrent;

namespace HostPreview.Common.Managers.Interfaces
{
    public interface IMessageQueueManager<T>
    {
        int Count { get; }
        void EnqueueMessageFromData(int id, T message);
        INamedPipeMessage<T> Dequeue();
        void Enqueue(INamedPipeMessage<T> message);
    }
}
