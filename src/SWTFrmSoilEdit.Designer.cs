namespace WelsaRia
{
    partial class SWTFrmSoilEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SWTFrmSoilEdit));
            this.btnOK = new System.Windows.Forms.Button();
            this.txtStartDepth = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEndDepth = new System.Windows.Forms.TextBox();
            this.btnAddSoil = new System.Windows.Forms.Button();
            this.btnDelSoil = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cbSketchList = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSoilDesc = new System.Windows.Forms.TextBox();
            this.picSketch = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCapacity = new System.Windows.Forms.TextBox();
            this.btnAutoJudge = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSV = new System.Windows.Forms.TextBox();
            this.btnAddSoilCutom = new System.Windows.Forms.Button();
            this.btnDeleteSoilCustom = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label11 = new System.Windows.Forms.Label();
            this.txtCustomSerial = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picSketch)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtStartDepth
            // 
            resources.ApplyResources(this.txtStartDepth, "txtStartDepth");
            this.txtStartDepth.Name = "txtStartDepth";
            this.txtStartDepth.ReadOnly = true;
            this.txtStartDepth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtEndDepth
            // 
            resources.ApplyResources(this.txtEndDepth, "txtEndDepth");
            this.txtEndDepth.Name = "txtEndDepth";
            this.txtEndDepth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtEndDepth.Validating += new System.ComponentModel.CancelEventHandler(this.txtEndDepth_Validating);
            // 
            // btnAddSoil
            // 
            resources.ApplyResources(this.btnAddSoil, "btnAddSoil");
            this.btnAddSoil.Name = "btnAddSoil";
            this.btnAddSoil.UseVisualStyleBackColor = true;
            this.btnAddSoil.Click += new System.EventHandler(this.btnAddSoil_Click);
            // 
            // btnDelSoil
            // 
            resources.ApplyResources(this.btnDelSoil, "btnDelSoil");
            this.btnDelSoil.Name = "btnDelSoil";
            this.btnDelSoil.UseVisualStyleBackColor = true;
            this.btnDelSoil.Click += new System.EventHandler(this.btnDelSoil_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cbSketchList
            // 
            this.cbSketchList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSketchList.FormattingEnabled = true;
            this.cbSketchList.Items.AddRange(new object[] {
            resources.GetString("cbSketchList.Items")});
            resources.ApplyResources(this.cbSketchList, "cbSketchList");
            this.cbSketchList.Name = "cbSketchList";
            this.cbSketchList.SelectedIndexChanged += new System.EventHandler(this.cbSketchList_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtSoilDesc
            // 
            resources.ApplyResources(this.txtSoilDesc, "txtSoilDesc");
            this.txtSoilDesc.Name = "txtSoilDesc";
            this.txtSoilDesc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtSoilDesc.Validating += new System.ComponentModel.CancelEventHandler(this.txtSoilDesc_Validating);
            // 
            // picSketch
            // 
            this.picSketch.BackColor = System.Drawing.Color.White;
            this.picSketch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picSketch, "picSketch");
            this.picSketch.Name = "picSketch";
            this.picSketch.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtCapacity
            // 
            resources.ApplyResources(this.txtCapacity, "txtCapacity");
            this.txtCapacity.Name = "txtCapacity";
            this.txtCapacity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCapacity.Validating += new System.ComponentModel.CancelEventHandler(this.txtCapacity_Validating);
            // 
            // btnAutoJudge
            // 
            resources.ApplyResources(this.btnAutoJudge, "btnAutoJudge");
            this.btnAutoJudge.Name = "btnAutoJudge";
            this.btnAutoJudge.UseVisualStyleBackColor = true;
            this.btnAutoJudge.Click += new System.EventHandler(this.btnAutoJudge_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txtSV
            // 
            resources.ApplyResources(this.txtSV, "txtSV");
            this.txtSV.Name = "txtSV";
            this.txtSV.ReadOnly = true;
            this.txtSV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtSV.Validating += new System.ComponentModel.CancelEventHandler(this.txtSV_Validating);
            // 
            // btnAddSoilCutom
            // 
            resources.ApplyResources(this.btnAddSoilCutom, "btnAddSoilCutom");
            this.btnAddSoilCutom.Name = "btnAddSoilCutom";
            this.btnAddSoilCutom.UseVisualStyleBackColor = true;
            this.btnAddSoilCutom.Click += new System.EventHandler(this.btnAddSoilCutom_Click);
            // 
            // btnDeleteSoilCustom
            // 
            resources.ApplyResources(this.btnDeleteSoilCustom, "btnDeleteSoilCustom");
            this.btnDeleteSoilCustom.Name = "btnDeleteSoilCustom";
            this.btnDeleteSoilCustom.UseVisualStyleBackColor = true;
            this.btnDeleteSoilCustom.Click += new System.EventHandler(this.btnDeleteSoilCustom_Click);
            // 
            // listView
            // 
            this.listView.BackColor = System.Drawing.Color.White;
            this.listView.CheckBoxes = true;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            resources.ApplyResources(this.listView, "listView");
            this.listView.Name = "listView";
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_ItemChecked);
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txtCustomSerial
            // 
            resources.ApplyResources(this.txtCustomSerial, "txtCustomSerial");
            this.txtCustomSerial.Name = "txtCustomSerial";
            this.txtCustomSerial.Validating += new System.ComponentModel.CancelEventHandler(this.txtCustomSerial_Validating);
            // 
            // SWTFrmSoilEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.Controls.Add(this.txtCustomSerial);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.btnDeleteSoilCustom);
            this.Controls.Add(this.btnAddSoilCutom);
            this.Controls.Add(this.btnAutoJudge);
            this.Controls.Add(this.picSketch);
            this.Controls.Add(this.cbSketchList);
            this.Controls.Add(this.txtSoilDesc);
            this.Controls.Add(this.txtSV);
            this.Controls.Add(this.txtCapacity);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtEndDepth);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtStartDepth);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnDelSoil);
            this.Controls.Add(this.btnAddSoil);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SWTFrmSoilEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SWTFrmSoilEdit_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.picSketch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtStartDepth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtEndDepth;
        private System.Windows.Forms.Button btnAddSoil;
        private System.Windows.Forms.Button btnDelSoil;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbSketchList;
        private System.Windows.Forms.PictureBox picSketch;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSoilDesc;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCapacity;
        private System.Windows.Forms.Button btnAutoJudge;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtSV;
        private System.Windows.Forms.Button btnAddSoilCutom;
        private System.Windows.Forms.Button btnDeleteSoilCustom;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtCustomSerial;
    }
}
