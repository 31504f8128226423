using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Samples.PictureViewer.Extensions
{
    /// <summary>
    /// Minimal view that prints the name of an album and then all of its associated photos.
    /// </summary>
    [Export(typeof(IView))]
    // Set up the metadata for the view.
    [ExportMetadata("ViewLabel", "Collected Album View")]
    public partial class CollectedAlbumView : UserControl, IView
    {
        private IPhotoService _photoService;

        /// <summary>
        /// Consumes the PhotoService and attaches an event handler to its CollectionChanged event.
        /// </summary>
        [Import]
        public IPhotoService PhotoService 
        { 
            get { return _photoService; }
            set 
            { 
                // Setting the same service again would otherwise attach the handler a second time.
                if ( _photoService != value )
                {
                    // Detach from the old service so its changes no longer rebuild this view.
                    if ( _photoService != null )
                        _photoService.CollectionChanged -= photoService_CollectionChanged;
                    
                    if ( value != null )
                        value.CollectionChanged += photoService_CollectionChanged;

                    // Assigned before SetupThumbnails, which reads PhotoService and returns early
                    // while it is null.
                    _photoService = value;
                    // MEF sets imports after the constructor, so LayoutRoot already exists here.
                    // Rows are only built into an empty grid; any existing rows stay until the
                    // next CollectionChanged clears them.
                    SetupThumbnails();
                }
            }
        }

        public CollectedAlbumView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Iterated over all the collections in the PhotoService and dynamically adds rows to the
        /// LayoutRoot grid. On each row, the name of the album is printed, followed by all of its
        /// associated photos.
        /// </summary>
        private void SetupThumbnails()
        {
            // Do nothing if thumbnails are still present in the view.
            if ( this.LayoutRoot.Children.Count > 0 )
                return;

            // Do nothing is the PhotoService has not yet been loaded.
            if ( PhotoService == null )
                return;

            // Iterate over all of the albums in PhotoService and add to rows.
            foreach ( PhotoAlbum album in PhotoService.PhotoAlbums )
            {
                // Prepare a TextBlock to display the album name.
                TextBlock albumNameBlock = new TextBlock();
                albumNameBlock.Text = album.Name;
                albumNameBlock.Foreground = new System.Windows.Media.SolidColorBrush( System.Windows.Media.Colors.White );
                // Each album adds exactly two children and two row definitions, so the child count
                // is the next free row. After two albums there are 4 children, and the third name
                // goes in row 4.
                Grid.SetRow( albumNameBlock, this.LayoutRoot.Children.Count );

                // Create a row definition for a new row for album name only.
                RowDefinition rowDefinition = new RowDefinition();
                // Auto keeps the name row as tall as its text.
                rowDefinition.Height = GridLength.Auto;
                this.LayoutRoot.RowDefinitions.Add( rowDefinition );

                // Add the album name TextBlock to the grid. This completes the elements neeed
                // for the new album.
                this.LayoutRoot.Children.Add( albumNameBlock );

                // The view now adds a new row to the grid with the album's photos. The height of
                // the row is specified to fill the vertical space.
                AlbumView albumView = new AlbumView();
                // Make use of AlbumView, which is an element that can display a list of photos.
                // The list of photos is assigned to the AlbumView's only property, PhotoList.
                albumView.PhotoList = album.Pictures;

                // Set the target row into which the new AlbumView will be placed.
                Grid.SetRow( albumView, this.LayoutRoot.Children.Count );

                // Create and configure a new row definition for a row that will hold photos. The
                // height of this row is specified to occupy a star amount of vertical space so that
                // the row can fill all the vertical space left available by the album name row.
                rowDefinition = new RowDefinition();
                // Every photo row gets one star, so the space left after the name rows is split
                // equally among albums.
                rowDefinition.Height = new GridLength( 1.0, GridUnitType.Star );
                this.LayoutRoot.RowDefinitions.Add( rowDefinition );

                // Finished by adding the AlbumView.
                this.LayoutRoot.Children.Add( albumView );
            }
        }

        /// <summary>
        /// Clears the grid and reiterates through the PhotoService collection.
        /// </summary>
        void photoService_CollectionChanged( object sender, EventArgs e )
        {
            // Clear both collections: children must go or SetupThumbnails returns early, and rows
            // must go so the row count keeps matching the child count.
            this.LayoutRoot.RowDefinitions.Clear();
            this.LayoutRoot.Children.Clear();
            SetupThumbnails();
        }
    }
}
