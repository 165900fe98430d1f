namespace WelsaRia
{
    partial class SWTFrmSysConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SWTFrmSysConfig));
            this.lblListWavePageCount = new System.Windows.Forms.Label();
            this.txtListWavePageCount = new System.Windows.Forms.TextBox();
            this.lblWaveMoveLRStep = new System.Windows.Forms.Label();
            this.txtWaveMoveLRStep = new System.Windows.Forms.TextBox();
            this.lblWaveMoveUDStep = new System.Windows.Forms.Label();
            this.txtWaveMoveUDStep = new System.Windows.Forms.TextBox();
            this.lblWaveIATimeStep = new System.Windows.Forms.Label();
            this.txtWaveIATimeStep = new System.Windows.Forms.TextBox();
            this.lblIAUnit = new System.Windows.Forms.Label();
            this.lblWaveMultipleUnit = new System.Windows.Forms.Label();
            this.txtWaveMultipleUnit = new System.Windows.Forms.TextBox();
            this.lblFreqRefine = new System.Windows.Forms.Label();
            this.txtFreqRefine = new System.Windows.Forms.TextBox();
            this.lblHatchPatternScale = new System.Windows.Forms.Label();
            this.txtHatchPatternScale = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblListWavePageCount
            // 
            resources.ApplyResources(this.lblListWavePageCount, "lblListWavePageCount");
            this.lblListWavePageCount.Name = "lblListWavePageCount";
            // 
            // txtListWavePageCount
            // 
            resources.ApplyResources(this.txtListWavePageCount, "txtListWavePageCount");
            this.txtListWavePageCount.Name = "txtListWavePageCount";
            this.txtListWavePageCount.Tag = "int";
            this.txtListWavePageCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // lblWaveMoveLRStep
            // 
            resources.ApplyResources(this.lblWaveMoveLRStep, "lblWaveMoveLRStep");
            this.lblWaveMoveLRStep.Name = "lblWaveMoveLRStep";
            // 
            // txtWaveMoveLRStep
            // 
            resources.ApplyResources(this.txtWaveMoveLRStep, "txtWaveMoveLRStep");
            this.txtWaveMoveLRStep.Name = "txtWaveMoveLRStep";
            this.txtWaveMoveLRStep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // lblWaveMoveUDStep
            // 
            resources.ApplyResources(this.lblWaveMoveUDStep, "lblWaveMoveUDStep");
            this.lblWaveMoveUDStep.Name = "lblWaveMoveUDStep";
            // 
            // txtWaveMoveUDStep
            // 
            resources.ApplyResources(this.txtWaveMoveUDStep, "txtWaveMoveUDStep");
            this.txtWaveMoveUDStep.Name = "txtWaveMoveUDStep";
            this.txtWaveMoveUDStep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // lblWaveIATimeStep
            // 
            resources.ApplyResources(this.lblWaveIATimeStep, "lblWaveIATimeStep");
            this.lblWaveIATimeStep.Name = "lblWaveIATimeStep";
            // 
            // txtWaveIATimeStep
            // 
            resources.ApplyResources(this.txtWaveIATimeStep, "txtWaveIATimeStep");
            this.txtWaveIATimeStep.Name = "txtWaveIATimeStep";
            this.txtWaveIATimeStep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // lblIAUnit
            // 
            resources.ApplyResources(this.lblIAUnit, "lblIAUnit");
            this.lblIAUnit.Name = "lblIAUnit";
            // 
            // lblWaveMultipleUnit
            // 
            resources.ApplyResources(this.lblWaveMultipleUnit, "lblWaveMultipleUnit");
            this.lblWaveMultipleUnit.Name = "lblWaveMultipleUnit";
            // 
            // txtWaveMultipleUnit
            // 
            resources.ApplyResources(this.txtWaveMultipleUnit, "txtWaveMultipleUnit");
            this.txtWaveMultipleUnit.Name = "txtWaveMultipleUnit";
            this.txtWaveMultipleUnit.Tag = "int";
            this.txtWaveMultipleUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // lblFreqRefine
            // 
            resources.ApplyResources(this.lblFreqRefine, "lblFreqRefine");
            this.lblFreqRefine.Name = "lblFreqRefine";
            // 
            // txtFreqRefine
            // 
            resources.ApplyResources(this.txtFreqRefine, "txtFreqRefine");
            this.txtFreqRefine.Name = "txtFreqRefine";
            this.txtFreqRefine.Tag = "int";
            this.txtFreqRefine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // lblHatchPatternScale
            // 
            resources.ApplyResources(this.lblHatchPatternScale, "lblHatchPatternScale");
            this.lblHatchPatternScale.Name = "lblHatchPatternScale";
            // 
            // txtHatchPatternScale
            // 
            resources.ApplyResources(this.txtHatchPatternScale, "txtHatchPatternScale");
            this.txtHatchPatternScale.Name = "txtHatchPatternScale";
            this.txtHatchPatternScale.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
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
            // SWTFrmSysConfig
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtHatchPatternScale);
            this.Controls.Add(this.lblHatchPatternScale);
            this.Controls.Add(this.txtFreqRefine);
            this.Controls.Add(this.lblFreqRefine);
            this.Controls.Add(this.txtWaveMultipleUnit);
            this.Controls.Add(this.lblWaveMultipleUnit);
            this.Controls.Add(this.lblIAUnit);
            this.Controls.Add(this.txtWaveIATimeStep);
            this.Controls.Add(this.lblWaveIATimeStep);
            this.Controls.Add(this.txtWaveMoveUDStep);
            this.Controls.Add(this.lblWaveMoveUDStep);
            this.Controls.Add(this.txtWaveMoveLRStep);
            this.Controls.Add(this.lblWaveMoveLRStep);
            this.Controls.Add(this.txtListWavePageCount);
            this.Controls.Add(this.lblListWavePageCount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SWTFrmSysConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblListWavePageCount;
        private System.Windows.Forms.TextBox txtListWavePageCount;
        private System.Windows.Forms.Label lblWaveMoveLRStep;
        private System.Windows.Forms.TextBox txtWaveMoveLRStep;
        private System.Windows.Forms.Label lblWaveMoveUDStep;
        private System.Windows.Forms.TextBox txtWaveMoveUDStep;
        private System.Windows.Forms.Label lblWaveIATimeStep;
        private System.Windows.Forms.TextBox txtWaveIATimeStep;
        private System.Windows.Forms.Label lblIAUnit;
        private System.Windows.Forms.Label lblWaveMultipleUnit;
        private System.Windows.Forms.TextBox txtWaveMultipleUnit;
        private System.Windows.Forms.Label lblFreqRefine;
        private System.Windows.Forms.TextBox txtFreqRefine;
        private System.Windows.Forms.Label lblHatchPatternScale;
        private System.Windows.Forms.TextBox txtHatchPatternScale;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
