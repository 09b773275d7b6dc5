using HostPreview.Common.Managers.Interfaces;
using HostPreview.Common.Types;
using HostPreview.Common.Types.Interfaces;
using System.Collections.Generic;

namespace HostPreview.Common.Managers
{
    /// <summary>
    /// Queue used to store messages to be sent through a named Pipe
    /// </summary>
    /// <typeparam name="T">The message content type.</typeparam>
    public class MessageQueueManager<T> : Queue<INamedPipeMessage<T>>, IMessageQueueManager<T>
{
        private readonly object m_lock = new object();

        public MessageQueueManager()
        {
        }

        /// <summary>
        /// This is an explicit interface member that passes through the queue's own Count.
        /// </summary>
        int IMessageQueueManager<T>.Count
        {
            get { return this.Count; }
        }

        /// <summary>
        /// Add a message to the queue  
        /// </summary>
        /// <param name="message">The message to add.</param>
        public new void Enqueue(INamedPipeMessage<T> message)
        {
            // Senders enqueue while the sender task dequeues on another thread, so Enqueue (which
            // EnqueueMessageFromData calls) and Dequeue take the same lock.
            lock (m_lock)
            {
                base.Enqueue(message);
            }
        }

        /// <summary>
        /// Creates and add a message to the queue
        /// </summary>
        /// <param name="id">The message id.</param>
        /// <param name="data">The message content.</param>
        public void EnqueueMessageFromData(int id, T data)
        {
            INamedPipeMessage<T> message = new NamedPipeMessage<T>(id, data);
            
            Enqueue(message);
        }
        /// <summary>
        /// Get the next message from the queue
        /// </summary>
        /// <returns>The next message.</returns>
        public new INamedPipeMessage<T> Dequeue()
        {
            lock (m_lock)
            {
                return base.Dequeue();
            }
        }
    }
}
