namespace TORDERIO
{
    partial class frmLoad
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlCases = new System.Windows.Forms.Panel();
            this.gridLoad = new System.Windows.Forms.DataGridView();
            this.LayerDBID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoadNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LayerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Moment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Axial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdEdit = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.pnlCases.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLoad)).BeginInit();
            this.SuspendLayout();
            // 
            // btnImport
            // 
            // MFAD loads have no file import; their load cases are typed or pasted.
            this.btnImport.Visible = false;
            // 
            // pnlCases
            // 
            this.pnlCases.Controls.Add(this.gridLoad);
            this.pnlCases.Controls.Add(this.cmdAdd);
            this.pnlCases.Controls.Add(this.cmdEdit);
            this.pnlCases.Controls.Add(this.cmdDelete);
            this.pnlCases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCases.Location = new System.Drawing.Point(3, 46);
            this.pnlCases.Name = "pnlCases";
            this.pnlCases.Size = new System.Drawing.Size(973, 274);
            this.pnlCases.TabIndex = 2;
            // 
            // gridLoad
            // 
            this.gridLoad.AllowUserToAddRows = false;
            this.gridLoad.AllowUserToDeleteRows = false;
            this.gridLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridLoad.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridLoad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLoad.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LayerDBID,
            this.LoadNo,
            this.LayerName,
            this.Shear,
            this.Moment,
            this.Axial});
            this.gridLoad.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridLoad.Location = new System.Drawing.Point(8, 6);
            this.gridLoad.MultiSelect = false;
            this.gridLoad.Name = "gridLoad";
            this.gridLoad.ReadOnly = true;
            this.gridLoad.RowHeadersWidth = 20;
            this.gridLoad.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLoad.Size = new System.Drawing.Size(957, 225);
            this.gridLoad.TabIndex = 0;
            this.gridLoad.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLoad_CellDoubleClick);
            // 
            // LayerDBID
            // 
            this.LayerDBID.HeaderText = "Layer DBID";
            this.LayerDBID.Name = "LayerDBID";
            this.LayerDBID.ReadOnly = true;
            this.LayerDBID.Visible = false;
            // 
            // LoadNo
            // 
            this.LoadNo.HeaderText = "Load Case";
            this.LoadNo.Name = "LoadNo";
            this.LoadNo.ReadOnly = true;
            this.LoadNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LoadNo.Width = 75;
            // 
            // LayerName
            // 
            this.LayerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.LayerName.HeaderText = "Name";
            this.LayerName.Name = "LayerName";
            this.LayerName.ReadOnly = true;
            this.LayerName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Shear
            // 
            this.Shear.HeaderText = "Shear Load\n[kips]";
            this.Shear.Name = "Shear";
            this.Shear.ReadOnly = true;
            this.Shear.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Shear.Width = 150;
            // 
            // Moment
            // 
            this.Moment.HeaderText = "Moment\n[kip-ft]";
            this.Moment.Name = "Moment";
            this.Moment.ReadOnly = true;
            this.Moment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Moment.Width = 150;
            // 
            // Axial
            // 
            this.Axial.HeaderText = "Axial Load\n[kips]";
            this.Axial.Name = "Axial";
            this.Axial.ReadOnly = true;
            this.Axial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Axial.Width = 150;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAdd.Location = new System.Drawing.Point(8, 241);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 25);
            this.cmdAdd.TabIndex = 1;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdEdit.Location = new System.Drawing.Point(119, 241);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(75, 25);
            this.cmdEdit.TabIndex = 2;
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdDelete.Location = new System.Drawing.Point(230, 241);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(75, 25);
            this.cmdDelete.TabIndex = 3;
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.pnlCases, 0, 1);
            // 
            // frmLoad
            // 
            this.Name = "frmLoad";
            this.Text = "Applied Load Data at Top of Shaft";
            this.pnlCases.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLoad)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlCases;
        private System.Windows.Forms.DataGridView gridLoad;
        private System.Windows.Forms.DataGridViewTextBoxColumn LayerDBID;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoadNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn LayerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Shear;
        private System.Windows.Forms.DataGridViewTextBoxColumn Moment;
        private System.Windows.Forms.DataGridViewTextBoxColumn Axial;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.Button cmdEdit;
        private System.Windows.Forms.Button cmdDelete;
    }
}
