/*
 * Tests cropping: one test opens CropperForm through the menu's Crop item for two pictures and
 * drags with Gui.Drag, and the other drives an ImageResizer on its own. Pictures from Gui.Picture
 * are red on the left half and blue on the right, so the corner colours show which half was saved.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ImageToaster.Tests
{
    public class CropTests : Gui
    {
        /// <summary>
        /// Where a picture pixel's centre is shown on the control.
        /// </summary>
        private static Point At(ImageResizer resizer, int x, int y)
        {
            Size image = resizer.BaseImage.Size;
            Size client = resizer.ClientSize;
            float scale = Math.Min((float)client.Width / image.Width, (float)client.Height / image.Height);
            // Mirrors ImageResizer.ImageBounds and aims at a pixel's centre, so ToImagePoint's
            // truncation maps the point back to that pixel and not to its neighbour.
            return new Point((int)((client.Width - image.Width * scale) / 2 + (x + 0.5f) * scale),
                (int)((client.Height - image.Height * scale) / 2 + (y + 0.5f) * scale));
        }

        private static void AssertPicture(string file, Size size, Color color)
        {
            using (var bitmap = new Bitmap(file))
            {
                Assert.Equal(size, bitmap.Size);
                Assert.Equal(color.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
                Assert.Equal(color.ToArgb(), bitmap.GetPixel(size.Width - 1, size.Height - 1).ToArgb());
            }
        }

        [Fact]
        public void CropSavesTheDraggedAreaThenTheWholePictureOverItselfAndCloses()
        {
            string first = Picture("a.png", 100, 50, Color.Red, Color.Blue);
            string second = Picture("b.png", 40, 60, Color.Green, Color.Green);

            RunDialog<CropperForm>(Menu(first, second).DropDownItems[3],
                form =>
                {
                    var resizer = Find<ImageResizer>(form, "imageResizer");
                    Drag(resizer, At(resizer, 60, 10), At(resizer, 90, 40));
                    Find<Button>(form, "btnOk").PerformClick();
                },
                form =>
                {
                    Assert.Equal("b.png", Find<Label>(form, "lblImgFile").Text);
                    Find<CheckBox>(form, "chkOverwrite").Checked = true;
                    Find<Button>(form, "btnOk").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                });

            // The drag from pixel 60,10 to 90,40 gives a 30 by 30 area right of column 50, so all
            // of it is blue. Three files means the overwrite wrote nothing beside b.png.
            AssertPicture(Path.Combine(Dir, "a_cropped.png"), new Size(30, 30), Color.Blue);
            AssertPicture(second, new Size(40, 60), Color.Green);
            Assert.Equal(3, Directory.GetFiles(Dir).Length);
        }

        [Fact]
        public void ADragIsKeptInsideThePictureWhateverItsDirection()
        {
            using (var picture = new Bitmap(Picture("a.png", 100, 50, Color.Red, Color.Blue)))
            using (var resizer = new ImageResizer { Size = new Size(200, 100), BaseImage = picture })
            {
                string cropped = Path.Combine(Dir, "cropped.png");

                // The control is 200 by 100 and the picture 100 by 50, so the scale is 2 and the
                // bounds start at 0,0. The drag maps to 90,40 then 60,10, and the selection starts
                // at the smaller corner, 60,10, sized 30 by 30.
                Drag(resizer, new Point(180, 80), new Point(120, 20));
                resizer.SaveImage(cropped);
                AssertPicture(cropped, new Size(30, 30), Color.Blue);

                // The end point 400,300 maps to 200,150 and is clamped to the corner 100,50, so
                // from 75,25 the area is 25 by 25.
                Drag(resizer, new Point(150, 50), new Point(400, 300));
                resizer.SaveImage(cropped);
                AssertPicture(cropped, new Size(25, 25), Color.Blue);
            }
        }
    }
}
