namespace HostPreview.Rendering
{
    /// <summary>
    /// The page description language of a print job.
    /// </summary>
    public enum EPdl
    {
        eHpgl2,
        ePostScript,
        ePdf
    }
}
