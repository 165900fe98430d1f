using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace WelsaRia
{
    public partial class SWTPointWave : System.Windows.Forms.UserControl
    {
        public int TitleSize
        {
            get
            {
                return this._titleSize;
            }
            set
            {
                this._titleSize = value;
            }
        }
        private int _titleSize = 10;
        public Color TitleColor
        {
            get
            {
                return this._titleColor;
            }
            set
            {
                this._titleColor = value;
            }
        }
        private Color _titleColor = Color.FromArgb(22, 65, 139);
        public Color CtrlBackColor
        {
            get
            {
                return this._ctrlBackColor;
            }
            set
            {
                this._ctrlBackColor = value;
            }
        }
        private Color _ctrlBackColor = Color.FromArgb(227, 239, 255);
        public Color GraphBackColor
        {
            get
            {
                return this._graphBackColor;
            }
            set
            {
                this._graphBackColor = value;
                this.pictureBoxGraph.BackColor = this._graphBackColor;
            }
        }
        private Color _graphBackColor = Color.FromArgb(255, 255, 255);
        public Color CoordinateLineColor
        {
            get
            {
                return this._coordinateLineColor;
            }
            set
            {
                this._coordinateLineColor = value;
            }
        }
        private Color _coordinateLineColor = Color.FromArgb(0, 0, 0);
        public int CoordinateStringSize
        {
            get
            {
                return this._coordinateStringSize;
            }
            set
            {
                this._coordinateStringSize = value;
            }
        }
        private int _coordinateStringSize = 10;
        public Color CoordinateStringColor
        {
            get
            {
                return this._coordinateStringColor;
            }
            set
            {
                this._coordinateStringColor = value;
            }
        }
        private Color _coordinateStringColor = Color.FromArgb(0, 0, 0);
        public Color CoordinateStringTitleColor
        {
            get
            {
                return this._coordinateStringTitleColor;
            }
            set
            {
                this._coordinateStringTitleColor = value;
            }
        }
        private Color _coordinateStringTitleColor = Color.FromArgb(0, 0, 0);
        public int GridLineColorAlpha
        {
            get
            {
                return this._gridLineColorAlpha;
            }
            set
            {
                this._gridLineColorAlpha = value;
            }
        }
        private int _gridLineColorAlpha = 200;
        public Color GridLineColor
        {
            get
            {
                return this._gridLineColor;
            }
            set
            {
                this._gridLineColor = value;
            }
        }
        private Color _gridLineColor = Color.FromArgb(192, 192, 192);
        public Color XWaveColor
        {
            get
            {
                return this._xWaveColor;
            }
            set
            {
                this._xWaveColor = value;
            }
        }
        private Color _xWaveColor = Color.Blue;
        public Color YWaveColor
        {
            get
            {
                return this._yWaveColor;
            }
            set
            {
                this._yWaveColor = value;
            }
        }
        private Color _yWaveColor = Color.Red;
        public Color ZWaveColor
        {
            get
            {
                return this._zWaveColor;
            }
            set
            {
                this._zWaveColor = value;
            }
        }
        private Color _zWaveColor = Color.Green;
        public Color MousePosColor
        {
            get
            {
                return this._mousePosColor;
            }
            set
            {
                this._mousePosColor = value;
            }
        }
        private Color _mousePosColor = Color.Chocolate;
        public Color VelocityJudgeColor
        {
            get
            {
                return this._velocityJudgeColor;
            }
            set
            {
                this._velocityJudgeColor = value;
            }
        }
        private Color _velocityJudgeColor = Color.Red;
        /// <summary>
        /// 当前点对应的坐标
        /// </summary>
        public float MouseCurXPos
        {
            get
            {
                return this._mouseCurXPos;
            }
            set
            {
                this._mouseLastXPos = this._mouseCurXPos;
                this._mouseCurXPos = value;
            }
        }
        public string MouseCurPosInfo
        {
            get
            {
                return this.mouseCurPosInfo;
            }
            set
            {
                this.mouseCurPosInfo = value;
            }
        }
        private int _lastJudgeIndex = -1;  // 纯粹记录当前最底下点所处的位置。
        private string mouseCurPosInfo = "";
        private string mouseCurPosInterpretationInfo = "";
        /// <summary>
        ///  时间截止点
        /// </summary>
        public float CurJudgeTimePos
        {
            get
            {
                return this._curJudgeTimePos;
            }
            set
            {
                this._lastJudgeTimePos = this._curJudgeTimePos;
                this._curJudgeTimePos = value;
            }
        }
        private float _curJudgeTimePos = -1;
        private float _lastJudgeTimePos = -1;
        #region 事件参数及声明

        public event WaveClickEventHandler WaveClickEvent;

        public delegate void WaveClickEventHandler(object sender, WaveClickEventArgs e);
        /// <summary>
        /// 鼠标点击波型事件的参数
        /// </summary>
        public class WaveClickEventArgs : EventArgs
        {
            /// <summary>
            /// 可否取消
            /// </summary>
            public int mayCancel;

            public WaveClickEventArgs(int may = 0)
            {
                this.mayCancel = may;
            }
        }

        protected virtual void OnWaveClickEvent(WaveClickEventArgs e)
        {
            this.WaveClickEvent(this, e);
        }

        public event WaveDbClickEventHandler WaveDbClickEvent;

        public delegate void WaveDbClickEventHandler(object sender, WaveDbClickEventArgs e);
        /// <summary>
        /// 鼠标双击波型事件的参数
        /// </summary>
        public class WaveDbClickEventArgs : EventArgs
        {
        }

        protected virtual void OnWaveDbClickEvent(WaveDbClickEventArgs e)
        {
            this.WaveDbClickEvent(this, e);
        }

        public event WaveMouseMoveEventHandler WaveMouseMoveEvent;

        public delegate void WaveMouseMoveEventHandler(object sender, WaveMouseMoveEventArgs e);
        /// <summary>
        /// 鼠标在波型中移动事件的参数
        /// </summary>
        public class WaveMouseMoveEventArgs : EventArgs
        {
        }

        protected virtual void OnWaveMouseMoveEvent(WaveMouseMoveEventArgs e)
        {
            this.WaveMouseMoveEvent(this, e);
        }

        public event WaveMouseMoveLeaveHandler WaveMouseleaveEvent;

        public delegate void WaveMouseMoveLeaveHandler(object sender, WaveMouseLeaveEventArgs e);
        /// <summary>
        /// 鼠标在波型上移开事件的参数
        /// </summary>
        public class WaveMouseLeaveEventArgs : EventArgs
        {
        }

        protected virtual void OnWaveMouseLeaveEvent(WaveMouseLeaveEventArgs e)
        {
            this.WaveMouseleaveEvent(this, e);
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBoxGraph = new System.Windows.Forms.PictureBox();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMoveLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMoveRight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiClearFront = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearBehind = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSmooth = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReversal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReverse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEditPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeletePoint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRecoveryPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
            this.pictureBoxBottom = new System.Windows.Forms.PictureBox();
            this.pictureBoxRight = new System.Windows.Forms.PictureBox();
            this.labelInterpreInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).BeginInit();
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
            this.pictureBoxGraph.Size = new System.Drawing.Size(535, 168);
            this.pictureBoxGraph.TabIndex = 7;
            this.pictureBoxGraph.TabStop = false;
            this.pictureBoxGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxGraph_Paint);
            this.pictureBoxGraph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxGraph_MouseClick);
            this.pictureBoxGraph.MouseLeave += new System.EventHandler(this.pictureBoxGraph_MouseLeave);
            this.pictureBoxGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxGraph_MouseMove);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUndo,
            this.tsmiRedo,
            this.toolStripSeparator4,
            this.tsmiMoveLeft,
            this.tsmiMoveRight,
            this.toolStripSeparator1,
            this.tsmiClearFront,
            this.tsmiClearBehind,
            this.toolStripSeparator2,
            this.tsmiSmooth,
            this.tsmiReversal,
            this.tsmiReverse,
            this.toolStripSeparator3,
            this.tsmiEditPoint,
            this.tsmiDeletePoint,
            this.tsmiRecoveryPoint});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(149, 292);
            // 
            // tsmiUndo
            // 
            this.tsmiUndo.Enabled = false;
            this.tsmiUndo.Name = "tsmiUndo";
            this.tsmiUndo.Size = new System.Drawing.Size(148, 22);
            this.tsmiUndo.Text = Properties.Resources.String144;
            this.tsmiUndo.Click += new System.EventHandler(this.tsmiUndo_Click);
            // 
            // tsmiRedo
            // 
            this.tsmiRedo.Enabled = false;
            this.tsmiRedo.Name = "tsmiRedo";
            this.tsmiRedo.Size = new System.Drawing.Size(148, 22);
            this.tsmiRedo.Text = Properties.Resources.String145;
            this.tsmiRedo.Click += new System.EventHandler(this.tsmiRedo_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmiMoveLeft
            // 
            this.tsmiMoveLeft.Name = "tsmiMoveLeft";
            this.tsmiMoveLeft.Size = new System.Drawing.Size(148, 22);
            this.tsmiMoveLeft.Text = Properties.Resources.String158;
            this.tsmiMoveLeft.Click += new System.EventHandler(this.tsmiMoveLeft_Click);
            // 
            // tsmiMoveRight
            // 
            this.tsmiMoveRight.Name = "tsmiMoveRight";
            this.tsmiMoveRight.Size = new System.Drawing.Size(148, 22);
            this.tsmiMoveRight.Text = Properties.Resources.String159;
            this.tsmiMoveRight.Click += new System.EventHandler(this.tsmiMoveRight_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmiClearFront
            // 
            this.tsmiClearFront.Name = "tsmiClearFront";
            this.tsmiClearFront.Size = new System.Drawing.Size(148, 22);
            this.tsmiClearFront.Text = Properties.Resources.String160;
            this.tsmiClearFront.Click += new System.EventHandler(this.tsmiClearFront_Click);
            // 
            // tsmiClearBehind
            // 
            this.tsmiClearBehind.Name = "tsmiClearBehind";
            this.tsmiClearBehind.Size = new System.Drawing.Size(148, 22);
            this.tsmiClearBehind.Text = Properties.Resources.String161;
            this.tsmiClearBehind.Click += new System.EventHandler(this.tsmiClearBehind_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmiSmooth
            // 
            this.tsmiSmooth.Name = "tsmiSmooth";
            this.tsmiSmooth.Size = new System.Drawing.Size(148, 22);
            this.tsmiSmooth.Text = Properties.Resources.String162;
            this.tsmiSmooth.Click += new System.EventHandler(this.tsmiSmooth_Click);
            // 
            // tsmiReversal
            // 
            this.tsmiReversal.Name = "tsmiReversal";
            this.tsmiReversal.Size = new System.Drawing.Size(148, 22);
            this.tsmiReversal.Text = Properties.Resources.String163;
            this.tsmiReversal.Click += new System.EventHandler(this.tsmiReversal_Click);
            // 
            // tsmiReverse
            // 
            this.tsmiReverse.Name = "tsmiReverse";
            this.tsmiReverse.Size = new System.Drawing.Size(148, 22);
            this.tsmiReverse.Text = Properties.Resources.String164;
            this.tsmiReverse.Click += new System.EventHandler(this.tsmiReverse_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmiEditPoint
            // 
            this.tsmiEditPoint.Name = "tsmiEditPoint";
            this.tsmiEditPoint.Size = new System.Drawing.Size(148, 22);
            this.tsmiEditPoint.Text = Properties.Resources.String152;
            this.tsmiEditPoint.Click += new System.EventHandler(this.tsmiEditPoint_Click);
            // 
            // tsmiDeletePoint
            // 
            this.tsmiDeletePoint.Name = "tsmiDeletePoint";
            this.tsmiDeletePoint.Size = new System.Drawing.Size(148, 22);
            this.tsmiDeletePoint.Text = Properties.Resources.String151;
            this.tsmiDeletePoint.Click += new System.EventHandler(this.tsmiDeletePoint_Click);
            // 
            // tsmiRecoveryPoint
            // 
            this.tsmiRecoveryPoint.Name = "tsmiRecoveryPoint";
            this.tsmiRecoveryPoint.Size = new System.Drawing.Size(148, 22);
            this.tsmiRecoveryPoint.Text = Properties.Resources.String165;
            this.tsmiRecoveryPoint.Click += new System.EventHandler(this.tsmiRecoveryPoint_Click);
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
            this.pictureBoxLeft.MinimumSize = new System.Drawing.Size(48, 0);
            this.pictureBoxLeft.Name = "pictureBoxLeft";
            this.pictureBoxLeft.Size = new System.Drawing.Size(48, 168);
            this.pictureBoxLeft.TabIndex = 6;
            this.pictureBoxLeft.TabStop = false;
            this.pictureBoxLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLeft_Paint);
            // 
            // pictureBoxBottom
            // 
            this.pictureBoxBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxBottom.BackColor = System.Drawing.Color.White;
            this.pictureBoxBottom.ErrorImage = null;
            this.pictureBoxBottom.InitialImage = null;
            this.pictureBoxBottom.Location = new System.Drawing.Point(0, 168);
            this.pictureBoxBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxBottom.MinimumSize = new System.Drawing.Size(0, 30);
            this.pictureBoxBottom.Name = "pictureBoxBottom";
            this.pictureBoxBottom.Size = new System.Drawing.Size(583, 30);
            this.pictureBoxBottom.TabIndex = 5;
            this.pictureBoxBottom.TabStop = false;
            this.pictureBoxBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxBottom_Paint);
            // 
            // pictureBoxRight
            // 
            this.pictureBoxRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxRight.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRight.Location = new System.Drawing.Point(583, 0);
            this.pictureBoxRight.Name = "pictureBoxRight";
            this.pictureBoxRight.Size = new System.Drawing.Size(17, 198);
            this.pictureBoxRight.TabIndex = 8;
            this.pictureBoxRight.TabStop = false;
            // 
            // labelInterpreInfo
            // 
            this.labelInterpreInfo.AutoSize = true;
            this.labelInterpreInfo.Location = new System.Drawing.Point(52, 4);
            this.labelInterpreInfo.Name = "labelInterpreInfo";
            this.labelInterpreInfo.Size = new System.Drawing.Size(0, 17);
            this.labelInterpreInfo.TabIndex = 9;
            // 
            // SWTPointWave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labelInterpreInfo);
            this.Controls.Add(this.pictureBoxRight);
            this.Controls.Add(this.pictureBoxGraph);
            this.Controls.Add(this.pictureBoxLeft);
            this.Controls.Add(this.pictureBoxBottom);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(400, 100);
            this.Name = "SWTPointWave";
            this.Size = new System.Drawing.Size(600, 198);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SWTPointWave_Paint);
            this.Resize += new System.EventHandler(this.SWTPointWave_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxGraph;
        private System.Windows.Forms.PictureBox pictureBoxLeft;
        private System.Windows.Forms.PictureBox pictureBoxBottom;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiMoveLeft;
        private System.Windows.Forms.ToolStripMenuItem tsmiMoveRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearFront;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearBehind;
        private System.Windows.Forms.ToolStripMenuItem tsmiSmooth;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditPoint;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeletePoint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiRecoveryPoint;
        private System.Windows.Forms.ToolStripMenuItem tsmiUndo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.PictureBox pictureBoxRight;
        private System.Windows.Forms.ToolStripMenuItem tsmiRedo;
        private System.Windows.Forms.ToolStripMenuItem tsmiReversal;
        private System.Windows.Forms.ToolStripMenuItem tsmiReverse;
        private System.Windows.Forms.Label labelInterpreInfo;
    }
}
