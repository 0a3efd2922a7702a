using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ImageToaster
{
    /// <summary>
    /// Shows a picture scaled to fit and lets the user drag the rectangle that SaveImage writes.
    /// </summary>
    public class ImageResizer : Control
    {
        private Image mBaseImage;
        // The selection and the point where the drag began, both in picture pixels.
        private Rectangle mSelection;
        private Point mDragStart;
        private bool mDragging;

        public ImageResizer()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// The picture on screen; setting it clears the selection.
        /// </summary>
        public Image BaseImage
        {
            get { return mBaseImage; }
            set
            {
                mBaseImage = value;
                mSelection = Rectangle.Empty;
                mDragging = false;
                Invalidate();
            }
        }

        /// <summary>
        /// Fixed width of the selection in picture pixels; 0 leaves it free.
        /// </summary>
        public int RequiredWidth { get; set; }

        /// <summary>
        /// Fixed height of the selection in picture pixels; 0 leaves it free.
        /// </summary>
        public int RequiredHeight { get; set; }

        /// <summary>
        /// Writes the selected part, or the whole picture when nothing is selected, in the format
        /// of the file's extension.
        /// </summary>
        public void SaveImage(string file)
        {
            Rectangle area = mSelection.IsEmpty ? new Rectangle(Point.Empty, mBaseImage.Size) : mSelection;
            using (Bitmap whole = new Bitmap(mBaseImage))
            using (Bitmap part = whole.Clone(area, whole.PixelFormat))
            {
                part.Save(file, ImageFormatHelper.GetImageFormatFromExtension(Path.GetExtension(file)));
            }
        }

        /// <summary>
        /// Where the picture is drawn: as large as fits the control, with its ratio kept, centred.
        /// </summary>
        private RectangleF ImageBounds()
        {
            float scale = Math.Min((float)ClientSize.Width / mBaseImage.Width, (float)ClientSize.Height / mBaseImage.Height);
            float width = mBaseImage.Width * scale;
            float height = mBaseImage.Height * scale;
            return new RectangleF((ClientSize.Width - width) / 2, (ClientSize.Height - height) / 2, width, height);
        }

        private Point ToImagePoint(Point location)
        {
            RectangleF bounds = ImageBounds();
            int x = (int)((location.X - bounds.X) * mBaseImage.Width / bounds.Width);
            int y = (int)((location.Y - bounds.Y) * mBaseImage.Height / bounds.Height);
            return new Point(Math.Max(0, Math.Min(mBaseImage.Width, x)), Math.Max(0, Math.Min(mBaseImage.Height, y)));
        }

        private void UpdateSelection(Point location)
        {
            Point end = ToImagePoint(location);
            int width = RequiredWidth > 0 ? Math.Min(RequiredWidth, mBaseImage.Width) : Math.Abs(end.X - mDragStart.X);
            int height = RequiredHeight > 0 ? Math.Min(RequiredHeight, mBaseImage.Height) : Math.Abs(end.Y - mDragStart.Y);
            // A fixed side may reach past the picture; it is moved back inside.
            int x = Math.Min(Math.Min(mDragStart.X, end.X), mBaseImage.Width - width);
            int y = Math.Min(Math.Min(mDragStart.Y, end.Y), mBaseImage.Height - height);
            // A click without a drag selects nothing.
            mSelection = width > 0 && height > 0 ? new Rectangle(x, y, width, height) : Rectangle.Empty;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (mBaseImage != null && e.Button == MouseButtons.Left)
            {
                mDragStart = ToImagePoint(e.Location);
                mSelection = Rectangle.Empty;
                mDragging = true;
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (mDragging)
            {
                UpdateSelection(e.Location);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (mDragging)
            {
                UpdateSelection(e.Location);
                mDragging = false;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (mBaseImage == null)
            {
                return;
            }

            RectangleF bounds = ImageBounds();
            e.Graphics.DrawImage(mBaseImage, bounds);
            if (!mSelection.IsEmpty)
            {
                float scale = bounds.Width / mBaseImage.Width;
                using (Pen pen = new Pen(Color.Red, 2))
                {
                    e.Graphics.DrawRectangle(pen, bounds.X + mSelection.X * scale, bounds.Y + mSelection.Y * scale,
                        mSelection.Width * scale, mSelection.Height * scale);
                }
            }
        }
    }
}
