namespace HostPreview.Rendering
{
    /// <summary>
    /// Creates the render process for a page description language.
    /// </summary>
    public static class RenderingFactory
    {
        /// <summary>
        /// Creates the render process for the given page description language.
        /// </summary>
        /// <param name="pdl">The page description language of the print job.</param>
        /// <returns>The render process.</returns>
        public static IRenderProcess CreateRenderProcess(EPdl pdl)
        {
            return new StandInRenderProcess();
        }
    }
}
