namespace WelsaRia
{
    partial class SWTListWave
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBoxGraph = new System.Windows.Forms.PictureBox();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiListExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiListCompress = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiInsertPointUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInsertPointDown = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteCurPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditCurPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditCurPointSpeed = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRecoveryCurPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRecoveryAllPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
            this.vsbRight = new System.Windows.Forms.VScrollBar();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxGraph
            // 
            this.pictureBoxGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxGraph.BackColor = System.Drawing.Color.White;
            this.pictureBoxGraph.ContextMenuStrip = this.contextMenu;
            this.pictureBoxGraph.ErrorImage = null;
            this.pictureBoxGraph.InitialImage = null;
            this.pictureBoxGraph.Location = new System.Drawing.Point(48, 0);
            this.pictureBoxGraph.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxGraph.Name = "pictureBoxGraph";
            this.pictureBoxGraph.Size = new System.Drawing.Size(532, 300);
            this.pictureBoxGraph.TabIndex = 9;
            this.pictureBoxGraph.TabStop = false;
            this.pictureBoxGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxGraph_Paint);
            this.pictureBoxGraph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxGraph_MouseClick);
            this.pictureBoxGraph.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxGraph_MouseDoubleClick);
            this.pictureBoxGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxGraph_MouseMove);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUndo,
            this.tsmiRedo,
            this.toolStripSeparator3,
            this.tsmiCopy,
            this.tsmiPaste,
            this.toolStripSeparator2,
            this.tsmiListExpand,
            this.tsmiListCompress,
            this.toolStripSeparator4,
            this.tsmiInsertPointUp,
            this.tsmiInsertPointDown,
            this.tsmiDeleteCurPoint,
            this.tsmiEditCurPoint,
            this.tsmiEditCurPointSpeed,
            this.toolStripSeparator1,
            this.tsmiRecoveryCurPoint,
            this.tsmiRecoveryAllPoint});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(149, 314);
            // 
            // tsmiUndo
            // 
            this.tsmiUndo.Enabled = false;
            this.tsmiUndo.Name = "tsmiUndo";
            this.tsmiUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.tsmiUndo.Size = new System.Drawing.Size(148, 22);
            this.tsmiUndo.Text = global::WelsaRia.Properties.Resources.String144;
            this.tsmiUndo.Click += new System.EventHandler(this.tsmiUndo_Click);
            // 
            // tsmiRedo
            // 
            this.tsmiRedo.Enabled = false;
            this.tsmiRedo.Name = "tsmiRedo";
            this.tsmiRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.tsmiRedo.Size = new System.Drawing.Size(148, 22);
            this.tsmiRedo.Text = global::WelsaRia.Properties.Resources.String145;
            this.tsmiRedo.Click += new System.EventHandler(this.tsmiRedo_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Name = "tsmiCopy";
            this.tsmiCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsmiCopy.Size = new System.Drawing.Size(148, 22);
            this.tsmiCopy.Text = global::WelsaRia.Properties.Resources.String146;
            this.tsmiCopy.Click += new System.EventHandler(this.tsmiCopy_Click);
            // 
            // tsmiPaste
            // 
            this.tsmiPaste.Name = "tsmiPaste";
            this.tsmiPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.tsmiPaste.Size = new System.Drawing.Size(148, 22);
            this.tsmiPaste.Text = global::WelsaRia.Properties.Resources.String147;
            this.tsmiPaste.Click += new System.EventHandler(this.tsmiPaste_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmiListExpand
            // 
            this.tsmiListExpand.Name = "tsmiListExpand";
            this.tsmiListExpand.Size = new System.Drawing.Size(148, 22);
            this.tsmiListExpand.Text = global::WelsaRia.Properties.Resources.String148;
            this.tsmiListExpand.Click += new System.EventHandler(this.tsmiListExpand_Click);
            // 
            // tsmiListCompress
            // 
            this.tsmiListCompress.Name = "tsmiListCompress";
            this.tsmiListCompress.Size = new System.Drawing.Size(148, 22);
            this.tsmiListCompress.Text = global::WelsaRia.Properties.Resources.String156;
            this.tsmiListCompress.Click += new System.EventHandler(this.tsmiListCompress_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmiInsertPointUp
            // 
            this.tsmiInsertPointUp.Name = "tsmiInsertPointUp";
            this.tsmiInsertPointUp.Size = new System.Drawing.Size(148, 22);
            this.tsmiInsertPointUp.Text = global::WelsaRia.Properties.Resources.String149;
            this.tsmiInsertPointUp.Click += new System.EventHandler(this.tsmiInsertPointUp_Click);
            // 
            // tsmiInsertPointDown
            // 
            this.tsmiInsertPointDown.Name = "tsmiInsertPointDown";
            this.tsmiInsertPointDown.Size = new System.Drawing.Size(148, 22);
            this.tsmiInsertPointDown.Text = global::WelsaRia.Properties.Resources.String150;
            this.tsmiInsertPointDown.Click += new System.EventHandler(this.tsmiInsertPointDown_Click);
            // 
            // tsmiDeleteCurPoint
            // 
            this.tsmiDeleteCurPoint.Name = "tsmiDeleteCurPoint";
            this.tsmiDeleteCurPoint.Size = new System.Drawing.Size(148, 22);
            this.tsmiDeleteCurPoint.Text = global::WelsaRia.Properties.Resources.String151;
            this.tsmiDeleteCurPoint.Click += new System.EventHandler(this.tsmiDeleteCurPoint_Click);
            // 
            // tsmiEditCurPoint
            // 
            this.tsmiEditCurPoint.Name = "tsmiEditCurPoint";
            this.tsmiEditCurPoint.Size = new System.Drawing.Size(148, 22);
            this.tsmiEditCurPoint.Text = global::WelsaRia.Properties.Resources.String152;
            this.tsmiEditCurPoint.Click += new System.EventHandler(this.tsmiEditCurPoint_Click);
            // 
            // tsmiEditCurPointSpeed
            // 
            this.tsmiEditCurPointSpeed.Name = "tsmiEditCurPointSpeed";
            this.tsmiEditCurPointSpeed.Size = new System.Drawing.Size(148, 22);
            this.tsmiEditCurPointSpeed.Text = global::WelsaRia.Properties.Resources.String153;
            this.tsmiEditCurPointSpeed.Click += new System.EventHandler(this.tsmiEditCurPointSpeed_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmiRecoveryCurPoint
            // 
            this.tsmiRecoveryCurPoint.Name = "tsmiRecoveryCurPoint";
            this.tsmiRecoveryCurPoint.Size = new System.Drawing.Size(148, 22);
            this.tsmiRecoveryCurPoint.Text = global::WelsaRia.Properties.Resources.String154;
            this.tsmiRecoveryCurPoint.Click += new System.EventHandler(this.tsmiRecoveryCurPoint_Click);
            // 
            // tsmiRecoveryAllPoint
            // 
            this.tsmiRecoveryAllPoint.Name = "tsmiRecoveryAllPoint";
            this.tsmiRecoveryAllPoint.Size = new System.Drawing.Size(148, 22);
            this.tsmiRecoveryAllPoint.Text = global::WelsaRia.Properties.Resources.String155;
            this.tsmiRecoveryAllPoint.Click += new System.EventHandler(this.tsmiRecoveryAllPoint_Click);
            // 
            // pictureBoxLeft
            // 
            this.pictureBoxLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxLeft.BackColor = System.Drawing.Color.White;
            this.pictureBoxLeft.ErrorImage = null;
            this.pictureBoxLeft.InitialImage = null;
            this.pictureBoxLeft.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxLeft.MinimumSize = new System.Drawing.Size(48, 300);
            this.pictureBoxLeft.Name = "pictureBoxLeft";
            this.pictureBoxLeft.Size = new System.Drawing.Size(48, 300);
            this.pictureBoxLeft.TabIndex = 8;
            this.pictureBoxLeft.TabStop = false;
            this.pictureBoxLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLeft_Paint);
            // 
            // vsbRight
            // 
            this.vsbRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.vsbRight.Location = new System.Drawing.Point(583, 0);
            this.vsbRight.Name = "vsbRight";
            this.vsbRight.Size = new System.Drawing.Size(17, 300);
            this.vsbRight.SmallChange = 0;
            this.vsbRight.TabIndex = 10;
            this.vsbRight.Visible = false;
            this.vsbRight.ValueChanged += new System.EventHandler(this.vsbRight_valueChanged);
            // 
            // SWTListWave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.vsbRight);
            this.Controls.Add(this.pictureBoxGraph);
            this.Controls.Add(this.pictureBoxLeft);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "SWTListWave";
            this.Size = new System.Drawing.Size(600, 300);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SWTListWave_Paint);
            this.Resize += new System.EventHandler(this.SWTListWave_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxGraph;
        private System.Windows.Forms.PictureBox pictureBoxLeft;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditCurPoint;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteCurPoint;
        private System.Windows.Forms.ToolStripMenuItem tsmiRecoveryCurPoint;
        private System.Windows.Forms.ToolStripMenuItem tsmiListExpand;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmiListCompress;
        private System.Windows.Forms.ToolStripMenuItem tsmiRecoveryAllPoint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiUndo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiInsertPointDown;
        private System.Windows.Forms.ToolStripMenuItem tsmiInsertPointUp;
        private System.Windows.Forms.VScrollBar vsbRight;
        private System.Windows.Forms.ToolStripMenuItem tsmiRedo;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditCurPointSpeed;
    }
}
