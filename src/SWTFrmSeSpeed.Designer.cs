namespace WelsaRia
{
    partial class SWTFrmSeSpeed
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SWTFrmSeSpeed));
            this.label1 = new System.Windows.Forms.Label();
            this.txtSeDepth = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSeSpeed = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbLandType = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtSeDepth
            // 
            resources.ApplyResources(this.txtSeDepth, "txtSeDepth");
            this.txtSeDepth.Name = "txtSeDepth";
            this.txtSeDepth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtSeSpeed
            // 
            resources.ApplyResources(this.txtSeSpeed, "txtSeSpeed");
            this.txtSeSpeed.Name = "txtSeSpeed";
            this.txtSeSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbLandType
            // 
            this.cbLandType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLandType.FormattingEnabled = true;
            resources.ApplyResources(this.cbLandType, "cbLandType");
            this.cbLandType.Name = "cbLandType";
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
            // SWTFrmSeSpeed
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbLandType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSeSpeed);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSeDepth);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SWTFrmSeSpeed";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSeDepth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSeSpeed;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbLandType;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
