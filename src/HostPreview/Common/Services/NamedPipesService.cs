/*
 * Moves messages between managed code and the native pipe library. SendMessage queues messages in
 * Outbox, and a background loop started by Start drains it onto the output pipe. RegisterCallBack
 * hooks native callbacks on the input pipe that copy each payload and hand it to a handler task.
 * Status is shared between the caller and that loop: Start sets Starting, the loop sets Started on
 * each pass and Stopped after cancellation, and Stop acts only when Started. RegisterCallBack
 * passes InputPipe, which only Start sets, so it must follow Start.
 */
using HostPreview.Common.Managers;
using HostPreview.Common.Managers.Interfaces;
using HostPreview.Common.Services.Interfaces;
using HostPreview.Common.Types;
using HostPreview.AppServices;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using HostPreview.Common.Externals;
using HostPreview.AppServices.Log;
using Turing;
using HostPreview.Common.Types.Interfaces;
using ManagedComLibrary;

namespace HostPreview.Common.Services
{
    /// <summary>
    /// Named pipe service to pass messages
    /// </summary>
    /// <typeparam name="T">The message content type.</typeparam>
    public class NamedPipesService<T> : INamedPipesService<T>
{
        /// <summary>
        /// Initialize the service
        /// </summary>
        public NamedPipesService()
        {
            this.m_pipeCallbacksList = new Dictionary<int, ComLibrary.PipeCallback>();
            Outbox = new MessageQueueManager<T>();
            Status = NamedPipesServicestatus.Stopped;
        }

        /// <summary>
        /// Destroy the service
        /// </summary>
        ~NamedPipesService()
        {
            Stop(false);
}

        private CancellationTokenSource m_cancellationtokensource;

        private CancellationToken m_cancellationtoken;

        /// <summary>
        /// Keeps every delegate handed to native code referenced, keyed by message id, so the
        /// garbage collector cannot reclaim one while the native side can still call it.
        /// </summary>
        private Dictionary<int, ComLibrary.PipeCallback> m_pipeCallbacksList;

        /// <summary>
        /// Static, so one value is shared by every instance with the same T. Each non-null update
        /// overwrites it, and every eEndRollData callback calls the latest one, not the one passed
        /// when that callback was registered.
        /// </summary>
        private static Update m_update;

        private Task m_senderTask;

        /// <summary>
        /// Holds the most recent handler task; each callback waits on it first, so handlers run one
        /// at a time in arrival order.
        /// </summary>
        private Task m_callbackTask;

        /// <summary>
        /// The status of the service
        /// </summary>
        public NamedPipesServicestatus Status
        {
            get;
            private set;
        }

        /// <summary>
        /// The input pipe name
        /// </summary>
        private string InputPipe { get; set; }

        /// <summary>
        ///  The output pipe name
        /// </summary>
        private string OutputPipe { get; set; }

        /// <summary>
        /// Messages awaiting to be sent to the host
        /// </summary>
        private MessageQueueManager<T> Outbox { get; set; }

        /// <summary>
        /// Request a message to be sent
        /// </summary>
        /// <param name="id">The message id.</param>
        /// <param name="content">The message content.</param>
        public void SendMessage(int id, T content)
        {
            INamedPipeMessage<T> message = new NamedPipeMessage<T>(id, content);

            this.Outbox.Enqueue(message);
        }

