using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Samples.PictureViewer
{
    /// <summary>
    /// The program's photo service: reads each sub-folder of a folder as one album.
    /// </summary>
    public class PhotoService : IPhotoService
    {
        /// <summary>
        /// Compared ignoring case, so ".PNG" also matches.
        /// </summary>
        private static readonly string[] _imageExtensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif" };

        /// <summary>
        /// Starts as an empty list, so views can enumerate it before Load.
        /// </summary>
        public IEnumerable<PhotoAlbum> PhotoAlbums { get; private set; } = new List<PhotoAlbum>();

        public event EventHandler CollectionChanged;

        /// <summary>
        /// Replaces the albums with the sub-folders of the folder, then raises CollectionChanged.
        /// </summary>
        public void Load( string folder )
        {
            // ToList reads the disk once here. A missing folder throws before assignment, which
            // keeps the old albums and raises no event.
            PhotoAlbums = Directory.GetDirectories( folder ).OrderBy( path => path ).Select( path => new PhotoAlbum
            {
                Name = Path.GetFileName( path ),
                Pictures = Directory.GetFiles( path )
                    .Where( file => _imageExtensions.Contains( Path.GetExtension( file ), StringComparer.OrdinalIgnoreCase ) )
                    .OrderBy( file => file ).ToList()
            } ).ToList();
            // Raised once per Load, after the albums are replaced.
            CollectionChanged?.Invoke( this, EventArgs.Empty );
        }
    }
}
