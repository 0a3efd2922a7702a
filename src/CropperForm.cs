using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace ImageToaster
{
    public partial class CropperForm : Form
    {
        /// <summary>
        /// Shared with the caller, not copied; each saved or skipped picture is removed from the
        /// front, so index 0 is always the picture on screen.
        /// </summary>
        private readonly List<string> mFiles;
        private MemoryStream mCurrentImgStream;

        public CropperForm()
        {
            InitializeComponent();
        }

        public CropperForm(List<string> files) : this()
        {
            mFiles = files;
        }

        /// <summary>
        /// Safe to call twice: both fields are nulled after disposal. The image goes first because
        /// it was read from the stream.
        /// </summary>
        private void DisposeCurrentImage()
        {
            // dispose the image, and the stream of the image
            if (imageResizer.BaseImage != null)
            {
                imageResizer.BaseImage.Dispose();
                imageResizer.BaseImage = null;
            }

            if (mCurrentImgStream != null)
            {
                mCurrentImgStream.Dispose();
                mCurrentImgStream = null;
            }
        }

        /// <summary>
        /// The previous image and stream are not released here, so callers that move on must
        /// dispose them first.
        /// </summary>
        private void SetImage(string file)
        {
            // update the image name
            lblImgFile.Text = Path.GetFileName(file);

            // NOTE: 
            // loading an image from a file will cause that
            // file to be locked, use this method to avoid
            // the locking behavior.
            Image newImage = ImageLoader.Load(file, out mCurrentImgStream);

            // update the image on the resizer control
            imageResizer.BaseImage = newImage;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Files are handled in order, always from the front of the list.
            string file = mFiles[0];
            string fileExt = Path.GetExtension(file).ToLowerInvariant();

            // if we want to overwrite, then use the same name. otherwise, generate a new name
            if (chkOverwrite.Checked == false)
            {
                // Dropping the extension keeps the folder, so "a/pic.JPG" is saved as
                // "a/pic_cropped.jpg" beside it.
                string filenameNoExt = Path.ChangeExtension(file, null);
                file = filenameNoExt + "_cropped" + fileExt;
            }

            // save the image and remove it from the list of files
            imageResizer.SaveImage(file);
            // Removal comes after the save, so if saving throws, the same picture stays current.
            mFiles.RemoveAt(0);
            DisposeCurrentImage();

            if (mFiles.Count > 0)
            {
                // we still have more, go to it
                SetImage(mFiles[0]);
            }
            else
            {
                // we are done
                DialogResult = DialogResult.OK;
            }
        }

        private void btnSkip_Click(object sender, EventArgs e)
        {
            // remove the image, dispose the current image and go to the next image
            if (mFiles.Count > 0)
            {
                mFiles.RemoveAt(0);
                DisposeCurrentImage();
            }

            // Also reached with an empty list, which closes the form instead of indexing past the
            // end.
            if (mFiles.Count == 0)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                SetImage(mFiles[0]);
            }
        }

        private void panel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color lighterGray = Color.FromArgb(220, 220, 220);
            Color white = Color.White;
            using (LinearGradientBrush brush = new LinearGradientBrush(panel.ClientRectangle, white, lighterGray, 90.0f))
            {
                g.FillRectangle(brush, panel.ClientRectangle);
            }
        }

        private void lblImgFile_Click(object sender, EventArgs e)
        {
            // Opens the picture on screen with its default program; this throws if the list is
            // already empty.
            Process.Start(mFiles[0]);
        }

        private void CropperForm_Load(object sender, EventArgs e)
        {
            // Needs at least one file; an empty list throws here.
            SetImage(mFiles[0]);
        }
    }
}
