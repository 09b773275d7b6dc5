using System.Windows.Media.Imaging;

namespace HostPreview.Rendering.Manager.Interfaces
{
    /// <summary>
    /// Keeps the rendered pages of a print job.
    /// </summary>
    public interface IThumbnailManager
    {
        /// <summary>
        /// Gets the page at the given zero-based index.
        /// </summary>
        BitmapSource GetPage(int page);
        /// <summary>
        /// Gets the number of rendered pages.
        /// </summary>
        int GetNumberOfPages();
    }
}
