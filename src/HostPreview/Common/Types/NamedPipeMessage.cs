using HostPreview.Common.Types.Interfaces;
using System.Runtime.InteropServices;

namespace HostPreview.Common.Types
{
    /// <summary>
    /// Named pipe wrapper for managed application
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 2052)]
    public class NamedPipeMessage<T> : INamedPipeMessage<T>
{
        /// <summary>
        /// The content starts out null, so reading Content before anything is assigned gives the
        /// default value of T.
        /// </summary>
        public NamedPipeMessage()
        {
            Id = 0;
            content = null; 
}

        public NamedPipeMessage(int id) : this()
        {
            Id = id;
        }

        public NamedPipeMessage(int id, object content) : this(id)
{
            // The cast runs here, so content that is not a T fails at construction rather than on
            // a later read.
            Content = (T)content;
        }

        [MarshalAs(UnmanagedType.I4)]
        private int id;

        /// <summary>
        /// Content is held as object so that it can be passed as AsAny to the pipe send, whose size
        /// argument is always 2048 in the sender.
        /// </summary>
        [MarshalAs(UnmanagedType.AsAny)]
        private object content;

        /// <summary>
        /// The message id
        /// </summary>
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// The message content
        /// </summary>
        public T Content
        {
            get { return content == null ? default(T) : (T)content; }
            set { this.content = value; }
        }
    }
}
