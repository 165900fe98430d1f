namespace WelsaRia
{
    partial class SWTFrmFilter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SWTFrmFilter));
            this.grpType = new System.Windows.Forms.GroupBox();
            this.rbLowPass = new System.Windows.Forms.RadioButton();
            this.rbHighPass = new System.Windows.Forms.RadioButton();
            this.rbBandPass = new System.Windows.Forms.RadioButton();
            this.lblLowPass = new System.Windows.Forms.Label();
            this.txtLowPass = new System.Windows.Forms.TextBox();
            this.lblHighPass = new System.Windows.Forms.Label();
            this.txtHighPass = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpType
            // 
            this.grpType.Controls.Add(this.rbBandPass);
            this.grpType.Controls.Add(this.rbHighPass);
            this.grpType.Controls.Add(this.rbLowPass);
            resources.ApplyResources(this.grpType, "grpType");
            this.grpType.Name = "grpType";
            this.grpType.TabStop = false;
            // 
            // rbLowPass
            // 
            resources.ApplyResources(this.rbLowPass, "rbLowPass");
            this.rbLowPass.Name = "rbLowPass";
            this.rbLowPass.UseVisualStyleBackColor = true;
            this.rbLowPass.CheckedChanged += new System.EventHandler(this.rbFilterType_CheckedChanged);
            // 
            // rbHighPass
            // 
            resources.ApplyResources(this.rbHighPass, "rbHighPass");
            this.rbHighPass.Name = "rbHighPass";
            this.rbHighPass.UseVisualStyleBackColor = true;
            this.rbHighPass.CheckedChanged += new System.EventHandler(this.rbFilterType_CheckedChanged);
            // 
            // rbBandPass
            // 
            resources.ApplyResources(this.rbBandPass, "rbBandPass");
            this.rbBandPass.Name = "rbBandPass";
            this.rbBandPass.UseVisualStyleBackColor = true;
            this.rbBandPass.CheckedChanged += new System.EventHandler(this.rbFilterType_CheckedChanged);
            // 
            // lblLowPass
            // 
            resources.ApplyResources(this.lblLowPass, "lblLowPass");
            this.lblLowPass.Name = "lblLowPass";
            // 
            // txtLowPass
            // 
            resources.ApplyResources(this.txtLowPass, "txtLowPass");
            this.txtLowPass.Name = "txtLowPass";
            this.txtLowPass.Tag = "int";
            this.txtLowPass.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // lblHighPass
            // 
            resources.ApplyResources(this.lblHighPass, "lblHighPass");
            this.lblHighPass.Name = "lblHighPass";
            // 
            // txtHighPass
            // 
            resources.ApplyResources(this.txtHighPass, "txtHighPass");
            this.txtHighPass.Name = "txtHighPass";
            this.txtHighPass.Tag = "int";
            this.txtHighPass.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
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
            // SWTFrmFilter
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtHighPass);
            this.Controls.Add(this.lblHighPass);
            this.Controls.Add(this.txtLowPass);
            this.Controls.Add(this.lblLowPass);
            this.Controls.Add(this.grpType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SWTFrmFilter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.RadioButton rbLowPass;
        private System.Windows.Forms.RadioButton rbHighPass;
        private System.Windows.Forms.RadioButton rbBandPass;
        private System.Windows.Forms.Label lblLowPass;
        private System.Windows.Forms.TextBox txtLowPass;
        private System.Windows.Forms.Label lblHighPass;
        private System.Windows.Forms.TextBox txtHighPass;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
