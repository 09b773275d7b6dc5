/*
 * Checks that MessageQueueManager hands messages out first in, first out, whether they are added
 * as built messages or from an id and data. It also checks that none are lost or reordered while
 * one thread enqueues and another dequeues.
 */
using HostPreview.Common.Managers;
using HostPreview.Common.Managers.Interfaces;
using HostPreview.Common.Types;
using System;
using System.Threading.Tasks;
using Xunit;

namespace HostPreview.Tests
{
    public class MessageQueueManagerTests
    {
        [Fact]
        public void MessagesComeOutInTheOrderTheyWentIn()
        {
            MessageQueueManager<object> outbox = new MessageQueueManager<object>();
            // The same queue seen through its interface, so both ways of adding feed one queue.
            IMessageQueueManager<object> queue = outbox;

            outbox.Enqueue(new NamedPipeMessage<object>(101, "first"));
            queue.EnqueueMessageFromData(102, "second");
            Assert.Equal(2, queue.Count);

            var first = queue.Dequeue();
            var second = queue.Dequeue();
            Assert.Equal(101, first.Id);
            Assert.Equal("first", first.Content);
            Assert.Equal(102, second.Id);
            Assert.Equal("second", second.Content);
            Assert.Equal(0, queue.Count);
        }

        [Fact]
        public void MessagesEnqueuedWhileAnotherThreadDequeuesAreAllKept()
        {
            const int total = 200000;
            IMessageQueueManager<object> queue = new MessageQueueManager<object>();
            Task sender = Task.Run(() =>
            {
                for (int i = 0; i < total; i++)
                {
                    queue.EnqueueMessageFromData(i, null);
                }
            });

            int next = 0;
            DateTime deadline = DateTime.UtcNow.AddSeconds(20);
            // The deadline ends the loop if messages go missing, leaving next below total so the
            // last assertion fails.
            while (next < total && DateTime.UtcNow < deadline)
            {
                // Count is checked first so Dequeue is never called on an empty queue.
                if (queue.Count > 0)
                {
                    Assert.Equal(next++, queue.Dequeue().Id);
                }
            }
            sender.Wait();
            Assert.Equal(total, next);
        }
    }
}
