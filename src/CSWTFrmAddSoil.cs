/*
 * Loads an image file, lets the user zoom it with the mouse wheel and drag it within picSketch,
 * crops the part shown in the 150 by 100 pixel area, and saves that as a bitmap named after the
 * entered soil name in a soilgraph folder under the application directory. The handlers share two
 * bitmaps, the draw offset, the last mouse point and the zoom factor. The load handler enables the
 * cut, reset and OK buttons, whose handlers use the loaded bitmaps. Paint clamps the offset before
 * drawing, so the other handlers may leave it out of range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace WelsaRia
{
    public partial class CSWTFrmAddSoil : Form
    {
        /// <summary>
        /// Loaded image, kept unchanged as the source for zooming and for the reset in
        /// button_Click.
        /// </summary>
        private Image _image = null;
        /// <summary>
        /// Image currently shown and saved; zoom, cut and reset each replace it and dispose the
        /// previous one.
        /// </summary>
        private Image _curImage;

        /// <summary>
        /// Top-left position where _curImage is drawn in picSketch; after Paint clamps it, each
        /// coordinate is zero or negative.
        /// </summary>
        private Point _drawImageXY;
        /// <summary>
        /// Mouse position at the previous drag step, so each move shifts the offset only by the
        /// distance since the last event.
        /// </summary>
        private Point _startMove;
        /// <summary>
        /// Factor applied to _image on each wheel event, changed in steps of 0.01.
        /// </summary>
        private double _zoomScale;

        /// <summary>
        /// Trimmed soil name, set only when OK saves the image; the caller can read it after a
        /// DialogResult of OK.
        /// </summary>
        public string SoilName;
        
        public CSWTFrmAddSoil()
        {
            InitializeComponent();
            this.picSketch.MouseWheel += new MouseEventHandler(this.picSketch_MouseWheel);
            _drawImageXY = new Point(0, 0);
            _startMove = new Point(0, 0);
            _zoomScale = 1.0;
        }

        private void btnAddImage_Click(object sender, EventArgs e)
        {
            // Open up the file dialog to pick up the file
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The file type filter comes from a resource string, and only one file can be picked.
            openFileDialog.Filter = Properties.Resources.String6;
            openFileDialog.Multiselect = false;

            if ((openFileDialog.ShowDialog() == DialogResult.OK))
            {
                _drawImageXY = new Point(0, 0);
                _startMove = new Point(0, 0);
                // These are two separate bitmaps. Zoom and cut replace _curImage, while _image
                // stays the source for rescaling and reset. The images of an earlier load are
                // released first.
                if (_image != null)
                {
                    _image.Dispose();
                    _curImage.Dispose();
                }
                _curImage = new Bitmap(openFileDialog.FileName);
                _image = new Bitmap(openFileDialog.FileName);
                // Red marks a size other than the 150 by 100 target, and black marks an exact
                // match.
                if ((_curImage.Width != 150 || _curImage.Height != 100))
                {
                    label2.ForeColor = Color.Red;
                }
                else
                {
                    label2.ForeColor = Color.Black;
                }
                label2.Text = Properties.Resources.String7 + string.Format("{0}*{1}", _curImage.Width, _curImage.Height);
                picSketch.Refresh();
                // Cut, OK and reset all work on the loaded bitmaps, so they are enabled here once
                // an image exists.
                btnCut.Enabled = true;
                btnOK.Enabled= true;
                button1.Enabled = true;
            }
        }

        private void picSketch_MouseWheel(object sender, MouseEventArgs e)
        {
            if (_image == null)
            {
                return;
            }

            // Each wheel event moves the scale by one step, whatever the size of Delta.
            if (e.Delta < 0)
            {
                _zoomScale -= 0.01;
            }
            else
            {
                _zoomScale += 0.01;
            }
            if (_zoomScale <= 0)
            {
                return;
            }


            // The scaled size is always taken from _image, so steps do not compound resampling;
            // for a 300 by 200 image, one wheel-down from 1.0 gives 0.99 and a 297 by 198 bitmap.
            double tmpWidth = _image.Width * _zoomScale;
            double tmpHeight = _image.Height * _zoomScale;
            // A side that truncates to zero pixels is not redrawn either.
            if ((int)tmpWidth == 0 || (int)tmpHeight == 0)
            {
                return;
            }
            Image image = new Bitmap((int)tmpWidth, (int)tmpHeight);
            Graphics graphics = Graphics.FromImage(image);
            Rectangle destRect = new Rectangle(0, 0, image.Width, image.Height);
            graphics.DrawImage(_image, destRect);
            graphics.Dispose();

            // The previous zoomed or cut bitmap is released; an earlier cut is lost, because zoom
            // rebuilds from _image.
            _curImage.Dispose();
            _curImage = image;
            picSketch.Refresh();
        }

        private void picSketch_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _startMove = new Point(e.X, e.Y);
            }
        }

        private void picSketch_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.SizeAll;
            // Focus lets picSketch receive the MouseWheel events that drive zooming.
            this.picSketch.Focus();
            if (e.Button == MouseButtons.Left && _image != null)
            {
                // Drag adds the movement since the previous event; an offset of -10 with the mouse
                // going from 40 to 55 becomes 5, which Paint then clamps back to 0.
                _drawImageXY.X = _drawImageXY.X + e.X - _startMove.X;
                _drawImageXY.Y = _drawImageXY.Y + e.Y - _startMove.Y;
                _startMove = new Point(e.X, e.Y);
                picSketch.Refresh();
            }
        }

        private void picSketch_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void picSketch_Paint(object sender, PaintEventArgs e)
        {
            if (_curImage != null)
            {
                // The first check keeps the right edge from moving left of x = 150, and the second
                // keeps the left edge from moving right of 0; for a 400-wide image at X = -300,
                // 450 > 400 sets X to -250. An image narrower than 150 ends at X = 0, because the
                // second check runs last. Y follows the same rule with 100.
                if (150 - _drawImageXY.X > _curImage.Width)
                {
                    _drawImageXY.X = 150 - _curImage.Width;
                }
                if (_drawImageXY.X > 0)
                {
                    _drawImageXY.X = 0;
                }
                if (100 - _drawImageXY.Y > _curImage.Height)
                {
                    _drawImageXY.Y = 100 - _curImage.Height;
                }
                if (_drawImageXY.Y > 0)
                {
                    _drawImageXY.Y = 0;
                }
                e.Graphics.DrawImage(_curImage, _drawImageXY);
                // The label is refreshed on every paint, so it follows the sizes after zoom, cut
                // and reset.
                if ((_curImage.Width != 150 || _curImage.Height != 100))
                {
                    label2.ForeColor = Color.Red;
                }
                else
                {
                    label2.ForeColor = Color.Black;
                }
                label2.Text = Properties.Resources.String7 + string.Format("{0}*{1}", _curImage.Width, _curImage.Height);
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            // Restores the loaded image at its natural size; the offset is left as it is, and
            // Paint clamps it.
            _zoomScale = 1;
            _curImage.Dispose();
            _curImage = (Image)_image.Clone();
            picSketch.Refresh();
        }

        private void btnCut_Click(object sender, EventArgs e)
        {

            Image clipsketch = new Bitmap(150, 100);
            var g = Graphics.FromImage(clipsketch);
            Rectangle destRect = new Rectangle(0, 0, clipsketch.Width, clipsketch.Height);
            // The source rectangle starts at the negated offset, which is the part of _curImage
            // visible in the 150 by 100 area.
            g.DrawImage(_curImage, destRect, 0 - _drawImageXY.X, 0 - _drawImageXY.Y, 150, 100, GraphicsUnit.Pixel);
            _curImage.Dispose();
            _curImage = (Image)clipsketch.Clone();
            g.Dispose();
            clipsketch.Dispose();
            // The cut image is exactly the size of the area, so the offset returns to the origin.
            _drawImageXY = new Point(0, 0);
            _startMove = new Point(0, 0);
            picSketch.Refresh();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saving needs a name that is not blank and a loaded image.
            if (this.txtSoilName.Text.Trim() == "" || this._curImage == null)
            {
                return;
            }

            // Arguments are placed as base directory, separator and name, so BaseDirectory is
            // followed directly by soilgraph, then the name with a .bmp extension.
            var filePath = string.Format("{0}soilgraph{2}{1}.bmp", AppDomain.CurrentDomain.BaseDirectory, txtSoilName.Text, Path.DirectorySeparatorChar);
            if (File.Exists(filePath))
            {
                // An existing file is overwritten only after the warning is confirmed; cancelling
                // keeps the form open.
                if (MessageBox.Show(Properties.Resources.String8, Properties.Resources.String9, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    _curImage.Save(filePath);
                    SoilName = this.txtSoilName.Text.Trim();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                _curImage.Save(filePath);
                SoilName = this.txtSoilName.Text.Trim();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting SoilName.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
