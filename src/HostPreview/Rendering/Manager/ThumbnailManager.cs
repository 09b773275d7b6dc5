using HostPreview.Rendering.Manager.Interfaces;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace HostPreview.Rendering.Manager
{
    /// <summary>
    /// Keeps the rendered pages of a print job.
    /// </summary>
    public class ThumbnailManager : IThumbnailManager
    {
        private readonly List<BitmapSource> m_pages;

        /// <summary>
        /// Initializes the manager with the rendered pages.
        /// </summary>
        /// <param name="pages">The rendered pages, in order.</param>
        public ThumbnailManager(IEnumerable<BitmapSource> pages)
        {
            m_pages = new List<BitmapSource>(pages);
        }

        /// <summary>
        /// Gets the page at the given zero-based index.
        /// </summary>
        /// <param name="page">The page index.</param>
        public BitmapSource GetPage(int page)
        {
            return m_pages[page];
        }

        /// <summary>
        /// Gets the number of rendered pages.
        /// </summary>
        public int GetNumberOfPages()
        {
            return m_pages.Count;
        }
    }
}
