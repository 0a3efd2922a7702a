/*
 * Tests the resize path: ResizerForm opened through the menu's Resize item for each selected
 * picture, its percentage, absolute, proportional and preset sizes, Skip, a picture deleted while
 * its dialog is open, and the digit-only NumericTextBox. Steps run through Gui.RunDialog, each on
 * the next dialog once it is idle.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ImageToaster.Tests
{
    public class ResizeTests : Gui
    {
        private static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        [Fact]
        public void ResizeSavesAPercentageThenAnAbsoluteSizeOverThePictureAndCloses()
        {
            string first = Picture("a.png", 200, 100, Color.Red, Color.Blue);
            string second = Picture("b.bmp", 60, 80, Color.Green, Color.Green);
            string text = Path.Combine(Dir, "notes.txt");
            File.WriteAllText(text, "");

            // notes.txt sits between the pictures, yet the second step already sees b.bmp, so the
            // test expects a file that is not a picture to get no dialog.
            RunDialog<ResizerForm>(Menu(first, text, second).DropDownItems[2],
                form =>
                {
                    Assert.Equal("a.png", Find<Label>(form, "lblImgFile").Text);
                    Find<ComboBox>(form, "cmbPercent").SelectedItem = "50";
                    // The image is taken before OK. Reading its Width afterwards throws
                    // ArgumentException, as a disposed GDI+ image does, so the test expects OK to
                    // release the picture shown.
                    Image shown = Find<PictureBox>(form, "picBox").Image;
                    Click(form, "btnOk");
                    Assert.Throws<ArgumentException>(() => shown.Width);
                },
                form =>
                {
                    Assert.Equal("b.bmp", Find<Label>(form, "lblImgFile").Text);
                    Find<RadioButton>(form, "radAbsSize").Checked = true;
                    Find<NumericTextBox>(form, "numWidth").Text = "30";
                    Find<NumericTextBox>(form, "numHeight").Text = "25";
                    Find<CheckBox>(form, "chkOverwrite").Checked = true;
                    Click(form, "btnOk");
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                });

            // Without overwrite, the result goes to a_resized.png at half of 200 by 100 and the
            // original keeps its size. With overwrite, b.bmp itself becomes 30 by 25.
            Assert.Equal(new Size(100, 50), SizeOf(Path.Combine(Dir, "a_resized.png")));
            Assert.Equal(new Size(200, 100), SizeOf(first));
            Assert.Equal(new Size(30, 25), SizeOf(second));
        }

        [Fact]
        public void ProportionalSidesFollowEachOtherByThePicturesRatio()
        {
            string portrait = Picture("p.png", 100, 200, Color.Red, Color.Red);

            RunDialog<ResizerForm>(Menu(portrait).DropDownItems[2], form =>
            {
                Find<RadioButton>(form, "radAbsSize").Checked = true;
                Find<CheckBox>(form, "chkProportional").Checked = true;
                Find<NumericTextBox>(form, "numWidth").Text = "50";
                // The picture is 100 by 200, so the height is twice the width: a width of 50 gives
                // a height of 100, and a height of 60 gives a width of 30.
                Assert.Equal(100, Find<NumericTextBox>(form, "numHeight").Value);
                Find<NumericTextBox>(form, "numHeight").Text = "60";
                Assert.Equal(30, Find<NumericTextBox>(form, "numWidth").Value);
                Click(form, "btnSkip");
            });
        }

        [Fact]
        public void APresetWritesItsSize()
        {
            string picture = Picture("a.jpg", 40, 40, Color.Red, Color.Red);

            RunDialog<ResizerForm>(Menu(picture).DropDownItems[2], form =>
            {
                Find<RadioButton>(form, "radFbCoverPhoto").Checked = true;
                Assert.True(Find<NumericTextBox>(form, "numWidth").Enabled);
                Click(form, "btnOk");
            });

            // The preset's size is written whatever the source's 40 by 40, and the .jpg extension
            // is kept.
            Assert.Equal(new Size(851, 351), SizeOf(Path.Combine(Dir, "a_resized.jpg")));
        }

        [Fact]
        public void SkipMovesOnWithoutSavingAndADeletedPictureIsReported()
        {
            string first = Picture("a.png", 10, 10, Color.Red, Color.Red);
            string second = Picture("b.png", 20, 10, Color.Red, Color.Red);

            var captions = RunDialog<ResizerForm>(Menu(first, second).DropDownItems[2],
                form => Click(form, "btnSkip"),
                form =>
                {
                    Assert.Equal("b.png", Find<Label>(form, "lblImgFile").Text);
                    File.Delete(second);
                    Click(form, "btnOk");
                });

            // Skip writes nothing for a.png, and OK on the deleted b.png shows one Error box, so
            // only a.png is left in the folder.
            Assert.Equal(new[] { "Error" }, captions);
            Assert.Equal(new[] { first }, Directory.GetFiles(Dir));
        }

        [Fact]
        public void NumericTextBoxKeepsToDigitsWithinItsBounds()
        {
            using (var box = new NumericTextBox { Maximum = 9000, Minimum = 1 })
            {
                box.CreateControl();
                var letter = new KeyPressEventArgs('a');
                var digit = new KeyPressEventArgs('5');
                // OnKeyPress is protected, so it is reached by reflection; Handled set to true
                // means the key is dropped.
                MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                onKeyPress.Invoke(box, new object[] { letter });
                onKeyPress.Invoke(box, new object[] { digit });
                Assert.True(letter.Handled);
                Assert.False(digit.Handled);

                // Out-of-range text is clamped: 12345 becomes the maximum 9000, a Value of 0
                // becomes the minimum 1, and empty text is also set to the minimum.
                box.Text = "12345";
                Assert.Equal("9000", box.Text);
                box.Value = 0;
                Assert.Equal(1, box.Value);
                box.Text = "";
                Assert.Equal("1", box.Text);
            }
        }
    }
}
