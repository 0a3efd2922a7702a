/*
 * Loads an image without leaving its file locked. The file is decoded once and re-encoded in its
 * own format into memory. The returned image is built from that copy, and the file-backed image is
 * disposed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ImageToaster
{
    internal static class ImageLoader
    {
        // NOTE: 
        // The stream must stay alive as long as the image is needed.
        internal static Image Load(string filename, out MemoryStream stream)
        {
            Image img = null;
            Image imgTemp = null;
            stream = null;

            try
            {
                imgTemp = Image.FromFile(filename);

                stream = new MemoryStream();
                imgTemp.Save(stream, imgTemp.RawFormat);
                img = Image.FromStream(stream);
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and null is returned. If the failure comes
                // after the stream was created, that stream is still handed back.
                MessageBox.Show("An error has occurred: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (imgTemp != null)
                {
                    imgTemp.Dispose();
                    imgTemp = null;
                }
            }

            return img;
        }
    }
}
