using System.Collections.Generic;

namespace Microsoft.Samples.PictureViewer
{
    /// <summary>
    /// A named album and the full paths of its photos.
    /// </summary>
    public class PhotoAlbum
    {
        public string Name { get; set; }

        /// <summary>
        /// Full paths; AlbumView shows this same list.
        /// </summary>
        public IList<string> Pictures { get; set; }
    }
}
