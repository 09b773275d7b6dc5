using HostPreview.Rendering.Events;

namespace HostPreview.Rendering
{
    /// <summary>
    /// Renders a print job file into preview pages.
    /// </summary>
    public interface IRenderProcess
    {
        /// <summary>
        /// Raised once the file has been rendered, or has failed to render.
        /// </summary>
        event OnRenderizationCompleted RenderizationCompleted;

        /// <summary>
        /// Renders the print job file; completion comes through RenderizationCompleted.
        /// </summary>
        void RenderProcess(string filePath);
    }
}
