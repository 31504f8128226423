using System;
using System.Collections.Generic;

namespace Microsoft.Samples.PictureViewer
{
    /// <summary>
    /// Holds the photo albums and tells when they change.
    /// </summary>
    public interface IPhotoService
    {
        IEnumerable<PhotoAlbum> PhotoAlbums { get; }

        /// <summary>
        /// Views rebuild from PhotoAlbums when this fires, so raise it after the albums are
        /// replaced.
        /// </summary>
        event EventHandler CollectionChanged;
    }
}
