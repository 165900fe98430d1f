namespace WelsaRia
{
    partial class CSWTFrmEditHoleInfo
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSWTFrmEditHoleInfo));
            this.label1 = new System.Windows.Forms.Label();
            this.txtHoleNum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDepth = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTopElevation = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBottomElevation = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtWaterLevel = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtWaterMeasureTime = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTvsDistance = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtXPos = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtYPos = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtD1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtD2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtDrillStartTime = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtDrillEndTime = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTvsHeight = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtHoleNum
            // 
            resources.ApplyResources(this.txtHoleNum, "txtHoleNum");
            this.txtHoleNum.Name = "txtHoleNum";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtDepth
            // 
            resources.ApplyResources(this.txtDepth, "txtDepth");
            this.txtDepth.Name = "txtDepth";
            this.txtDepth.Tag = "signed";
            this.txtDepth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtTopElevation
            // 
            resources.ApplyResources(this.txtTopElevation, "txtTopElevation");
            this.txtTopElevation.Name = "txtTopElevation";
            this.txtTopElevation.Tag = "signed";
            this.txtTopElevation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtBottomElevation
            // 
            resources.ApplyResources(this.txtBottomElevation, "txtBottomElevation");
            this.txtBottomElevation.Name = "txtBottomElevation";
            this.txtBottomElevation.Tag = "signed";
            this.txtBottomElevation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtWaterLevel
            // 
            resources.ApplyResources(this.txtWaterLevel, "txtWaterLevel");
            this.txtWaterLevel.Name = "txtWaterLevel";
            this.txtWaterLevel.Tag = "signed";
            this.txtWaterLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtWaterMeasureTime
            // 
            resources.ApplyResources(this.txtWaterMeasureTime, "txtWaterMeasureTime");
            this.txtWaterMeasureTime.Name = "txtWaterMeasureTime";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtTvsDistance
            // 
            resources.ApplyResources(this.txtTvsDistance, "txtTvsDistance");
            this.txtTvsDistance.Name = "txtTvsDistance";
            this.txtTvsDistance.Tag = "signed";
            this.txtTvsDistance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtXPos
            // 
            resources.ApplyResources(this.txtXPos, "txtXPos");
            this.txtXPos.Name = "txtXPos";
            this.txtXPos.Tag = "signed";
            this.txtXPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txtYPos
            // 
            resources.ApplyResources(this.txtYPos, "txtYPos");
            this.txtYPos.Name = "txtYPos";
            this.txtYPos.Tag = "signed";
            this.txtYPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txtD1
            // 
            resources.ApplyResources(this.txtD1, "txtD1");
            this.txtD1.Name = "txtD1";
            this.txtD1.Tag = "signed";
            this.txtD1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txtD2
            // 
            resources.ApplyResources(this.txtD2, "txtD2");
            this.txtD2.Name = "txtD2";
            this.txtD2.Tag = "signed";
            this.txtD2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txtDrillStartTime
            // 
            resources.ApplyResources(this.txtDrillStartTime, "txtDrillStartTime");
            this.txtDrillStartTime.Name = "txtDrillStartTime";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // txtDrillEndTime
            // 
            resources.ApplyResources(this.txtDrillEndTime, "txtDrillEndTime");
            this.txtDrillEndTime.Name = "txtDrillEndTime";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // txtTvsHeight
            // 
            resources.ApplyResources(this.txtTvsHeight, "txtTvsHeight");
            this.txtTvsHeight.Name = "txtTvsHeight";
            this.txtTvsHeight.Tag = "signed";
            this.txtTvsHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // CSWTFrmEditHoleInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtTvsHeight);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtDrillEndTime);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtDrillStartTime);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtD2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtD1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtYPos);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtXPos);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtTvsDistance);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtWaterMeasureTime);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtWaterLevel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtBottomElevation);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtTopElevation);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDepth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtHoleNum);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSWTFrmEditHoleInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHoleNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDepth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTopElevation;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBottomElevation;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtWaterLevel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtWaterMeasureTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtTvsDistance;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtXPos;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtYPos;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtD1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtD2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtDrillStartTime;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtDrillEndTime;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtTvsHeight;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
