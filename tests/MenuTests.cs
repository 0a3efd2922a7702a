/*
 * Checks the ImageToaster menu the host receives: its items and their text in English and German,
 * how Convert writes pictures beside the originals, how a picture that fails to load is reported
 * while the rest go on, and that extension checks ignore case.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ImageToaster.Tests
{
    public class MenuTests : Gui
    {
        [Theory]
        [InlineData("en-US", "Convert", "Resize", "Crop")]
        [InlineData("de-DE", "Konvertieren", "Größe ändern", "Zuschneiden")]
        public void MenuHoldsConvertEntriesSeparatorResizeAndCropInTheCulturesLanguage(string culture, string convert, string resize, string crop)
        {
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            // The test expects the menu text to follow the current culture, so the culture is
            // switched for each theory row and restored in finally, which keeps later tests on the
            // thread's own culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            try
            {
                ToolStripMenuItem toaster = Menu(Picture("a.png", 4, 4, Color.Red, Color.Red));

                Assert.Equal("ImageToaster", toaster.Text);
                Assert.NotNull(toaster.Image);
                var items = toaster.DropDownItems.Cast<ToolStripItem>().ToList();
                // The separator's Text is empty, which is why the expected list holds an empty
                // string at index 1.
                Assert.Equal(new[] { convert, "", resize, crop }, items.Select(i => i.Text));
                Assert.IsType<ToolStripSeparator>(items[1]);
                Assert.Equal(new[] { "Jpeg", "Png", "Bmp", "Gif", "Icon", "Tiff" },
                    ((ToolStripMenuItem)items[0]).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = before;
            }
        }

        [Fact]
        public void ConvertWritesOtherPicturesBesideThemAndLeavesThoseOfTheTypeAlone()
        {
            string png = Picture("a.png", 30, 20, Color.Red, Color.Blue);
            string bmp = Picture("b.bmp", 10, 40, Color.Green, Color.Green);
            byte[] pngBytes = File.ReadAllBytes(png);

            ToolStripMenuItem convert = (ToolStripMenuItem)Menu(png, bmp).DropDownItems[0];
            // The submenu item is picked by ImageType's value, so this relies on the Convert
            // submenu listing formats in the enum's order.
            convert.DropDownItems[(int)ImageType.Png].PerformClick();

            using (Image written = Image.FromFile(Path.Combine(Dir, "b.png")))
            {
                Assert.Equal(ImageFormat.Png, written.RawFormat);
                Assert.Equal(new Size(10, 40), written.Size);
            }
            // a.png is already a PNG and must come out byte for byte unchanged; three files shows
            // that only b.png was added.
            Assert.Equal(pngBytes, File.ReadAllBytes(png));
            Assert.Equal(3, Directory.GetFiles(Dir).Length);
        }

        [Fact]
        public void ConvertReportsAPictureThatFailsToLoadAndGoesOn()
        {
            string broken = Path.Combine(Dir, "broken.bmp");
            File.WriteAllText(broken, "not a picture");
            string good = Picture("good.png", 8, 8, Color.Red, Color.Red);

            ToolStripMenuItem convert = (ToolStripMenuItem)Menu(broken, good).DropDownItems[0];
            // With no steps, RunDialog only closes the message boxes that appear and collects
            // their captions. The single Error box is for broken.bmp, and good.png is still
            // converted after it.
            var captions = RunDialog<Form>(convert.DropDownItems[(int)ImageType.Jpeg]);

            Assert.Equal(new[] { "Error" }, captions);
            Assert.False(File.Exists(Path.Combine(Dir, "broken.jpg")));
            Assert.Equal(ImageFormat.Jpeg, Image.FromFile(Path.Combine(Dir, "good.jpg")).RawFormat);
        }

        [Theory]
        [InlineData(".JPG", true)]
        [InlineData(".txt", false)]
        public void ExtensionsAreSupportedWhateverTheirCase(string extension, bool supported)
        {
            Assert.Equal(supported, ImageFormatHelper.IsSupported(extension));
        }
    }
}
