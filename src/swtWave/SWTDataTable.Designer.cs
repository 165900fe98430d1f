namespace WelsaRia.swtWave
{
    partial class SWTDataTable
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tbDataTable = new System.Windows.Forms.DataGridView();
            this.height = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sAdjTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pAdjTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tbDataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // tbDataTable
            // 
            this.tbDataTable.AllowUserToAddRows = false;
            this.tbDataTable.AllowUserToDeleteRows = false;
            this.tbDataTable.AllowUserToResizeColumns = false;
            this.tbDataTable.AllowUserToResizeRows = false;
            this.tbDataTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.tbDataTable.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tbDataTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.tbDataTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tbDataTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.height,
            this.sTime,
            this.sAdjTime,
            this.sSpeed,
            this.pTime,
            this.pAdjTime,
            this.pSpeed});
            this.tbDataTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDataTable.Location = new System.Drawing.Point(0, 0);
            this.tbDataTable.MultiSelect = false;
            this.tbDataTable.Name = "tbDataTable";
            this.tbDataTable.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tbDataTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.tbDataTable.RowHeadersVisible = false;
            this.tbDataTable.RowTemplate.Height = 23;
            this.tbDataTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tbDataTable.Size = new System.Drawing.Size(492, 296);
            this.tbDataTable.TabIndex = 0;
            this.tbDataTable.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.tbDataTable_CellMouseUp);
            // 
            // height
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.height.DefaultCellStyle = dataGridViewCellStyle3;
            this.height.HeaderText = WelsaRia.Properties.Resources.String142;
            this.height.Name = "height";
            this.height.ReadOnly = true;
            this.height.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sTime
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sTime.DefaultCellStyle = dataGridViewCellStyle4;
            this.sTime.HeaderText = "Tst(ms)";
            this.sTime.Name = "sTime";
            this.sTime.ReadOnly = true;
            this.sTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sAdjTime
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sAdjTime.DefaultCellStyle = dataGridViewCellStyle5;
            this.sAdjTime.HeaderText = "Ts(ms)";
            this.sAdjTime.Name = "sAdjTime";
            this.sAdjTime.ReadOnly = true;
            this.sAdjTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sSpeed
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sSpeed.DefaultCellStyle = dataGridViewCellStyle6;
            this.sSpeed.HeaderText = "Vs(m/s)";
            this.sSpeed.Name = "sSpeed";
            this.sSpeed.ReadOnly = true;
            this.sSpeed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pTime
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.pTime.DefaultCellStyle = dataGridViewCellStyle7;
            this.pTime.HeaderText = "Tpt(ms)";
            this.pTime.Name = "pTime";
            this.pTime.ReadOnly = true;
            this.pTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pAdjTime
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.pAdjTime.DefaultCellStyle = dataGridViewCellStyle8;
            this.pAdjTime.HeaderText = "Tp(ms)";
            this.pAdjTime.Name = "pAdjTime";
            this.pAdjTime.ReadOnly = true;
            this.pAdjTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pSpeed
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.pSpeed.DefaultCellStyle = dataGridViewCellStyle9;
            this.pSpeed.HeaderText = "Vp(m/s)";
            this.pSpeed.Name = "pSpeed";
            this.pSpeed.ReadOnly = true;
            this.pSpeed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SWTDataTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbDataTable);
            this.Name = "SWTDataTable";
            this.Size = new System.Drawing.Size(492, 296);
            ((System.ComponentModel.ISupportInitialize)(this.tbDataTable)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView tbDataTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn height;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn sAdjTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn sSpeed;
        private System.Windows.Forms.DataGridViewTextBoxColumn pTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn pAdjTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn pSpeed;
    }
}
