/*
 * Works through a queue of image files one at a time. The file at the head of the list is shown in
 * the preview. The user picks a percentage or an absolute pixel size. OK then saves a resized
 * copy, or overwrites the original, and moves on, while Skip drops the file without saving. mFiles
 * is consumed from index 0, and the dialog closes with OK once it is empty. The current image and
 * its stream stay open until DisposeCurrentImage runs. When the proportional box is checked, the
 * width and height boxes update each other through their TextChanged handlers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace ImageToaster
{
    public partial class ResizerForm : Form
    {
		/// <summary>
		/// Size of the displayed image, used as the base for both the percentage and the
		/// aspect-ratio calculations.
		/// </summary>
		Size mOriginalSize;
		readonly List<string> mFiles;
		/// <summary>
		/// Stream handed back by ImageLoader.Load together with the image. It is disposed alongside
		/// the image in DisposeCurrentImage.
		/// </summary>
		MemoryStream mCurrentImgStream;

		public ResizerForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The list is consumed from the front, so index 0 is always the file on display. It must
		/// hold at least one file, because the form reads mFiles[0] when it loads.
		/// </summary>
		public ResizerForm( List<string> files ) : this()
		{
			mFiles = files;
		}

		void DisposeCurrentImage()
		{
			if ( picBox.Image != null )
			{
				picBox.Image.Dispose();
				picBox.Image = null;
			}
			if ( mCurrentImgStream != null )
			{
				mCurrentImgStream.Dispose();
				mCurrentImgStream = null;
			}
		}

		void SetImage( string file )
		{
			ResetControlsState();
			lblImgFile.Text = Path.GetFileName( file );
			Image image = ImageLoader.Load( file, out mCurrentImgStream );
			picBox.Image = image;
			mOriginalSize = image.Size;
			// These assignments override any pixel values the reset computed from the previous
			// image's size.
			numWidth.Value = image.Width;
			numHeight.Value = image.Height;
		}

		void ResizeImage( Image image, string srcFile )
		{
			// By default we will overwrite the file
			string dstFile = srcFile;
			// The lowercased extension names the copy and picks the save format, e.g.
			// "C:\a\Photo.JPG" becomes "C:\a\Photo_resized.jpg".
			string ext = Path.GetExtension( srcFile ).ToLowerInvariant();
			// If user don't want to overwrite, then save the image with the suffix "_resized"
			if ( !chkOverwrite.Checked )
			{
				string fileNoExtension = Path.ChangeExtension( srcFile, null );
				dstFile = fileNoExtension + "_resized" + ext;
			}
			// The new size always comes from the two boxes; percentage mode fills them through
			// UpdatePixelValues.
			Image resizedImg = new Bitmap( image, new Size( numWidth.Value, numHeight.Value ) );
			resizedImg.Save( dstFile, ImageFormatHelper.GetImageFormatFromExtension( ext ) );
			resizedImg.Dispose();
		}

		void UpdatePixelValues()
		{
			if ( radPercentage.Checked )
			{
				// Combo items must parse as integers. With 50 the factor is 2, so 1600x900 becomes
				// 800x450, and each side is kept at a minimum of 1 pixel.
				int perc = int.Parse( cmbPercent.SelectedItem.ToString() );
				var factor = 100f / perc;
				numWidth.Value = (int)Math.Max( 1, mOriginalSize.Width / factor );
				numHeight.Value = (int)Math.Max( 1, mOriginalSize.Height / factor );
			}
		}

		void ResetControlsState()
		{
			radPercentage.Checked = true;
			cmbPercent.SelectedIndex = 0;
			cmbPercent.Enabled = true;
		}

		void UpdateProportionalWidth()
		{
			if ( chkProportional.Checked )
			{
				// Width over height. Example: 1600x900 gives 1.78, and height 450 yields width 800.
				float aspectRatio = (float)mOriginalSize.Width / mOriginalSize.Height;
				int newWidth = (int)( numHeight.Value * aspectRatio );
				newWidth = Math.Max( numWidth.Minimum, Math.Min( numWidth.Maximum, newWidth ) );
				numWidth.Value = newWidth;
			}
		}

		void UpdateProportionalHeight()
		{
			if ( chkProportional.Checked )
			{
				// Inverse of the width calculation: 1600x900 with width 800 gives height 450.
				float aspectRatio = (float)mOriginalSize.Width / mOriginalSize.Height;
				int newHeight = (int)( numWidth.Value / aspectRatio );
				newHeight = Math.Max( numWidth.Minimum, Math.Min( numWidth.Maximum, newHeight ) );
				numHeight.Value = newHeight;
			}
		}

		private void ResizerForm_Load( object sender, EventArgs e )
		{
			SetImage( mFiles[0] );
		}

		private void btnOk_Click( object sender, EventArgs e )
		{
			// A file removed after being queued is reported, then dropped from the queue like any
			// other.
			if ( File.Exists( mFiles[0] ) == false )
			{
				MessageBox.Show( this, string.Format( "Image {0} does not exist anymore.", Path.GetFileName( mFiles[0] ) ),
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			else
			{
				ResizeImage( picBox.Image, mFiles[0] );
			}
			// The head is removed and its image released before the next file is loaded, or before
			// the dialog closes with OK.
			mFiles.RemoveAt( 0 );
			DisposeCurrentImage();

			if ( mFiles.Count > 0 )
				SetImage( mFiles[0] );
			else
				DialogResult = DialogResult.OK;
		}

		private void btnSkip_Click( object sender, EventArgs e )
		{
			// With an empty list nothing is removed and the form closes directly.
			if ( mFiles.Count > 0 )
			{
				mFiles.RemoveAt( 0 );
				DisposeCurrentImage();
				ResetControlsState();
			}

			if ( mFiles.Count == 0 )
				DialogResult = DialogResult.OK;
			else
				SetImage( mFiles[0] );
		}

		private void radPercentage_CheckedChanged( object sender, EventArgs e )
		{
			cmbPercent.Enabled = radPercentage.Checked;
		}

		private void radAbsSize_CheckedChanged( object sender, EventArgs e )
		{
			bool enabled = radAbsSize.Checked;
			numWidth.Enabled = enabled;
			numHeight.Enabled = enabled;
			chkProportional.Enabled = enabled;
		}

		private void radFbCoverPhoto_CheckedChanged( object sender, EventArgs e )
		{
			// Switching to absolute mode enables the boxes that now hold the preset size.
			Size fbCover = new Size( 851, 351 );
			numWidth.Value = fbCover.Width;
			numHeight.Value = fbCover.Height;
			radAbsSize.Checked = true;
		}

		private void radFbProfilePic_CheckedChanged( object sender, EventArgs e )
		{
			Size fbProfilePic = new Size( 180, 180 );
			numWidth.Value = fbProfilePic.Width;
			numHeight.Value = fbProfilePic.Height;
			radAbsSize.Checked = true;
		}

		private void lblImgFile_MouseEnter( object sender, EventArgs e )
		{
			lblImgFile.ForeColor = Color.Blue;
		}

		private void lblImgFile_MouseLeave( object sender, EventArgs e )
		{
			lblImgFile.ForeColor = Color.Black;
		}

		private void lblImgFile_Click( object sender, EventArgs e )
		{
			// Opens the file with the program the shell associates with it.
			if ( File.Exists( mFiles[0] ) )
				Process.Start( mFiles[0] );
		}

		private void chkProportional_CheckedChanged( object sender, EventArgs e )
		{
			// Re-apply proportional width and height
			if ( chkProportional.Checked )
			{
				numWidth.Value = numWidth.Value;
				numHeight.Value = numHeight.Value;
			}
		}

		private void numWidth_TextChanged( object sender, EventArgs e )
		{
			// Width edits drive the height and height edits drive the width. Both do nothing
			// unless proportional is checked.
			UpdateProportionalHeight();
		}

		private void numHeight_TextChanged( object sender, EventArgs e )
		{
			UpdateProportionalWidth();
		}

		private void cmbPercent_SelectedIndexChanged( object sender, EventArgs e )
		{
			UpdatePixelValues();
		}

		private void ResizerForm_Paint( object sender, PaintEventArgs e )
		{
			// Paint a gradient background with a light gray bottom
			var g = e.Graphics;
			// An angle of 90 degrees runs the gradient top to bottom, from white to light gray,
			// across the whole client area.
			Color lighterGray = Color.FromArgb( 220, 220, 220 );
			Color white = Color.White;
			using ( LinearGradientBrush brush = new LinearGradientBrush( this.ClientRectangle, white, lighterGray, 90f ) )
			{
				g.FillRectangle( brush, this.ClientRectangle );
			}
		}
		/// <summary>
		/// Releases the designer's component container before the base form's own disposal.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


    }
}
