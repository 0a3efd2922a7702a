using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// WinForms under Mono wants one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImageToaster.Tests
{
    /// <summary>
    /// A folder of pictures for one test, and the menu that the host shows for them.
    /// </summary>
    public abstract class Gui : IDisposable
    {
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "toaster-" + Guid.NewGuid().ToString("N"));

        protected Gui()
        {
            Directory.CreateDirectory(Dir);
        }

        public void Dispose()
        {
            Directory.Delete(Dir, true);
        }

        /// <summary>
        /// Writes a picture whose left half is one colour and right half another.
        /// </summary>
        protected string Picture(string name, int width, int height, Color left, Color right)
        {
            string file = Path.Combine(Dir, name);
            using (var bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(left);
                    g.FillRectangle(new SolidBrush(right), width / 2, 0, width - width / 2, height);
                }
                bitmap.Save(file, ImageFormatHelper.GetImageFormatFromExtension(Path.GetExtension(file)));
            }
            return file;
        }

        protected static Size SizeOf(string file)
        {
            using (Image image = Image.FromFile(file))
            {
                return image.Size;
            }
        }

        /// <summary>
        /// The "ImageToaster" item of the menu the host gets for these files.
        /// </summary>
        protected static ToolStripMenuItem Menu(params string[] files)
        {
            ContextMenuStrip strip = new ImageToasterMenu().QueryContextMenu(files);
            return (ToolStripMenuItem)strip.Items[0];
        }

        protected static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks the item, then runs one step each time the dialog it opens is idle; message boxes
        /// are closed and their captions returned. Fails if the dialog is still open after the steps.
        /// </summary>
        protected static List<string> RunDialog<TForm>(ToolStripItem item, params Action<TForm>[] steps) where TForm : Form
        {
            var captions = new List<string>();
            Exception failure = null;
            int done = 0;
            int idleTicks = 0;
            bool busy = false;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, args) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        captions.Add(box.Text);
                        box.Close();
                        return;
                    }
                    TForm form = Application.OpenForms.OfType<TForm>().FirstOrDefault();
                    if (busy || form == null)
                    {
                        return;
                    }
                    if (done < steps.Length && failure == null)
                    {
                        // Run outside the tick, so the timer goes on closing message boxes.
                        Action<TForm> step = steps[done++];
                        busy = true;
                        form.BeginInvoke(new Action(() =>
                        {
                            try
                            {
                                step(form);
                            }
                            catch (Exception e)
                            {
                                failure = e;
                                form.Close();
                            }
                            busy = false;
                        }));
                    }
                    else if (++idleTicks > 5)
                    {
                        form.Close();
                    }
                };
                timer.Start();
                item.PerformClick();
            }
            if (failure != null)
            {
                throw new Exception("A dialog step failed", failure);
            }
            Assert.Equal(steps.Length, done);
            Assert.True(idleTicks <= 5, "the dialog stayed open after the last step");
            return captions;
        }

        /// <summary>
        /// Raises a left-button drag on the control, as the mouse would.
        /// </summary>
        protected static void Drag(Control control, Point from, Point to)
        {
            Raise(control, "OnMouseDown", from);
            Raise(control, "OnMouseMove", new Point((from.X + to.X) / 2, (from.Y + to.Y) / 2));
            Raise(control, "OnMouseUp", to);
        }

        private static void Raise(Control control, string handler, Point location)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, location.X, location.Y, 0) });
        }
    }
}
