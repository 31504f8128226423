namespace Microsoft.Samples.PictureViewer
{
    /// <summary>
    /// The contract under which views are exported.
    /// </summary>
    public interface IView
    {
    }
}
