/*
 * Tests two NamedPipesService instances started on crossed pipe names within one process, one
 * standing for the preview and one for the driver. xUnit makes a new instance for each test, so
 * every test gets fresh services and a fresh record of received messages. Callbacks add "id:text"
 * strings to that record, and NextReceived takes them in arrival order, failing after twenty
 * seconds. Dispose stops both services and deletes files named after the pipes.
 */
using HostPreview.AppServices;
using HostPreview.AppServices.Log;
using HostPreview.Common.Services;
using HostPreview.Common.Services.Interfaces;
using HostPreview.Common.Types.Interfaces;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace HostPreview.Tests
{
    public class NamedPipesServiceTests : IDisposable
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);

        private readonly INamedPipesService<object> m_preview = new NamedPipesService<object>();
        private readonly INamedPipesService<object> m_driver = new NamedPipesService<object>();
        private readonly BlockingCollection<string> m_received = new BlockingCollection<string>();
        /// <summary>
        /// Empty until StartBoth runs, so Dispose deletes nothing in a test that never started the
        /// pipes.
        /// </summary>
        private string[] m_pipeNames = new string[0];

        public NamedPipesServiceTests()
        {
            ServiceLocator.Register<ILoggerService>(new LoggerService());
        }

        public void Dispose()
        {
            StopWhenStarted(m_preview);
            StopWhenStarted(m_driver);
            foreach (string pipeName in m_pipeNames)
            {
                File.Delete(Path.Combine(Path.GetTempPath(), pipeName));
            }
        }

        private static void StopWhenStarted(INamedPipesService<object> service)
        {
            // Only a service still starting is waited for; one never started or already stopped
            // goes straight to Stop.
            if (service.Status == NamedPipesServicestatus.Starting)
            {
                SpinWait.SpinUntil(() => service.Status == NamedPipesServicestatus.Started, Timeout);
            }
            service.Stop();
        }

        /// <summary>
        /// Starts the preview's end and the driver's end on crossed pipe names of the test's own.
        /// </summary>
        private void StartBoth(string name)
        {
            // A new GUID in each name keeps tests and leftover files from sharing pipes.
            string toPreview = "hostpreview-test-" + name + "-in-" + Guid.NewGuid().ToString("N");
            string toDriver = "hostpreview-test-" + name + "-out-" + Guid.NewGuid().ToString("N");
            // Kept before either Start so Dispose cleans up even when a Start assertion fails.
            m_pipeNames = new[] { toPreview, toDriver };
            Assert.True(m_preview.Start(toPreview, toDriver));
            Assert.True(m_driver.Start(toDriver, toPreview));
        }

        private void Record(INamedPipeMessage<object> message)
        {
            // For example, eSendFibonacciString with "0110011" is recorded as "102:0110011", as
            // the first test expects.
            m_received.Add(message.Id + ":" + Marshal.PtrToStringAnsi((IntPtr)message.Content));
        }

        private string NextReceived()
        {
            string received;
            Assert.True(m_received.TryTake(out received, Timeout), "no message arrived");
            return received;
        }

        [Fact]
        public void MessagesSentByOneEndArriveAtTheOthersCallbacks()
        {
            StartBoth("send");
            m_preview.RegisterCallBack((int)EComLibMessages.eSendFibonacciString, Record);
            m_preview.RegisterCallBack((int)EComLibMessages.eSendSoftwareLink, Record);

            m_driver.SendMessage((int)EComLibMessages.eSendFibonacciString, "0110011");
            m_driver.SendMessage((int)EComLibMessages.eSendSoftwareLink, "link");

            Assert.Equal("102:0110011", NextReceived());
            Assert.Equal("105:link", NextReceived());
        }

        [Fact]
        public void TheUpdateOfEndRollDataRunsAfterItsHandlerHasFinished()
        {
            StartBoth("update");
            m_preview.RegisterCallBack((int)EComLibMessages.eEndRollData, message =>
            {
                // The delay makes the handler slow, so an update that ran alongside it instead of
                // after it would be recorded first.
                Thread.Sleep(200);
                Record(message);
            }, () => m_received.Add("update"));

            m_driver.SendMessage((int)EComLibMessages.eEndRollData, "rolls");

            Assert.Equal("104:rolls", NextReceived());
            Assert.Equal("update", NextReceived());
        }

        [Fact]
        public void ASecondStartAnswersFalse()
        {
            StartBoth("twice");

            // A running service refuses a second Start, whatever names are passed.
            Assert.False(m_preview.Start("other-in", "other-out"));
        }

        [Fact]
        public void StopSendsWhatIsStillInTheOutbox()
        {
            StartBoth("stop");
            m_preview.RegisterCallBack((int)EComLibMessages.ePrintPreviewReturnValues, Record);
            // Waits for the driver to be running before the messages are queued.
            Assert.True(SpinWait.SpinUntil(() => m_driver.Status == NamedPipesServicestatus.Started, Timeout));

            for (int i = 0; i < 5; i++)
            {
                m_driver.SendMessage((int)EComLibMessages.ePrintPreviewReturnValues, "value " + i);
            }
            // Stop comes right after queueing, yet all five messages must still arrive, in order.
            m_driver.Stop();

            for (int i = 0; i < 5; i++)
            {
                Assert.Equal("106:value " + i, NextReceived());
            }
        }
    }
}
