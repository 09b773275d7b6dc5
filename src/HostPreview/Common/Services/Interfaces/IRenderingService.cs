/*
 * Declares a service that renders a temporary file for a given EPdl value, reports completion
 * through an event carrying the first page image, and then returns single pages by number and the
 * page count.
 */
using HostPreview.Rendering;
using HostPreview.Rendering.Events;
using System.Windows.Media.Imaging;

namespace HostPreview.Common.Services.Interfaces
{
    public delegate void OnRenderizeImageCompleted(RenderizationEventArgs args, BitmapSource firstImage);

    public interface IRenderingService
    {
        event OnRenderizeImageCompleted RenderizeImageCompleted;
        void RenderizeImage(EPdl pdl, string tempFilePath);
        BitmapSource GetPage(int page);
        int GetNumberOfPages();
    }
}
