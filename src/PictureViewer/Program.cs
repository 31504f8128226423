using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Microsoft.Samples.PictureViewer
{
    /// <summary>
    /// Composes the views with MEF, shows each under its label and loads the albums.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WPF needs a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main( string[] args )
        {
            PhotoService photoService = new PhotoService();
            // Only views exported from this assembly are found.
            CompositionContainer container = new CompositionContainer( new AssemblyCatalog( typeof( Program ).Assembly ) );
            // Imports receive this same instance, the one Load fills.
            container.ComposeExportedValue<IPhotoService>( photoService );

            // Dark, as the views write album names in white.
            TabControl tabs = new TabControl { Background = Brushes.Black };
            // Value creates each view and sets its imports. A view exported without "ViewLabel"
            // makes the indexer throw.
            foreach ( Lazy<IView, IDictionary<string, object>> view in container.GetExports<IView, IDictionary<string, object>>() )
                tabs.Items.Add( new TabItem { Header = view.Metadata["ViewLabel"], Content = view.Value } );

            // Without an argument, loads the user's Pictures folder. Views already exist here, so
            // the event builds their rows.
            photoService.Load( args.Length > 0 ? args[0] : Environment.GetFolderPath( Environment.SpecialFolder.MyPictures ) );
            new Application().Run( new Window { Title = "PictureViewer", Content = tabs } );
        }
    }
}
