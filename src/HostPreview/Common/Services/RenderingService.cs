/*
 * Runs a render process for a file and exposes the pages it produced. RenderizeImage subscribes to
 * the renderer's completion event and starts rendering. The completion handler stores the returned
 * thumbnail manager and raises RenderizeImageCompleted with the first page on success. Until a
 * render completes, GetPage returns null and GetNumberOfPages returns 0.
 */
using HostPreview.Rendering;
using HostPreview.Rendering.Events;
using HostPreview.Common.Services.Interfaces;
using System.Windows.Media.Imaging;
using HostPreview.Rendering.Manager.Interfaces;

namespace HostPreview.Common.Services
{
    /// <summary>
    /// Represents the RenderingService class.
    /// </summary>
    public class RenderingService : IRenderingService
    {
        public event OnRenderizeImageCompleted RenderizeImageCompleted;

        protected IThumbnailManager ThumbnailManager
        {
            get;
            set;
        }

        /// <summary>
        /// The renderize process engine.
        /// </summary>
        private IRenderProcess m_renderizer;

        private bool m_isInitialized;

        /// <summary>
        /// Initializes the service.
        /// </summary>
        public void InitRenderingService(IRenderProcess renderizer, string fullPath)
        {            
            m_renderizer = renderizer;
            m_isInitialized = true;
        }

        /// <summary>
        /// Renderize the image.
        /// </summary>
        public void RenderizeImage(EPdl pdl, string filePath)
        {
            // After InitRenderingService, the injected renderer is reused for every call;
            // otherwise a new renderer is created from pdl each time.
            m_renderizer = m_isInitialized ? m_renderizer : RenderingFactory.CreateRenderProcess(pdl);
            m_renderizer.RenderizationCompleted += RenderizationCompleted;
            m_renderizer.RenderProcess(filePath);
        }

        /// <summary>
        /// Gets a specific page.
        /// </summary>
        /// <param name="page">The specified page.</param>
        public BitmapSource GetPage(int page)
        {
            return (ThumbnailManager != null ? ThumbnailManager.GetPage(page) : null);
        }

        /// <summary>
        /// Gets the number of pages.
        /// </summary>
        public int GetNumberOfPages()
        {
            return (ThumbnailManager != null ? ThumbnailManager.GetNumberOfPages():0);
        }

        private void RenderizationCompleted(RenderizationEventArgs args, IThumbnailManager thumbnailManager)
        {
            // Unsubscribing here keeps a reused renderer from invoking this handler once per
            // earlier RenderizeImage call.
            m_renderizer.RenderizationCompleted -= RenderizationCompleted;
            ThumbnailManager = thumbnailManager;
            RenderizeImageCompleted(args, args.IsCompleted ? GetPage(0) : null);
        }
    }
}
