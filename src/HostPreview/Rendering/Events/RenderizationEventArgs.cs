using HostPreview.Rendering.Manager.Interfaces;
using System;

namespace HostPreview.Rendering.Events
{
    /// <summary>
    /// Handles the end of a rendering, with the manager of the rendered pages.
    /// </summary>
    public delegate void OnRenderizationCompleted(RenderizationEventArgs args, IThumbnailManager thumbnailManager);

    /// <summary>
    /// The result of a rendering.
    /// </summary>
    public class RenderizationEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets a value indicating whether the rendering completed.
        /// </summary>
        public bool IsCompleted { get; set; }
    }
}
