namespace LORVINOR.Core
{
    /// <summary>
    /// The kind of file the app shares.
    /// </summary>
    public enum ShareFileType
    {
        PDF,
        JPG,
        EXCEL
    }
}
