/*
 * Edits the soil layers held by the controller. A list view shows one row per layer, and selecting
 * a row copies that layer into the text boxes through loadCurSoil. The Validating handlers write
 * edited values back into _controller.SwtData.Soils.Data[_curSoilIdx], and depth and speed edits
 * also recompute velocities and the title. The sketch combo lists bmp files from the soilgraph
 * folder beside the executable, with recently used names from config.cfg first; picking a name
 * shows the picture and moves it to the front of _recentFiles. Most handlers index the layer array
 * with _curSoilIdx without a check, so they rely on a row having been selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

namespace WelsaRia
{
    public partial class SWTFrmSoilEdit : Form
    {
        /// <summary>
        /// Holds the soil data every handler reads and writes; it is cast from the object passed to
        /// the constructor.
        /// </summary>
        private CSWTController _controller;
        /// <summary>
        /// Index of the layer shown in the boxes, or -1 before any row is selected.
        /// </summary>
        private int _curSoilIdx;
        /// <summary>
        /// Row whose highlight color was set by hand; it is painted white again when another row is
        /// selected.
        /// </summary>
        private int _lastSoilIdx;
        /// <summary>
        /// End depth as loaded, used to put txtEndDepth back when the typed value is rejected.
        /// </summary>
        private float _curEndDepth;
        /// <summary>
        /// When true, adding or deleting a layer recomputes the layer velocities.
        /// </summary>
        private bool _autoCal = true;
        /// <summary>
        /// Sketch names, most recently used first, capped at 10 entries by the combo handler.
        /// </summary>
        private List<string> _recentFiles = new List<string>();

        public SWTFrmSoilEdit(ref Object ctrl)
        {
            InitializeComponent();
            _controller = (CSWTController)ctrl;
            // The sketch list is filled before the layers, so its call to the selection handler is
            // skipped: _lastSoilIdx is 0 and the list is still empty. Resetting _curSoilIdx to -1
            // afterwards means the next row selection never matches it and always reloads the
            // boxes.
            loadSketchList();
            loadSoils();
            _curSoilIdx = -1;
            _autoCal = _controller.AutoCal;
            label8.Text = "g/cm³";
        }

        private void cbSketchList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_curSoilIdx < 0) return;
             // The chosen name is stored on the layer before the image is loaded, so an empty
             // selection also clears the layer's sketch name.
             _controller.SwtData.Soils.Data[_curSoilIdx].SketchFilename = cbSketchList.Text;
            if (cbSketchList.Text != "")
            {
                Stream filestream = new FileStream(AppDomain.CurrentDomain.BaseDirectory+ "soilgraph\\" + cbSketchList.Text + ".bmp", FileMode.Open, FileAccess.Read);
                // GDI+ reads a stream image lazily, so the picture box gets a copy that outlives
                // the closed stream.
                Image image = Image.FromStream(filestream);
                picSketch.Image = new Bitmap(image);
                image.Dispose();
                filestream.Close();
                // Moves the name to the front: with recent [A, B, C], picking C gives [C, A, B],
                // and a new name D gives [D, A, B, C].
                if (!_recentFiles.Contains(cbSketchList.Text))
                {
                    _recentFiles.Insert(0, cbSketchList.Text);
                }
                else
                {
                    _recentFiles.Remove(cbSketchList.Text);
                    _recentFiles.Insert(0, cbSketchList.Text);
                }
                // When the name is not already first in the combo, it is moved to index 0. Setting
                // Text re-enters this handler with index 0, which reloads the image and leaves the
                // recent order unchanged.
                if (cbSketchList.SelectedIndex != 0)
                {
                    cbSketchList.Items.Remove(cbSketchList.Text);
                    cbSketchList.Items.Insert(0, _recentFiles[0]);
                    cbSketchList.Text = _recentFiles[0];

                }
                // The list grows by one per pick, so at 11 entries the oldest is dropped to keep
                // 10.
                if (_recentFiles.Count == 11)
                {
                    _recentFiles.RemoveAt(10);
                }

            }
        }

        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // A checked row maps to IsCal 0 and an unchecked row to 1, the same mapping loadSoils
            // uses when it builds the rows.
            _controller.SwtData.Soils.Data[e.Item.Index].Param.IsCal = e.Item.Checked ? 0 : 1;
            _controller.SwtData.CalLandType();
            Text = Properties.Resources.String42 + string.Format("{0}m/s", Math.Round(_controller.SwtData.Soils.SeSpeed));

        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clicking a new row first fires this with nothing selected; that call, and
            // reselecting the shown layer, do nothing.
            if (listView.SelectedItems.Count == 0) return;
            if (_curSoilIdx == listView.SelectedItems[0].Index) return;
            listView.Items[_lastSoilIdx].BackColor = Color.White;
            _lastSoilIdx = _curSoilIdx = listView.SelectedItems[0].Index;
            // The chosen row keeps a fixed blue back color, which stays visible after the list
            // loses focus.
            listView.Items[_lastSoilIdx].BackColor = Color.FromArgb(51, 153, 254);
            this.loadCurSoil();

        }

        private void btnAddSoil_Click(object sender, EventArgs e)
        {
            // Only a selected layer at least 2 thick is split. The split depth is the midpoint
            // truncated to int: start 3.5 with thick 3 gives 5.
            if (_curSoilIdx < 0 || _controller.SwtData.Soils.Data[_curSoilIdx].Param.Thick < 2f) return;
            int depth = (int)(_controller.SwtData.Soils.Data[_curSoilIdx].Param.StartDepth +
                _controller.SwtData.Soils.Data[_curSoilIdx].Param.Thick / 2);
            _controller.InsertSoil(depth, _curSoilIdx);
            if (_autoCal)
            {
                _controller.CalSoilsVelocity();
            }
            // loadSoils rebuilds the rows and highlights row 0, but _curSoilIdx is unchanged, so
            // the boxes still show the same index.
            loadSoils();
            this.loadCurSoil();
        }

        private void btnDelSoil_Click(object sender, EventArgs e)
        {
            // At least one layer is kept.
            if (_controller.SoilCount == 1) return;
            if (_curSoilIdx >= 0)
            {
                if (_curSoilIdx == _controller.SoilCount - 1)
                {
                    _lastSoilIdx -= 1;
                }
                _controller.DeleteSoil(_curSoilIdx);
                loadSoils();

            }

            // After deleting, the previous layer is shown: deleting index 2 shows index 1, and
            // deleting index 0 shows the layer that moved up into slot 0.
            if (_curSoilIdx > 0)
            {
                _curSoilIdx -= 1;

            }
            if (_autoCal)
            {
                _controller.CalSoilsVelocity();
            }

            this.loadCurSoil();

        }

        private void btnAddSoilCutom_Click(object sender, EventArgs e)
        {
            CSWTFrmAddSoil frmCustomSoil = new CSWTFrmAddSoil();

            if (frmCustomSoil.ShowDialog() == DialogResult.OK)
            {
                // The new name is appended at the end of the combo, after the recent names.
                cbSketchList.Items.Add(frmCustomSoil.SoilName);
            }
        }

        private void btnDeleteSoilCustom_Click(object sender, EventArgs e)
        {
            string sketchfilename;
            sketchfilename = cbSketchList.Text;
            string path = AppDomain.CurrentDomain.BaseDirectory+"soilgraph\\" +sketchfilename  + ".bmp";
            // Nothing happens unless the bitmap exists and the user confirms.
            if (File.Exists(path) && DialogResult.OK == MessageBox.Show(Properties.Resources.String43,
                 Properties.Resources.String9, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
            {
                // Clearing the selection runs the combo handler with empty text, so the current
                // layer's sketch name is set to empty before the file goes away.
                cbSketchList.SelectedIndex = -1;
                picSketch.Image = null;
                _recentFiles.Remove(sketchfilename);
                cbSketchList.Items.Remove(sketchfilename);
                File.Delete(path);
                // Rebuilds the combo from disk and config.cfg so it matches the remaining files.
                loadSketchList();
            }
        }

        private void SWTFrmSoilEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The button's own Cancel result is applied before this Click handler runs, so the
            // form closes with OK. Escape triggers the same button through CancelButton.
            this.DialogResult = DialogResult.OK;
        }

        private void btnAutoJudge_Click(object sender, EventArgs e)
        {

            CSoilLayer soillayer = _controller.SwtData.Soils.Data[_curSoilIdx];
            // Picks a sketch by shear-wave speed band, each bound inclusive: 150 falls in the band
            // up to 160, and anything above 500 takes the last name.
            float speed = _controller.SwtData.Soils.Data[_curSoilIdx].Param.SwSpeed;
           
            if (speed <= 100)
            {
                soillayer.SketchFilename = Properties.Resources.String44;
            }
            else if (speed <= 120)
            {
                soillayer.SketchFilename = Properties.Resources.String45;
            }
            else if (speed <= 160)
            {
                soillayer.SketchFilename = Properties.Resources.String46;
            }
            else if (speed <= 200)
            {
                soillayer.SketchFilename = Properties.Resources.String47;
            }
            else if (speed <= 240)
            {
                soillayer.SketchFilename = Properties.Resources.String48;
            }
            else if (speed <= 300)
            {
                soillayer.SketchFilename = Properties.Resources.String49;
            }
            else if (speed <= 400)
            {
                soillayer.SketchFilename = Properties.Resources.String50;
            }
            else if (speed <= 500)
            {
                soillayer.SketchFilename = Properties.Resources.String51;
            }
            else
            {
                soillayer.SketchFilename = Properties.Resources.String52;
            }
            // Reloading puts the new name into the combo, whose handler then loads the matching
            // picture.
            loadCurSoil();

        }

        private void loadSketchList()
        {
            cbSketchList.Items.Clear();
            loadRecentFiles();
            string[] files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory+"soilgraph", "*.bmp");

            foreach(string file in files)
            {
                FileInfo fi = new FileInfo(file);
                // Drops the four-character ".bmp" suffix, so "clay.bmp" becomes "clay".
                string name = getTrueName(fi.Name.Substring(0, fi.Name.Length - 4));
                // Recent names are already in the combo from loadRecentFiles, so they are skipped
                // here to avoid duplicates; names rejected by getTrueName come back empty and are
                // skipped too.
                if (!_recentFiles.Contains(name)&&name!="")
                {
                    cbSketchList.Items.Add(name);
                }  
            }
            // Re-runs the row-selection handler so the shown layer is reloaded when the selected
            // row differs from _curSoilIdx.
            if (_lastSoilIdx < listView.Items.Count)
            {
                this.listView_SelectedIndexChanged(null, null);
            }
        }

        private string getTrueName(string name)
        {
            // Keeps only names that match the UI language. Under zh-CN only all-Chinese names
            // pass, and under en only names that are not all-Chinese; "sand" under zh-CN returns
            // empty. Any other language setting rejects every name.
            if (Properties.Settings.Default.DefaultLanguage=="zh-CN" && IsChineseString(name)==true)
            {
                return name;
            }else if(Properties.Settings.Default.DefaultLanguage == "en" && !IsChineseString(name)==true)
            {
                return name;
            }

            return "";
        }
        public static bool IsChineseString(string input)
        {
            // True only when the whole string is one or more characters from U+4E00 to U+9FA5.
            // Mixed text such as a Chinese name plus a digit, or an empty string, gives false.
            return Regex.IsMatch(input, @"^[\u4e00-\u9fa5]+$");
        }

        private void loadSoils()
        {
            this.listView.Items.Clear();
            for (int i = 0; i < _controller.SoilCount; i++)
            {
                // Row labels are numbered from 1, while the row index matches the layer index from
                // 0.
                ListViewItem item = new ListViewItem(Properties.Resources.String53 + string.Format("{0}", i + 1));
                item.Checked = (_controller.SwtData.Soils.Data[i].Param.IsCal == 0) ? true : false;
                this.listView.Items.Add(item);
            }
            if (listView.Items.Count > 0)
            {
                // Checkboxes are shown only when the first layer's IsCustom is 1.
                this.listView.CheckBoxes = (_controller.SwtData.Soils.Data[0].Param.IsCustom==1)? true : false;
                listView.Items[0].Selected = true;
                listView.Items[0].BackColor = Color.FromArgb(51, 153, 254);
                _lastSoilIdx = 0;
            }
            // Math.Round rounds halves to even, so a speed of 182.5 shows as "182m/s" and 183.6
            // shows as "184m/s".
            Text = Properties.Resources.String54 + string.Format("{0}m/s", Math.Round(_controller.SwtData.Soils.SeSpeed));
        }

        private void loadRecentFiles()
        {
            string file = string.Format("{0}soilgraph\\config.cfg",AppDomain.CurrentDomain.BaseDirectory);
            // Without the file, _recentFiles keeps its current contents and no recent names go
            // into the combo.
            if (!File.Exists(file)) return;
            StreamReader fileRead = new StreamReader(file);
            string line;
            _recentFiles.Clear();
            while ((line = fileRead.ReadLine()) != null)
            {
                // Each trimmed line goes both to the recent list and to the combo, so recent names
                // come first in the combo.
                _recentFiles.Add(line.Trim());
                cbSketchList.Items.Add(line.Trim());
            }
            fileRead.Close();

        }

        private void writeRecentFiles()
        {
            // An empty list leaves any existing config.cfg untouched; otherwise the file is
            // rewritten one name per line, most recent first.
            if (_recentFiles.Count == 0) return;
            StreamWriter fileWrite = new StreamWriter(string.Format("{0}soilgraph\\config.cfg",AppDomain.CurrentDomain.BaseDirectory));
            for(int i = 0; i < _recentFiles.Count; i++)
            {
                fileWrite.WriteLine(_recentFiles[i]);
            }
            fileWrite.Close();
        }

        private void loadCurSoil()
        {
            // Requires _curSoilIdx to be a valid layer index.
            CSoilLayer soillayer = _controller.SwtData.Soils.Data[_curSoilIdx];
            txtStartDepth.Text = soillayer.Param.StartDepth.ToString();
            txtEndDepth.Text = soillayer.Param.EndDepth.ToString();
            txtCapacity.Text = soillayer.Param.Capacity.ToString();
            txtCustomSerial.Text = soillayer.Param.customSerial ;
            // The speed is shown rounded to a whole number.
            txtSV.Text = Math.Round(soillayer.Param.SwSpeed).ToString(); 
            if (!string.IsNullOrEmpty(soillayer.SketchFilename))
            {
                // Setting the text of a drop-down-list combo selects the matching item, which runs
                // the combo handler to load the picture.
                cbSketchList.Text = soillayer.SketchFilename;
            }
            else
            {
                picSketch.Image = null;
                cbSketchList.SelectedIndex = -1;
            }
            txtSoilDesc.Text = soillayer.Desc;
            _curEndDepth = soillayer.Param.EndDepth;
            // The bottom layer's end depth cannot be edited, so its box is disabled.
            if (_curSoilIdx == _controller.SoilCount - 1)
            {
                txtEndDepth.Enabled = false;
                return;

            }
            txtEndDepth.Enabled = true;
 
        }

        #region 输入控制

        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // The description box takes any text. The other boxes accept only digits, backspace
            // and a single decimal point.
            if (tb.Name != "txtSoilDesc")
            {
               
                bool hasPoint = tb.Text.Contains(".");   //是否已有小数点
                if ((e.KeyChar >= '0' && e.KeyChar <= '9')||(e.KeyChar == '\b')||(e.KeyChar == '.' ))
                {
                    if(hasPoint&&e.KeyChar=='.')
                    {
                        e.Handled = true;
                    }
                   
                }
                else
                {
                    e.Handled = true;
                }
            }
          

            // Enter is blocked as input in the numeric boxes, but it still moves focus to the
            // list, which runs the box's Validating handler.
            if (e.KeyChar == '\r')
            {
                listView.Focus();        //回车时焦点转换到列表
            }
        }

        private void txtEndDepth_Validating(object sender, CancelEventArgs e)
        {
            // An empty or unreadable box (for example a lone ".") gets back the depth shown when
            // the layer was loaded.
            float depth;
            if (!float.TryParse(txtEndDepth.Text, out depth))
            {
                txtEndDepth.Text = _curEndDepth.ToString();
                return;
            }

            // For the bottom layer any parsed value is put back, and a message is shown only when
            // it exceeds MaxDepth.
            if (_curSoilIdx == _controller.SoilCount - 1)
            {
                if (depth > _controller.MaxDepth)
                {
                    MessageBox.Show(Properties.Resources.String55, 
                        Properties.Resources.String34,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                txtEndDepth.Text = _curEndDepth.ToString();
                return;

            }
            else
            {
                // The new end may equal the next layer's end, which leaves that layer 0 thick, but
                // it may not pass it.
                if (depth > _controller.SwtData.Soils.Data[_curSoilIdx + 1].Param.EndDepth)
                {
                    MessageBox.Show(Properties.Resources.String56,
                    Properties.Resources.String34,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtEndDepth.Text = _curEndDepth.ToString();
                    txtEndDepth.Focus();
                    return;
                }

                if (depth <= _controller.SwtData.Soils.Data[_curSoilIdx].Param.StartDepth)
                {
                    MessageBox.Show(Properties.Resources.String57,
                    Properties.Resources.String34,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtEndDepth.Text = _curEndDepth.ToString();
                    txtEndDepth.Focus();
                    return;
                }

                // Moves the boundary shared with the next layer. With layer 1 from 2 to 5 and
                // layer 2 ending at 9, entering 7 gives thicknesses 5 and 2. Velocities are
                // recomputed whether or not _autoCal is set.
                _controller.SwtData.Soils.Data[_curSoilIdx].Param.EndDepth = depth;
                _controller.SwtData.Soils.Data[_curSoilIdx].Param.Thick = 
                    _controller.SwtData.Soils.Data[_curSoilIdx].Param.EndDepth - _controller.SwtData.Soils.Data[_curSoilIdx].Param.StartDepth;
                _controller.SwtData.Soils.Data[_curSoilIdx + 1].Param.StartDepth = depth;
                _controller.SwtData.Soils.Data[_curSoilIdx + 1].Param.Thick =
                    _controller.SwtData.Soils.Data[_curSoilIdx + 1].Param.EndDepth - _controller.SwtData.Soils.Data[_curSoilIdx + 1].Param.StartDepth;

                _controller.CalSoilsVelocity();
                Text = Properties.Resources.String54 + string.Format("{0}m/s", Math.Round(_controller.SwtData.Soils.SeSpeed));

            }

        }

        private void txtSoilDesc_Validating(object sender, CancelEventArgs e)
        {
            // At most 80 characters are stored; a longer text is kept in the box but not saved.
            if (txtSoilDesc.Text.Length > 80) {
                MessageBox.Show(Properties.Resources.String58,
                        Properties.Resources.String34,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSoilDesc.Focus();
                return;
            }
            _controller.SwtData.Soils.Data[_curSoilIdx].Desc = txtSoilDesc.Text;
        }

        private void txtCapacity_Validating(object sender, CancelEventArgs e)
        {
            float capacity;
            // Unparsable text clears the box and leaves the stored capacity unchanged.
            if (!float.TryParse(txtCapacity.Text, out capacity))
            {
                MessageBox.Show(Properties.Resources.String59,
                        Properties.Resources.String34,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCapacity.Text = "";
                txtCapacity.Focus();
                return;
            }
            _controller.SwtData.Soils.Data[_curSoilIdx].Param.Capacity = capacity;
        }

        private void txtSV_Validating(object sender, CancelEventArgs e)
        {
            // The box shows the rounded speed from loadCurSoil, so validating stores that rounded
            // value: 183.6 is shown and stored as 184.
            _controller.SwtData.Soils.Data[_curSoilIdx].Param.SwSpeed = Convert.ToSingle(txtSV.Text);
            _controller.CalSoilsVelocity();
            Text = Properties.Resources.String54 + string.Format("{0}m/s", Math.Round(_controller.SwtData.Soils.SeSpeed));
        }

        private void txtCustomSerial_Validating(object sender, CancelEventArgs e)
        {
            // At most 4 characters are stored; a longer value stays in the box and is not saved.
            if (txtCustomSerial.Text.Length > 4)
            {
                MessageBox.Show(Properties.Resources.String217,
                            Properties.Resources.String34,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCustomSerial.Focus();
                return;
            }
            _controller.SwtData.Soils.Data[_curSoilIdx].Param.customSerial= txtCustomSerial.Text;
        }

        #endregion
    }
}
