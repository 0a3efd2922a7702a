using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SharpShell.Attributes;
using SharpShell.SharpContextMenu;
using System.IO;
using ImageToaster.Properties;

namespace ImageToaster
{
    /// <summary>
    /// The shell context menu for image files.
    /// </summary>
    [COMServerAssociation( AssociationType.ClassOfExtension,
        ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".ico", ".tif", ".tiff" )]
    [ComVisible( true )]
    public class ImageToasterMenu : SharpContextMenu
    {
        /// <summary>
        /// Determines whether this instance can a shell context menu, given
        /// the specified selected file list.
        /// </summary>
        /// <returns>
        /// True if the shell context menu can be shown, otherwise false.
        /// </returns>
        protected override bool CanShowMenu()
        {
            // The menu appears for every associated extension. Resize and Crop filter the
            // selection afterwards.
            return true;
        }

        /// <summary>
        /// Creates the Win32 context menu.
        /// </summary>
        /// <returns>The context menu for the shell context menu.</returns>
        protected override ContextMenuStrip CreateMenu()
        {
            //  Create the menu strip.
            var menu = new ContextMenuStrip();

            //  Create the 'ImageToaster' item.
            var imageToasterItem = new ToolStripMenuItem( "ImageToaster", Resources.toast );

            /// Add Submenu entries
            // Image conversion menu
            imageToasterItem.DropDownItems.Add( CreateConvertMenu() );
            // Seperator
            imageToasterItem.DropDownItems.Add( new ToolStripSeparator() );

            // Resizing image menu
            imageToasterItem.DropDownItems.Add( CreateResizeMenu() );

            // Cropping image menu
            imageToasterItem.DropDownItems.Add( CreateCropMenu() );

            /// Add all menus to the main ImageToasterItem menu
            menu.Items.Add( imageToasterItem );

            //  Return the menu.
            return menu;
        }

        private ToolStripMenuItem CreateConvertMenu()
        {
            // Adds one entry per ImageType value, labelled with the enum name, which is not
            // translated.
            var convertItem = new ToolStripMenuItem( LanguageManager.GetString( "Convert" ) );
            /// Add DropDown entries sourced from our ImageType enumeration
            foreach ( ImageType imgTypeValue in Enum.GetValues( typeof(ImageType ) ) )
                convertItem.DropDownItems
                        .Add( imgTypeValue.ToString() )
                        .Click += (sender, args) => ImageConverter.Convert( this, imgTypeValue );

            return convertItem;
        }

        private ToolStripMenuItem CreateResizeMenu()
        {
            var resizeItem = new ToolStripMenuItem( LanguageManager.GetString( "Resize" ) );
            resizeItem.Click += ( _, __ ) =>
                {
                    // Only files whose extension ImageFormatHelper accepts reach the dialog. The
                    // others are dropped without notice.
                    List<string> selectedFiles = SelectedItemPaths
                        .Where( file => ImageFormatHelper.IsSupported( Path.GetExtension( file ) ) )
                        .ToList();
                    // If no selected file qualifies, clicking does nothing and no dialog opens.
                    if ( selectedFiles.Count > 0 )
                    {
                        // A form shown with ShowDialog is not disposed when it closes, so the
                        // using block releases it.
                        using ( ResizerForm form = new ResizerForm(selectedFiles) )
                        {
                            form.ShowDialog();
                        }
                    }
                };
            return resizeItem;
        }

        private ToolStripMenuItem CreateCropMenu()
        {
            var cropItem = new ToolStripMenuItem( LanguageManager.GetString( "Crop" ) );
            cropItem.Click += ( _, __ ) =>
                {
                    // Uses the same filter as Resize, so both dialogs receive the same subset of
                    // the selection.
                    List<string> selectedFiles = SelectedItemPaths
                        .Where( file => ImageFormatHelper.IsSupported( Path.GetExtension( file ) ) )
                        .ToList();
                    if ( selectedFiles.Count > 0 )
                    {
                        using ( CropperForm form = new CropperForm(selectedFiles) )
                        {
                            form.ShowDialog();
                        }
                    }
                };
            return cropItem;
        }
    }
}
