using System.Collections.Generic;
using System.Windows.Controls;

namespace Microsoft.Samples.PictureViewer
{
    /// <summary>
    /// Shows every photo of a list as a thumbnail.
    /// </summary>
    public partial class AlbumView : UserControl
    {
        public AlbumView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The full paths of the photos to show.
        /// </summary>
        public IList<string> PhotoList
        {
            // Reads back null until a list has been set.
            get { return (IList<string>)PhotoListBox.ItemsSource; }
            // The given list becomes the items directly.
            set { PhotoListBox.ItemsSource = value; }
        }
    }
}