        /// <summary>
        /// Register a callback
        /// </summary>
        /// <param name="id">The message id.</param>
        /// <param name="callback">The callback invoked when the message arrives.</param>
        public void RegisterCallBack(int id, NamedPipeServiceCallback<T> callback, Update update)
        {
            if (update != null)
                m_update = update;

            ManagedComLibrary.ComLibrary.PipeCallback commlibCallback = (IntPtr content) => {

                if (this.m_callbackTask != null)
                {
                    Task.WaitAll(this.m_callbackTask);
                }

                // Copies a fixed 2048 bytes into a fresh unmanaged buffer so the message outlives
                // the native call. The source must have 2048 readable bytes, and nothing here
                // frees the copy, so whoever receives the message owns it.
                IntPtr ptrcontent = Marshal.AllocHGlobal(2048);
                UnsafeMethods.CopyMemory(ptrcontent, content, 2048);
                // The constructor casts the boxed IntPtr to T, so this works only when T is IntPtr
                // or object.
                INamedPipeMessage<T> message = new NamedPipeMessage<T>(id, ptrcontent);

                this.m_callbackTask = Task.Factory.StartNew(() => { callback(message); });
                    
                // For eEndRollData with an update delegate, this call blocks until the handler has
                // finished and then calls the shared update delegate.
                if (id == (int)EComLibMessages.eEndRollData && update != null)
                {
                    Task.WaitAll(this.m_callbackTask);
                    m_update();
                }
            };

            // Dictionary.Add throws on a repeated id, so each id can be registered once until Stop
            // clears the list.
            m_pipeCallbacksList.Add(id, commlibCallback);
            ManagedComLibrary.ComLibrary.RegisterForMessage(InputPipe, id, commlibCallback);
        }

        /// <summary>
        /// Start the service
        /// </summary>
        public Boolean Start(string inputPipe, string outputPipe)
        {
            // Returns false unless Stopped, so a restart succeeds only after the sender loop has
            // marked the service Stopped.
            if (Status != NamedPipesServicestatus.Stopped)
                return false;

                ILoggerService logger = ServiceLocator.Get<ILoggerService>();
                logger.Info("Input pipe name: " + inputPipe);
                logger.Info("Output pipe name: " + outputPipe);
                Status = NamedPipesServicestatus.Starting;
                InputPipe = inputPipe;
                OutputPipe = outputPipe;

                this.m_cancellationtokensource = new CancellationTokenSource();
                this.m_cancellationtoken = m_cancellationtokensource.Token;

                ComLibrary.StartPipe(InputPipe);

                this.m_senderTask = Task.Factory.StartNew(StartSender, m_cancellationtoken);

            return true;
        }

        /// <summary>
        /// Stop the service
        /// </summary>
        public void Stop(Boolean isCancelPressed)
        {
            if (Status == NamedPipesServicestatus.Started)
            {
                // Spins until the sender loop has emptied Outbox, so queued messages go out before
                // cancellation.
                while (Outbox.Count != 0)
                {
                }

                Status = NamedPipesServicestatus.Stopping;
                this.m_cancellationtokensource.Cancel();
                // Only with isCancelPressed does Stop wait for the sender to exit. Otherwise, as
                // in the finalizer, it returns while the loop may still be finishing.
                if (isCancelPressed)
                {
                    Task.WaitAll(this.m_senderTask);
                    this.m_senderTask.Dispose();
                }
                this.m_cancellationtokensource.Dispose();
                ComLibrary.StopPipe(InputPipe);
                m_pipeCallbacksList.Clear();
            }
        }

        private void StartSender(object obj)
        {
            CancellationToken ct = (CancellationToken)obj;
            // Polls Outbox without pausing, so the loop keeps a thread busy until cancellation.
            while (true)
            {
                if (ct.IsCancellationRequested)
                {
                    Status = NamedPipesServicestatus.Stopped;
                    return;
                }
                Status = NamedPipesServicestatus.Started;
                if (Outbox.Count > 0)
                {
                    var message = Outbox.Dequeue();
                    int i = 0;
                    // The do-while with i++ < 3 tries up to four sends: i goes 0, 1, 2, 3, and the
                    // check fails at 3. Any result other than FALSE ends it, and after four FALSE
                    // results the message is dropped.
                    do
                    {
                        if (ManagedComLibrary.ComLibrary.SendPipeMessage(OutputPipe, message.Id, message.Content, 2048) != ManagedComLibrary.ComLibrary.MessageResult.FALSE)
                            break;
                    }
                    while (i++ < 3);
                }
            }
        }
    }
}
