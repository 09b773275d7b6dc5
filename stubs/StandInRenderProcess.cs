// Stand-in for the PDL renderer (what turns a job's HP-GL/2, PostScript or PDF into page images),
// which is not rebuilt here: a file it can read renders as one blank white page.
using HostPreview.Rendering.Events;
using HostPreview.Rendering.Manager;
using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace HostPreview.Rendering
{
    /// <summary>
    /// Stand-in render process that gives one blank white page for a file it can read.
    /// </summary>
    public class StandInRenderProcess : IRenderProcess
    {
        private const int PageWidth = 850;
        private const int PageHeight = 1100;

        /// <summary>
        /// Raised once the file has been rendered, or has failed to render.
        /// </summary>
        public event OnRenderizationCompleted RenderizationCompleted;

        /// <summary>
        /// Renders the print job file as one blank white page.
        /// </summary>
        /// <param name="filePath">The print job file.</param>
        public void RenderProcess(string filePath)
        {
            BitmapSource[] pages = new BitmapSource[0];
            try
            {
                File.OpenRead(filePath).Dispose();
                byte[] pixels = new byte[PageWidth * PageHeight * 4];
                for (int i = 0; i < pixels.Length; i++)
                {
                    pixels[i] = 0xFF;
                }
                pages = new BitmapSource[] { BitmapSource.Create(PageWidth, PageHeight, 96, 96, PixelFormats.Bgr32, null, pixels, PageWidth * 4) };
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            RenderizationCompleted?.Invoke(new RenderizationEventArgs { IsCompleted = pages.Length > 0 }, new ThumbnailManager(pages));
        }
    }
}
