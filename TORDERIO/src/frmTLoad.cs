/*
 * Edits one load record through whichever user control matches CToolControl.ActiveTool (HFAD or
 * TFAD). LoadData sets up m_Load as a new, cloned or existing load, keeps a second CLoad beside
 * it, begins a database transaction and pushes the values into the active control. UnloadControls
 * later writes the control's values back into a CLoad. Data can also come from a chosen file
 * (btnImport_Click, then ImportFile, then LoadFromImportCollection) or from the base import dialog
 * (ExecuteDataImport). Field edits raise Changed, which sets the load's DirtyFlag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Drawing;


namespace TORDERIO
{
	public class frmTLoad : frmLoadBase
	{
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Both controls are created in InitializeComponent and added to the same table cell; the
        /// constructor removes whichever one the active tool does not use.
        /// </summary>
        private UCTFADLoad tfadLoadControl;
        private UCHFADLoad hfadLoadControl;

        /// <summary>
        /// If the active tool is neither HFAD nor TFAD, both controls stay in the cell, only the
        /// TFAD control is visible (the designer hides the HFAD one), and no validators are added.
        /// </summary>
        public frmTLoad()
		{
			InitializeComponent();

            // Only the active tool's control keeps the table cell and is shown (Mono lays out a
            // hidden control too). Only its validators are registered, so the hidden control never
            // reports errors.
            if (CToolControl.ActiveTool == CToolControl.ToolName.HFAD)
            {
                tableLayoutPanel1.Controls.Remove(tfadLoadControl);
                tfadLoadControl.Visible = false;
                hfadLoadControl.Visible = true;
                this.validationList.AddRange(hfadLoadControl.ValidationMethods);
            }
            else if (CToolControl.ActiveTool == CToolControl.ToolName.TFAD)
            {
                tableLayoutPanel1.Controls.Remove(hfadLoadControl);
                hfadLoadControl.Visible = false;
                tfadLoadControl.Visible = true;
                this.validationList.AddRange(tfadLoadControl.ValidationMethods);
            }
		}

        /// <summary>
        /// A null Load creates a fresh load that is new and dirty; clone copies Load into a new,
        /// dirty load; otherwise Load itself is edited and starts clean.
        /// </summary>
        public override void LoadData(CFADDataSection Load, bool clone)
		{
			if (null == Load)
			{
				m_Load = new CLoad(false);

                // Every layer of the active tool's layer enum that the indexer returns as null
                // gets an empty CLoadLayer, so the controls have a layer object for each row.
                if (CToolControl.ActiveTool == CToolControl.ToolName.HFAD)
                {
                    foreach (CLoad.HFADLayers l in Enum.GetValues(typeof(CLoad.HFADLayers)))
                    {
                        if (m_Load[l] == null)
                        {
                            m_Load[l] = new CLoadLayer(m_Load, false);
                        }
                    }
                }
                else if (CToolControl.ActiveTool == CToolControl.ToolName.TFAD)
                {
                    foreach (CLoad.TFADLayers l in Enum.GetValues(typeof(CLoad.TFADLayers)))
                    {
                        if (m_Load[l] == null)
                        {
                            m_Load[l] = new CLoadLayer(m_Load, false);
                        }
                    }
                }

				m_NewLoad = true;
				m_ClonedLoad = false;
				m_Load.DirtyFlag = true;
			}
			else if (clone)
			{
				m_Load = ((CLoad) Load).Clone();
				m_NewLoad = true;
				m_ClonedLoad = true;
				m_Load.DirtyFlag = true;
			}
			else
			{
				m_Load = (CLoad) Load;
				m_NewLoad = false;
				m_ClonedLoad = false;
				m_Load.DirtyFlag = false;
			}

			// A fresh CLoad goes to CLoad.Copy along with m_Load, so m_SavedLoad is a separate
			// object from the one being edited.
			m_SavedLoad = new CLoad(false);
			CLoad.Copy(m_SavedLoad, m_Load);
			m_dbTransaction = CDatabase.BeginTransaction();
    
            // Save the dirty flag value
            bool DirtyFlag = m_Load.DirtyFlag;

			// Filling the controls may raise their Changed events, and the handlers below set
			// DirtyFlag to true; this is why the flag is saved before this call and put back after
			// it.
			this.UpdateControls(m_Load, true);

            // Restore the dirty flag value
            m_Load.DirtyFlag = DirtyFlag;
		}

		/// <summary>
		/// Layout is suspended while the base and the active control refresh. A DataSection that is
		/// not a CLoad only gets the base update.
		/// </summary>
		public override void UpdateControls(CFADDataSection DataSection, bool updateWritableFields)
		{
			this.SuspendLayout();
			base.UpdateControls(DataSection, updateWritableFields);

			CLoad load = DataSection as CLoad;
			if (null != load)
			{
                if (CToolControl.ActiveTool == CToolControl.ToolName.HFAD)
                {
                    hfadLoadControl.UpdateControls(load, updateWritableFields);
                }
                else if (CToolControl.ActiveTool == CToolControl.ToolName.TFAD)
                {
                    tfadLoadControl.UpdateControls(load, updateWritableFields);
                }
			}

			this.ResumeLayout(false);
		}

		/// <summary>
		/// Unlike UpdateControls, this method needs DataSection to be a CLoad, because the cast
		/// throws otherwise.
		/// </summary>
		public override void UnloadControls(CFADDataSection DataSection)
		{
			base.UnloadControls(DataSection);

            if (CToolControl.ActiveTool == CToolControl.ToolName.HFAD)
            {
                hfadLoadControl.UpdateLoad((CLoad)DataSection);
            }
            else if (CToolControl.ActiveTool == CToolControl.ToolName.TFAD)
            {
                tfadLoadControl.UpdateLoad((CLoad)DataSection);
            }
		}

		public override void RaiseAddLoadEvent(OleDbTransaction transaction)
		{
			// Only forwards to the base class.
			base.RaiseAddLoadEvent (transaction);
		}

		public override void RaiseUpdateLoadEvent(OleDbTransaction transaction)
		{
			base.RaiseUpdateLoadEvent (transaction);
		}

        /// <summary>
        /// The format is a "[Load Name]" line followed by the active control's own format. If the
        /// active tool is neither HFAD nor TFAD, only the name line is returned.
        /// </summary>
        protected override string GetDataImportFormat()
        {
            string format = "[Load Name]" + Environment.NewLine;

            switch (CToolControl.ActiveTool)
            {
                case CToolControl.ToolName.HFAD:
                    format += hfadLoadControl.GetDataImportFormat();
                    break;

                case CToolControl.ToolName.TFAD:
                    format += tfadLoadControl.GetDataImportFormat();
                    break;
            }

            return format;
        }

        /// <summary>
        /// Row 0, cell 0 holds the load name, and the rows from index 1 go to the active control.
        /// For example, with data [["L1"]] the name becomes "L1" and the method returns true, but
        /// the dirty flag is not set and no validation runs.
        /// </summary>
        protected override bool ExecuteDataImport(frmImportTypeSelector importer)
        {
            bool result = false;
            List<List<string>> data = importer.GetData(false);

            if (data.Count > 0 && data[0].Count > 0)
            {
                this.txtLoadName.Text = data[0][0];
                result = true;
            }

            // When there are further rows, the control's result replaces the result from the name.
            // A name followed by a failed control import therefore returns false.
            if (data.Count > 1)
            {
                if (CToolControl.ActiveTool == CToolControl.ToolName.HFAD)
                {
                    result = hfadLoadControl.ExecuteDataImport(importer, 1);
                }

                if (CToolControl.ActiveTool == CToolControl.ToolName.TFAD)
                {
                    result = tfadLoadControl.ExecuteDataImport(importer, 1);
                }


                // Only a successful control import marks the load dirty and validates it again.
                if (result)
                {
                    this.m_Load.DirtyFlag = true;
                    this.ValidateData(this.m_Load);
                }
            }

            return result;
        }

        /// <summary>
        /// Any edit in a TFAD field marks the load dirty. The null check covers events raised
        /// before LoadData has set m_Load.
        /// </summary>
        protected void tfadLoadControl_Changed(System.Windows.Forms.TextBox sender, UCTFADLoad parent, CLoad.TFADLayers layer)
        {
            if (this.m_Load != null)
            {
                this.m_Load.DirtyFlag = true;
            }
        }

        /// <summary>
        /// Same as the TFAD handler, for HFAD field edits.
        /// </summary>
        private void hfadLoadControl_Changed(System.Windows.Forms.TextBox sender, UCHFADLoad parent, TORDERIO.CLoad.HFADLayers layer)
        {
            if (this.m_Load != null)
            {
                this.m_Load.DirtyFlag = true;
            }
        }

        /// <summary>
        /// The cursor saved here is restored in each catch and again after the try, so it does not
        /// stay as a wait cursor after a failure.
        /// </summary>
        protected void btnImport_Click(object sender, EventArgs e)
        {
            Cursor current = Cursor.Current;

            try
            {
                if (this.ofdOpenXML.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ImportFile(this.ofdOpenXML.FileName);
                }
            }
            catch (IOException ex)
            {
                Cursor.Current = current;

                // An IOException whose message mentions "assembly" is taken as the Excel reader
                // being unavailable, and the user is told to install Excel or use CSV instead.
                // Other read errors show their own message.
                if (ex.Message.Contains("assembly"))
                {
                    MessageBox.Show(this, "Microsoft Excel must be installed to open this file type.  Please install\nExcel and restart TORDERIO Tools, or convert the file to a comma \ndelimited (*.csv) file and try again.", "Unable to Read File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(this, ex.Message, "Unable to Read File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = current;
                MessageBox.Show(this, ex.Message, "Could Not Import Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Cursor.Current = current;
        }

        /// <summary>
        /// Reads the chosen file into the form's fields; a file that can't be read throws, and
        /// btnImport_Click shows why.
        /// </summary>
        internal void ImportFile(string filename)
        {
            // The file type is chosen with a case-sensitive EndsWith. A name like "LOADS.XML"
            // matches no branch, so data stays null and the form is left unchanged.
            CLoadImportCollection data = null;

            if (filename.EndsWith(".xml"))
            {
                data = CImport_PLS_CAD_XML.LoadXML(filename);
            }
            else if (filename.EndsWith(".csv"))
            {
                CImport_CSV csv = new CImport_CSV();
                csv.LoadFromFile(filename);
                // Rows and columns are counted from the cell containing "Load Case". For example,
                // if that cell is at X=2, Y=3, ProcessData receives 3, 4, 2, 6, 7, 11.
                Point location = csv.FindCellContaining("Load Case");
                data = csv.ProcessData(location.Y, location.Y + 1, location.X, location.X + 4, location.X + 5, location.X + 9);
            }
            else if (filename.EndsWith(".xls") || filename.EndsWith(".xlsx"))
            {
                CImport_Excel excel = new CImport_Excel();
                excel.LoadFromFile(filename);
                Point location = excel.FindCellContaining("Load Case");
                data = excel.ProcessData(location.Y, location.Y + 1, location.X, location.X + 4, location.X + 5, location.X + 9);
            }

            if (data != null)
            {
                this.LoadFromImportCollection(data);
            }
        }

        private void LoadFromImportCollection(CLoadImportCollection collection)
        {
            // A null name keeps whatever the name box already holds.
            if (collection.LoadName != null)
            {
                this.txtLoadName.Text = collection.LoadName;
            }

            if (CToolControl.ActiveTool == CToolControl.ToolName.HFAD)
            {
                // For HFAD, four elements are chosen: the largest axial load and the largest
                // moment, each for uplift and for compression. Each call passes a comparison
                // method to FindMax.
                CLoadImportCollection.Element mau = collection.FindMax(CLoadImportCollection.Fields.Axial, CLoadImportCollection.Direction.Uplift, ChooseMoment);
                CLoadImportCollection.Element mac = collection.FindMax(CLoadImportCollection.Fields.Axial, CLoadImportCollection.Direction.Compression, ChooseMoment);
                CLoadImportCollection.Element msu = collection.FindMax(CLoadImportCollection.Fields.Moment, CLoadImportCollection.Direction.Uplift, ChooseAxial);
                CLoadImportCollection.Element msc = collection.FindMax(CLoadImportCollection.Fields.Moment, CLoadImportCollection.Direction.Compression, ChooseAxial);

                // Values are assigned while the control's Units is English, so the imported
                // numbers are taken as English units. The user's units are restored at 316.
                MeasurementUnits units = hfadLoadControl.Units;
                hfadLoadControl.Units = MeasurementUnits.English;

                hfadLoadControl.MaxAxialUplift = mau.Axial;
                hfadLoadControl.AssoShearUplift = mau.Shear;
                hfadLoadControl.AssoMomentUplift = mau.Moment;
                hfadLoadControl.AxialUpliftName = mau.Name;
                hfadLoadControl.MaxAxialCompression = mac.Axial;
                hfadLoadControl.AssoShearCompression = mac.Shear;
                hfadLoadControl.AssoMomentCompression = mac.Moment;
                hfadLoadControl.AxialCompressionName = mac.Name;

                hfadLoadControl.AssoAxialUplift = msu.Axial;
                hfadLoadControl.MaxShearUplift = msu.Shear;
                hfadLoadControl.MaxMomentUplift = msu.Moment;
                hfadLoadControl.ShearUpliftName = msu.Name;
                hfadLoadControl.AssoAxialCompression = msc.Axial;
                hfadLoadControl.MaxShearCompression = msc.Shear;
                hfadLoadControl.MaxMomentCompression = msc.Moment;
                hfadLoadControl.ShearCompressionName = msc.Name;

                hfadLoadControl.Units = units;
            }
            else if (CToolControl.ActiveTool == CToolControl.ToolName.TFAD)
            {
                // TFAD uses shear where HFAD uses moment. It also has no moment fields, so only
                // axial, shear and the case names are filled in.
                CLoadImportCollection.Element mau = collection.FindMax(CLoadImportCollection.Fields.Axial, CLoadImportCollection.Direction.Uplift, ChooseShear);
                CLoadImportCollection.Element mac = collection.FindMax(CLoadImportCollection.Fields.Axial, CLoadImportCollection.Direction.Compression, ChooseShear);
                CLoadImportCollection.Element msu = collection.FindMax(CLoadImportCollection.Fields.Shear, CLoadImportCollection.Direction.Uplift, ChooseAxial);
                CLoadImportCollection.Element msc = collection.FindMax(CLoadImportCollection.Fields.Shear, CLoadImportCollection.Direction.Compression, ChooseAxial);

                MeasurementUnits units = tfadLoadControl.Units;
                tfadLoadControl.Units = MeasurementUnits.English;

                tfadLoadControl.MaxAxialUplift = mau.Axial;
                tfadLoadControl.AssoShearUplift = mau.Shear;
                tfadLoadControl.AxialUpliftName = mau.Name;
                tfadLoadControl.MaxAxialCompression = mac.Axial;
                tfadLoadControl.AssoShearCompression = mac.Shear;
                tfadLoadControl.AxialCompressionName = mac.Name;

                tfadLoadControl.AssoAxialUplift = msu.Axial;
                tfadLoadControl.MaxShearUplift = msu.Shear;
                tfadLoadControl.ShearUpliftName = msu.Name;
                tfadLoadControl.AssoAxialCompression = msc.Axial;
                tfadLoadControl.MaxShearCompression = msc.Shear;
                tfadLoadControl.ShearCompressionName = msc.Name;

                tfadLoadControl.Units = units;
            }
        }

        /// <summary>
        /// A three-way comparison on Shear; the fields and direction arguments are not used. For
        /// example, 5 against 7 gives -1. If either value is NaN, both tests are false and the
        /// result is 0.
        /// </summary>
        public int ChooseShear(CLoadImportCollection.Element e1, CLoadImportCollection.Element e2, CLoadImportCollection.Fields fields, CLoadImportCollection.Direction direction)
        {
            if (e1.Shear < e2.Shear)
            {
                return -1;
            }
            else if (e1.Shear > e2.Shear)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Same comparison as ChooseShear, on Axial.
        /// </summary>
        public int ChooseAxial(CLoadImportCollection.Element e1, CLoadImportCollection.Element e2, CLoadImportCollection.Fields fields, CLoadImportCollection.Direction direction)
        {
            if (e1.Axial < e2.Axial)
            {
                return -1;
            }
            else if (e1.Axial > e2.Axial)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Same comparison as ChooseShear, on Moment.
        /// </summary>
        public int ChooseMoment(CLoadImportCollection.Element e1, CLoadImportCollection.Element e2, CLoadImportCollection.Fields fields, CLoadImportCollection.Direction direction)
        {
            if (e1.Moment < e2.Moment)
            {
                return -1;
            }
            else if (e1.Moment > e2.Moment)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
		
		/// <summary>
		/// When disposing from code, the designer's components container is disposed before the
		/// base form is.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tfadLoadControl = new TORDERIO.UCTFADLoad();
            this.hfadLoadControl = new UCHFADLoad();
            this.SuspendLayout();
            // 
            // pnlMain
            //
            this.pnlMain.Size = new System.Drawing.Size(1165, 376);
            // 
            // cboUnitType
            //
            this.cboUnitType.Size = new System.Drawing.Size(168, 28);
            this.cboUnitType.TabIndex = 15;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);

            // 
            // tfadLoadControl
            // 
            this.tfadLoadControl.AssoAxialCompression = double.NaN;
            this.tfadLoadControl.AssoAxialUplift = double.NaN;
            this.tfadLoadControl.AssoShearCompression = double.NaN;
            this.tfadLoadControl.AssoShearUplift = double.NaN;
            this.tfadLoadControl.AxialCompressionName = "";
            this.tfadLoadControl.AxialUpliftName = "";
            this.tfadLoadControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tfadLoadControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tfadLoadControl.Location = new System.Drawing.Point(5, 48);
            this.tfadLoadControl.Margin = new System.Windows.Forms.Padding(5);
            this.tfadLoadControl.MaxAxialCompression = double.NaN;
            this.tfadLoadControl.MaxAxialUplift = double.NaN;
            this.tfadLoadControl.MaxShearCompression = double.NaN;
            this.tfadLoadControl.MaxShearUplift = double.NaN;
            this.tfadLoadControl.Name = "tfadLoadControl";
            this.tfadLoadControl.NumberFormat = "{0:0.##}";
            this.tfadLoadControl.ShearCompressionName = "";
            this.tfadLoadControl.ShearUpliftName = "";
            this.tfadLoadControl.Size = new System.Drawing.Size(1155, 228);
            this.tfadLoadControl.TabIndex = 2;
            this.tfadLoadControl.ValidationDisplay = this.validationDisplay;
            this.tfadLoadControl.Changed += new UCTFADLoad.FieldChanged(this.tfadLoadControl_Changed);
            //
            // hfadLoadControl
            //
            this.hfadLoadControl.AssoAxialCompression = double.NaN;
            this.hfadLoadControl.AssoAxialUplift = double.NaN;
            this.hfadLoadControl.AssoMomentCompression = double.NaN;
            this.hfadLoadControl.AssoMomentUplift = double.NaN;
            this.hfadLoadControl.AssoShearCompression = double.NaN;
            this.hfadLoadControl.AssoShearUplift = double.NaN;
            this.hfadLoadControl.AxialCompressionName = "";
            this.hfadLoadControl.AxialUpliftName = "";
            this.hfadLoadControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hfadLoadControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hfadLoadControl.Location = new System.Drawing.Point(5, 286);
            this.hfadLoadControl.Margin = new System.Windows.Forms.Padding(5);
            this.hfadLoadControl.MaxAxialCompression = double.NaN;
            this.hfadLoadControl.MaxAxialUplift = double.NaN;
            this.hfadLoadControl.MaxMomentCompression = double.NaN;
            this.hfadLoadControl.MaxMomentUplift = double.NaN;
            this.hfadLoadControl.MaxShearCompression = double.NaN;
            this.hfadLoadControl.MaxShearUplift = double.NaN;
            this.hfadLoadControl.Name = "hfadLoadControl";
            this.hfadLoadControl.NumberFormat = "{0:0.##}";
            this.hfadLoadControl.ShearCompressionName = "";
            this.hfadLoadControl.ShearUpliftName = "";
            this.hfadLoadControl.Size = new System.Drawing.Size(1155, 65);
            this.hfadLoadControl.TabIndex = 2;
            this.hfadLoadControl.ValidationDisplay = this.validationDisplay;
            this.hfadLoadControl.Visible = false;
            this.hfadLoadControl.Changed += new UCHFADLoad.FieldChanged(this.hfadLoadControl_Changed);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.tfadLoadControl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.hfadLoadControl, 0, 1);

            this.tfadLoadControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hfadLoadControl.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // frmTLoad
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1165, 510);
            this.Margin = new System.Windows.Forms.Padding(7, 4, 7, 4);
            this.Name = "frmTLoad";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Applied Load Data at Top of Shaft";
            this.ResumeLayout(false);

		}
		#endregion
    }
}
