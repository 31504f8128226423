/*
 * Checks PhotoService.Load against a throwaway folder of two sub-folders holding image and
 * non-image files. Each sub-folder must become one album, albums sorted by name, each holding only
 * its image paths in sorted order, and CollectionChanged must fire exactly once.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Microsoft.Samples.PictureViewer
{
    /// <summary>
    /// Loads a folder of album folders through the PhotoService.
    /// </summary>
    public class PhotoServiceTests
    {
        [Fact]
        public void LoadReadsEachSubFolderAsAnAlbumOfItsImages()
        {
            string folder = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            string beach = Path.Combine( folder, "Beach" );
            string attic = Path.Combine( folder, "Attic" );
            Directory.CreateDirectory( beach );
            Directory.CreateDirectory( attic );
            // b.PNG must pass the case-insensitive extension filter, while notes.txt must be
            // dropped.
            foreach ( string file in new[] { "b.PNG", "a.jpg", "notes.txt" } )
                File.WriteAllText( Path.Combine( beach, file ), "" );
            foreach ( string file in new[] { "c.gif", "d.bmp", "e.jpeg", "readme.md" } )
                File.WriteAllText( Path.Combine( attic, file ), "" );

            PhotoService photoService = new PhotoService();
            int raised = 0;
            photoService.CollectionChanged += ( sender, e ) => raised++;
            try
            {
                photoService.Load( folder );
            }
            finally
            {
                // Deleting before the asserts works because Load copies the paths into lists.
                Directory.Delete( folder, true );
            }

            Assert.Equal( 1, raised );
            // Attic comes first although created second, since albums are sorted by path.
            Assert.Equal( new[] { "Attic", "Beach" }, photoService.PhotoAlbums.Select( album => album.Name ) );
            Assert.Equal( new[] { "c.gif", "d.bmp", "e.jpeg" }.Select( file => Path.Combine( attic, file ) ), photoService.PhotoAlbums.First().Pictures );
            // a.jpg precedes b.PNG although written after it, since pictures are sorted by path.
            Assert.Equal( new[] { "a.jpg", "b.PNG" }.Select( file => Path.Combine( beach, file ) ), photoService.PhotoAlbums.Last().Pictures );
        }
    }
}
