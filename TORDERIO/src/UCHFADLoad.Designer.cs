namespace TORDERIO {
	partial class UCHFADLoad
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tlpLoad = new System.Windows.Forms.TableLayoutPanel();
			this.tucMaxMomentCompression = new TORDERIO.TextBoxUnitConverter( components );
			this.tucMaxMomentUplift = new TORDERIO.TextBoxUnitConverter( components );
			this.tucAssoMomentCompression = new TORDERIO.TextBoxUnitConverter( components );
			this.lblMaxMomentCompression = new System.Windows.Forms.Label();
			this.lblShear = new System.Windows.Forms.Label();
			this.tucAssoShearUplift = new TORDERIO.TextBoxUnitConverter( components );
			this.tucAssoShearCompression = new TORDERIO.TextBoxUnitConverter( components );
			this.tucMaxShearUplift = new TORDERIO.TextBoxUnitConverter( components );
			this.tucMaxShearCompression = new TORDERIO.TextBoxUnitConverter( components );
			this.lblMaxAxialCompression = new System.Windows.Forms.Label();
			this.lblMaxAxialUplift = new System.Windows.Forms.Label();
			this.lblMaxMomentUplift = new System.Windows.Forms.Label();
			this.tucAssoMomentUplift = new TORDERIO.TextBoxUnitConverter( components );
			this.lblMoment = new System.Windows.Forms.Label();
			this.lblAxial = new System.Windows.Forms.Label();
			this.tucMaxAxialUplift = new TORDERIO.TextBoxUnitConverter( components );
			this.tucMaxAxialCompression = new TORDERIO.TextBoxUnitConverter( components );
			this.tucAssoAxialUplift = new TORDERIO.TextBoxUnitConverter( components );
			this.tucAssoAxialCompression = new TORDERIO.TextBoxUnitConverter( components );
			this.txtMomentCompressionName = new System.Windows.Forms.TextBox();
			this.txtMomentUpliftName = new System.Windows.Forms.TextBox();
			this.txtAxialCompressionName = new System.Windows.Forms.TextBox();
			this.txtAxialUpliftName = new System.Windows.Forms.TextBox();
			this.lblAxialDescription = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tlpLoad.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpLoad
			// 
			this.tlpLoad.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tlpLoad.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
			this.tlpLoad.ColumnCount = 5;
			this.tlpLoad.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 350F ) );
			this.tlpLoad.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 25F ) );
			this.tlpLoad.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 25F ) );
			this.tlpLoad.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 25F ) );
			this.tlpLoad.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 25F ) );
			this.tlpLoad.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
			this.tlpLoad.Controls.Add( this.tucMaxMomentCompression, 3, 4 );
			this.tlpLoad.Controls.Add( this.tucMaxMomentUplift, 3, 3 );
			this.tlpLoad.Controls.Add( this.tucAssoMomentCompression, 3, 2 );
			this.tlpLoad.Controls.Add( this.lblMaxMomentCompression, 0, 4 );
			this.tlpLoad.Controls.Add( this.lblShear, 2, 0 );
			this.tlpLoad.Controls.Add( this.tucAssoShearUplift, 2, 1 );
			this.tlpLoad.Controls.Add( this.tucAssoShearCompression, 2, 2 );
			this.tlpLoad.Controls.Add( this.tucMaxShearUplift, 2, 3 );
			this.tlpLoad.Controls.Add( this.tucMaxShearCompression, 2, 4 );
			this.tlpLoad.Controls.Add( this.lblMaxAxialCompression, 0, 2 );
			this.tlpLoad.Controls.Add( this.lblMaxAxialUplift, 0, 1 );
			this.tlpLoad.Controls.Add( this.lblMaxMomentUplift, 0, 3 );
			this.tlpLoad.Controls.Add( this.tucAssoMomentUplift, 3, 1 );
			this.tlpLoad.Controls.Add( this.lblMoment, 3, 0 );
			this.tlpLoad.Controls.Add( this.lblAxial, 4, 0 );
			this.tlpLoad.Controls.Add( this.tucMaxAxialUplift, 4, 1 );
			this.tlpLoad.Controls.Add( this.tucMaxAxialCompression, 4, 2 );
			this.tlpLoad.Controls.Add( this.tucAssoAxialUplift, 4, 3 );
			this.tlpLoad.Controls.Add( this.tucAssoAxialCompression, 4, 4 );
			this.tlpLoad.Controls.Add( this.txtMomentCompressionName, 1, 4 );
			this.tlpLoad.Controls.Add( this.txtMomentUpliftName, 1, 3 );
			this.tlpLoad.Controls.Add( this.txtAxialCompressionName, 1, 2 );
			this.tlpLoad.Controls.Add( this.txtAxialUpliftName, 1, 1 );
			this.tlpLoad.Controls.Add( this.lblAxialDescription, 1, 0 );
			this.tlpLoad.Controls.Add( this.label1, 0, 0 );
			this.tlpLoad.Location = new System.Drawing.Point( 4, 4 );
			this.tlpLoad.Margin = new System.Windows.Forms.Padding( 4 );
			this.tlpLoad.Name = "tlpLoad";
			this.tlpLoad.RowCount = 5;
			this.tlpLoad.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 20F ) );
			this.tlpLoad.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 20F ) );
			this.tlpLoad.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 20F ) );
			this.tlpLoad.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 20F ) );
			this.tlpLoad.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 20F ) );
			this.tlpLoad.Size = new System.Drawing.Size( 804, 252 );
			this.tlpLoad.TabIndex = 0;
			// 
			// tucMaxMomentCompression
			// 
			this.tucMaxMomentCompression.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tucMaxMomentCompression.AssociatedUnitLabel = null;
			this.tucMaxMomentCompression.CurrentUnitType = TORDERIO.MeasurementUnits.English;
			this.tucMaxMomentCompression.ForcePositive = true;
			this.tucMaxMomentCompression.Location = new System.Drawing.Point( 586, 215 );
			this.tucMaxMomentCompression.Margin = new System.Windows.Forms.Padding( 8, 4, 8, 4 );
			this.tucMaxMomentCompression.Name = "tucMaxMomentCompression";
			this.tucMaxMomentCompression.NumberFormat = "";
			this.tucMaxMomentCompression.Size = new System.Drawing.Size( 94, 22 );
			this.tucMaxMomentCompression.TabIndex = 15;
			this.tucMaxMomentCompression.UnitFormat = "<UNITS>";
			this.tucMaxMomentCompression.UnitsEnglish = "kip-ft";
			this.tucMaxMomentCompression.UnitsMetric = "kN-m";
			this.tucMaxMomentCompression.Value = double.NaN;
			this.tucMaxMomentCompression.ValueEnglish = double.NaN;
			this.tucMaxMomentCompression.ValueMetric = double.NaN;
			// 
			// tucMaxMomentUplift
			// 
			this.tucMaxMomentUplift.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tucMaxMomentUplift.AssociatedUnitLabel = null;
			this.tucMaxMomentUplift.CurrentUnitType = TORDERIO.MeasurementUnits.English;
			this.tucMaxMomentUplift.ForcePositive = true;
			this.tucMaxMomentUplift.Location = new System.Drawing.Point( 586, 165 );
			this.tucMaxMomentUplift.Margin = new System.Windows.Forms.Padding( 8, 4, 8, 4 );
			this.tucMaxMomentUplift.Name = "tucMaxMomentUplift";
			this.tucMaxMomentUplift.NumberFormat = "";
			this.tucMaxMomentUplift.Size = new System.Drawing.Size( 94, 22 );
			this.tucMaxMomentUplift.TabIndex = 11;
			this.tucMaxMomentUplift.UnitFormat = "Maximum Moment [<UNITS>]";
			this.tucMaxMomentUplift.UnitsEnglish = "kip-ft";
			this.tucMaxMomentUplift.UnitsMetric = "kN-m";
			this.tucMaxMomentUplift.Value = double.NaN;
			this.tucMaxMomentUplift.ValueEnglish = double.NaN;
			this.tucMaxMomentUplift.ValueMetric = double.NaN;
			// 
			// tucAssoMomentCompression
			// 
			this.tucAssoMomentCompression.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tucAssoMomentCompression.AssociatedUnitLabel = null;
			this.tucAssoMomentCompression.CurrentUnitType = TORDERIO.MeasurementUnits.English;
			this.tucAssoMomentCompression.ForcePositive = true;
			this.tucAssoMomentCompression.Location = new System.Drawing.Point( 586, 115 );
			this.tucAssoMomentCompression.Margin = new System.Windows.Forms.Padding( 8, 4, 8, 4 );
			this.tucAssoMomentCompression.Name = "tucAssoMomentCompression";
			this.tucAssoMomentCompression.NumberFormat = "";
			this.tucAssoMomentCompression.Size = new System.Drawing.Size( 94, 22 );
			this.tucAssoMomentCompression.TabIndex = 7;
			this.tucAssoMomentCompression.UnitFormat = "<UNITS>";
			this.tucAssoMomentCompression.UnitsEnglish = "kip-ft";
			this.tucAssoMomentCompression.UnitsMetric = "kN-m";
			this.tucAssoMomentCompression.Value = double.NaN;
			this.tucAssoMomentCompression.ValueEnglish = double.NaN;
			this.tucAssoMomentCompression.ValueMetric = double.NaN;
			// 
			// lblMaxMomentCompression
			// 
			this.lblMaxMomentCompression.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblMaxMomentCompression.AutoSize = true;
			this.lblMaxMomentCompression.BackColor = System.Drawing.SystemColors.Control;
			this.lblMaxMomentCompression.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblMaxMomentCompression.Location = new System.Drawing.Point( 6, 202 );
			this.lblMaxMomentCompression.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
			this.lblMaxMomentCompression.Name = "lblMaxMomentCompression";
			this.lblMaxMomentCompression.Size = new System.Drawing.Size( 342, 48 );
			this.lblMaxMomentCompression.TabIndex = 49;
			this.lblMaxMomentCompression.Text = "Maximum Moment Under Compression with \r\nAssociated Compression and Shear";
			this.lblMaxMomentCompression.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblShear
			// 
			this.lblShear.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblShear.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblShear.Location = new System.Drawing.Point( 472, 2 );
			this.lblShear.Margin = new System.Windows.Forms.Padding( 6, 0, 6, 0 );
			this.lblShear.Name = "lblShear";
			this.lblShear.Size = new System.Drawing.Size( 98, 48 );
			this.lblShear.TabIndex = 5;
			this.lblShear.Text = "Shear Load [kips]";
			this.lblShear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tucAssoShearUplift
			// 
			this.tucAssoShearUplift.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tucAssoShearUplift.AssociatedUnitLabel = this.lblShear;
			this.tucAssoShearUplift.CurrentUnitType = TORDERIO.MeasurementUnits.English;
			this.tucAssoShearUplift.ForcePositive = true;
			this.tucAssoShearUplift.Location = new System.Drawing.Point( 474, 65 );
			this.tucAssoShearUplift.Margin = new System.Windows.Forms.Padding( 8, 4, 8, 4 );
			this.tucAssoShearUplift.Name = "tucAssoShearUplift";
			this.tucAssoShearUplift.NumberFormat = "";
			this.tucAssoShearUplift.Size = new System.Drawing.Size( 94, 22 );
			this.tucAssoShearUplift.TabIndex = 2;
			this.tucAssoShearUplift.UnitFormat = "Shear Load [<UNITS>]";
			this.tucAssoShearUplift.UnitsEnglish = "kips";
			this.tucAssoShearUplift.UnitsMetric = "kN";
			this.tucAssoShearUplift.Value = double.NaN;
			this.tucAssoShearUplift.ValueEnglish = double.NaN;
			this.tucAssoShearUplift.ValueMetric = double.NaN;
			// 
			// tucAssoShearCompression
			// 
			this.tucAssoShearCompression.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tucAssoShearCompression.AssociatedUnitLabel = null;
			this.tucAssoShearCompression.CurrentUnitType = TORDERIO.MeasurementUnits.English;
			this.tucAssoShearCompression.ForcePositive = true;
			this.tucAssoShearCompression.Location = new System.Drawing.Point( 474, 115 );
			this.tucAssoShearCompression.Margin = new System.Windows.Forms.Padding( 8, 4, 8, 4 );
			this.tucAssoShearCompression.Name = "tucAssoShearCompression";
			this.tucAssoShearCompression.NumberFormat = "";
			this.tucAssoShearCompression.Size = new System.Drawing.Size( 94, 22 );
			this.tucAssoShearCompression.TabIndex = 6;
			this.tucAssoShearCompression.UnitFormat = "<UNITS>";
			this.tucAssoShearCompression.UnitsEnglish = "kips";
			this.tucAssoShearCompression.UnitsMetric = "kN";
			this.tucAssoShearCompression.Value = double.NaN;
			this.tucAssoShearCompression.ValueEnglish = double.NaN;
			this.tucAssoShearCompression.ValueMetric = double.NaN;
			// 
			// tucMaxShearUplift
			// 
			this.tucMaxShearUplift.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tucMaxShearUplift.AssociatedUnitLabel = null;
			this.tucMaxShearUplift.CurrentUnitType = TORDERIO.MeasurementUnits.English;
			this.tucMaxShearUplift.ForcePositive = true;
			this.tucMaxShearUplift.Location = new System.Drawing.Point( 474, 165 );
			this.tucMaxShearUplift.Margin = new System.Windows.Forms.Padding( 8, 4, 8, 4 );
			this.tucMaxShearUplift.Name = "tucMaxShearUplift";
			this.tucMaxShearUplift.NumberFormat = "";
			this.tucMaxShearUplift.Size = new System.Drawing.Size( 94, 22 );
			this.tucMaxShearUplift.TabIndex = 10;
			this.tucMaxShearUplift.UnitFormat = "Maximum Shear [<UNITS>]";
			this.tucMaxShearUplift.UnitsEnglish = "kips";
			this.tucMaxShearUplift.UnitsMetric = "kN";
			this.tucMaxShearUplift.Value = double.NaN;
			this.tucMaxShearUplift.ValueEnglish = double.NaN;
			this.tucMaxShearUplift.ValueMetric = double.NaN;
			// 
			// tucMaxShearCompression
			// 
			this.tucMaxShearCompression.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tucMaxShearCompression.AssociatedUnitLabel = null;
			this.tucMaxShearCompression.CurrentUnitType = TORDERIO.MeasurementUnits.English;
			this.tucMaxShearCompression.ForcePositive = true;
			this.tucMaxShearCompression.Location = new System.Drawing.Point( 474, 215 );
			this.tucMaxShearCompression.Margin = new System.Windows.Forms.Padding( 8, 4, 8, 4 );
			this.tucMaxShearCompression.Name = "tucMaxShearCompression";
			this.tucMaxShearCompression.NumberFormat = "";
			this.tucMaxShearCompression.Size = new System.Drawing.Size( 94, 22 );
			this.tucMaxShearCompression.TabIndex = 14;
			this.tucMaxShearCompression.UnitFormat = "<UNITS>";
			this.tucMaxShearCompression.UnitsEnglish = "kips";
			this.tucMaxShearCompression.UnitsMetric = "kN";
			this.tucMaxShearCompression.Value = double.NaN;
			this.tucMaxShearCompression.ValueEnglish = double.NaN;
			this.tucMaxShearCompression.ValueMetric = double.NaN;
			// 
			// lblMaxAxialCompression
			// 
			this.lblMaxAxialCompression.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblMaxAxialCompression.AutoSize = true;
			this.lblMaxAxialCompression.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblMaxAxialCompression.Location = new System.Drawing.Point( 2, 102 );
			this.lblMaxAxialCompression.Margin = new System.Windows.Forms.Padding( 0 );
			this.lblMaxAxialCompression.Name = "lblMaxAxialCompression";
			this.lblMaxAxialCompression.Size = new System.Drawing.Size( 350, 48 );
			this.lblMaxAxialCompression.TabIndex = 14;
			this.lblMaxAxialCompression.Text = "Maximum Compression with \r\nAssociated Shear and Moment";
			this.lblMaxAxialCompression.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblMaxAxialUplift
			// 
			this.lblMaxAxialUplift.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblMaxAxialUplift.AutoSize = true;
			this.lblMaxAxialUplift.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblMaxAxialUplift.Location = new System.Drawing.Point( 2, 52 );
			this.lblMaxAxialUplift.Margin = new System.Windows.Forms.Padding( 0 );
			this.lblMaxAxialUplift.Name = "lblMaxAxialUplift";
			this.lblMaxAxialUplift.Size = new System.Drawing.Size( 350, 48 );
			this.lblMaxAxialUplift.TabIndex = 13;
			this.lblMaxAxialUplift.Text = "Maximum Uplift with \r\nAssociated Shear and Moment";
			this.lblMaxAxialUplift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblMaxMomentUplift
			// 
			this.lblMaxMomentUplift.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblMaxMomentUplift.AutoSize = true;
			this.lblMaxMomentUplift.BackColor = System.Drawing.SystemColors.Control;
			this.lblMaxMomentUplift.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblMaxMomentUplift.Location = new System.Drawing.Point( 6, 152 );
			this.lblMaxMomentUplift.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
			this.lblMaxMomentUplift.Name = "lblMaxMomentUplift";
			this.lblMaxMomentUplift.Size = new System.Drawing.Size( 342, 48 );
			this.lblMaxMomentUplift.TabIndex = 48;
			this.lblMaxMomentUplift.Text = "Maximum Moment Under Uplift with \r\nAssociated Uplift and Shear";
			this.lblMaxMomentUplift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tucAssoMomentUplift
			// 
			this.tucAssoMomentUplift.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tucAssoMomentUplift.AssociatedUnitLabel = this.lblMoment;
			this.tucAssoMomentUplift.CurrentUnitType = TORDERIO.MeasurementUnits.English;
			this.tucAssoMomentUplift.ForcePositive = true;
			this.tucAssoMomentUplift.Location = new System.Drawing.Point( 586, 65 );
			this.tucAssoMomentUplift.Margin = new System.Windows.Forms.Padding( 8, 4, 8, 4 );
			this.tucAssoMomentUplift.Name = "tucAssoMomentUplift";
			this.tucAssoMomentUplift.NumberFormat = "";
			this.tucAssoMomentUplift.Size = new System.Drawing.Size( 94, 22 );
			this.tucAssoMomentUplift.TabIndex = 3;
			this.tucAssoMomentUplift.UnitFormat = "Moment [<UNITS>]";
			this.tucAssoMomentUplift.UnitsEnglish = "kip-ft";
			this.tucAssoMomentUplift.UnitsMetric = "kN-m";
			this.tucAssoMomentUplift.Value = double.NaN;
			this.tucAssoMomentUplift.ValueEnglish = double.NaN;
			this.tucAssoMomentUplift.ValueMetric = double.NaN;
			// 
			// lblMoment
			// 
			this.lblMoment.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblMoment.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblMoment.Location = new System.Drawing.Point( 584, 2 );
			this.lblMoment.Margin = new System.Windows.Forms.Padding( 6, 0, 6, 0 );
			this.lblMoment.Name = "lblMoment";
			this.lblMoment.Size = new System.Drawing.Size( 98, 48 );
			this.lblMoment.TabIndex = 50;
			this.lblMoment.Text = "Moment [kip-ft]";
			this.lblMoment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblAxial
			// 
			this.lblAxial.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblAxial.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblAxial.Location = new System.Drawing.Point( 696, 2 );
			this.lblAxial.Margin = new System.Windows.Forms.Padding( 6, 0, 6, 0 );
			this.lblAxial.Name = "lblAxial";
			this.lblAxial.Size = new System.Drawing.Size( 100, 48 );
			this.lblAxial.TabIndex = 4;
			this.lblAxial.Text = "Axial Load [kips]";
			this.lblAxial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tucMaxAxialUplift
			// 
			this.tucMaxAxialUplift.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tucMaxAxialUplift.AssociatedUnitLabel = this.lblAxial;
			this.tucMaxAxialUplift.CurrentUnitType = TORDERIO.MeasurementUnits.English;
			this.tucMaxAxialUplift.ForcePositive = true;
			this.tucMaxAxialUplift.Location = new System.Drawing.Point( 698, 65 );
			this.tucMaxAxialUplift.Margin = new System.Windows.Forms.Padding( 8, 4, 8, 4 );
			this.tucMaxAxialUplift.Name = "tucMaxAxialUplift";
			this.tucMaxAxialUplift.NumberFormat = "";
			this.tucMaxAxialUplift.Size = new System.Drawing.Size( 96, 22 );
			this.tucMaxAxialUplift.TabIndex = 4;
			this.tucMaxAxialUplift.UnitFormat = "Axial Load [<UNITS>]";
			this.tucMaxAxialUplift.UnitsEnglish = "kips";
			this.tucMaxAxialUplift.UnitsMetric = "kN";
			this.tucMaxAxialUplift.Value = double.NaN;
			this.tucMaxAxialUplift.ValueEnglish = double.NaN;
			this.tucMaxAxialUplift.ValueMetric = double.NaN;
			// 
			// tucMaxAxialCompression
			// 
			this.tucMaxAxialCompression.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tucMaxAxialCompression.AssociatedUnitLabel = null;
			this.tucMaxAxialCompression.CurrentUnitType = TORDERIO.MeasurementUnits.English;
			this.tucMaxAxialCompression.ForcePositive = true;
			this.tucMaxAxialCompression.Location = new System.Drawing.Point( 698, 115 );
			this.tucMaxAxialCompression.Margin = new System.Windows.Forms.Padding( 8, 4, 8, 4 );
			this.tucMaxAxialCompression.Name = "tucMaxAxialCompression";
			this.tucMaxAxialCompression.NumberFormat = "";
			this.tucMaxAxialCompression.Size = new System.Drawing.Size( 96, 22 );
			this.tucMaxAxialCompression.TabIndex = 8;
			this.tucMaxAxialCompression.UnitFormat = "<UNITS>";
			this.tucMaxAxialCompression.UnitsEnglish = "kips";
			this.tucMaxAxialCompression.UnitsMetric = "kN";
			this.tucMaxAxialCompression.Value = double.NaN;
			this.tucMaxAxialCompression.ValueEnglish = double.NaN;
			this.tucMaxAxialCompression.ValueMetric = double.NaN;
			// 
			// tucAssoAxialUplift
			// 
			this.tucAssoAxialUplift.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tucAssoAxialUplift.AssociatedUnitLabel = null;
			this.tucAssoAxialUplift.CurrentUnitType = TORDERIO.MeasurementUnits.English;
			this.tucAssoAxialUplift.ForcePositive = true;
			this.tucAssoAxialUplift.Location = new System.Drawing.Point( 698, 165 );
			this.tucAssoAxialUplift.Margin = new System.Windows.Forms.Padding( 8, 4, 8, 4 );
			this.tucAssoAxialUplift.Name = "tucAssoAxialUplift";
			this.tucAssoAxialUplift.NumberFormat = "";
			this.tucAssoAxialUplift.Size = new System.Drawing.Size( 96, 22 );
			this.tucAssoAxialUplift.TabIndex = 12;
			this.tucAssoAxialUplift.UnitFormat = "Associated Axial Load [<UNITS>]";
			this.tucAssoAxialUplift.UnitsEnglish = "kips";
			this.tucAssoAxialUplift.UnitsMetric = "kN";
			this.tucAssoAxialUplift.Value = double.NaN;
			this.tucAssoAxialUplift.ValueEnglish = double.NaN;
			this.tucAssoAxialUplift.ValueMetric = double.NaN;
			// 
			// tucAssoAxialCompression
			// 
			this.tucAssoAxialCompression.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tucAssoAxialCompression.AssociatedUnitLabel = null;
			this.tucAssoAxialCompression.CurrentUnitType = TORDERIO.MeasurementUnits.English;
			this.tucAssoAxialCompression.ForcePositive = true;
			this.tucAssoAxialCompression.Location = new System.Drawing.Point( 698, 215 );
			this.tucAssoAxialCompression.Margin = new System.Windows.Forms.Padding( 8, 4, 8, 4 );
			this.tucAssoAxialCompression.Name = "tucAssoAxialCompression";
			this.tucAssoAxialCompression.NumberFormat = "";
			this.tucAssoAxialCompression.Size = new System.Drawing.Size( 96, 22 );
			this.tucAssoAxialCompression.TabIndex = 16;
			this.tucAssoAxialCompression.UnitFormat = "<UNITS>";
			this.tucAssoAxialCompression.UnitsEnglish = "kips";
			this.tucAssoAxialCompression.UnitsMetric = "kN";
			this.tucAssoAxialCompression.Value = double.NaN;
			this.tucAssoAxialCompression.ValueEnglish = double.NaN;
			this.tucAssoAxialCompression.ValueMetric = double.NaN;
			// 
			// txtMomentCompressionName
			// 
			this.txtMomentCompressionName.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.txtMomentCompressionName.Location = new System.Drawing.Point( 362, 215 );
			this.txtMomentCompressionName.Margin = new System.Windows.Forms.Padding( 8, 4, 8, 4 );
			this.txtMomentCompressionName.Name = "txtMomentCompressionName";
			this.txtMomentCompressionName.Size = new System.Drawing.Size( 94, 22 );
			this.txtMomentCompressionName.TabIndex = 13;
			// 
			// txtMomentUpliftName
			// 
			this.txtMomentUpliftName.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.txtMomentUpliftName.Location = new System.Drawing.Point( 362, 165 );
			this.txtMomentUpliftName.Margin = new System.Windows.Forms.Padding( 8, 4, 8, 4 );
			this.txtMomentUpliftName.Name = "txtMomentUpliftName";
			this.txtMomentUpliftName.Size = new System.Drawing.Size( 94, 22 );
			this.txtMomentUpliftName.TabIndex = 9;
			// 
			// txtAxialCompressionName
			// 
			this.txtAxialCompressionName.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.txtAxialCompressionName.Location = new System.Drawing.Point( 362, 115 );
			this.txtAxialCompressionName.Margin = new System.Windows.Forms.Padding( 8, 4, 8, 4 );
			this.txtAxialCompressionName.Name = "txtAxialCompressionName";
			this.txtAxialCompressionName.Size = new System.Drawing.Size( 94, 22 );
			this.txtAxialCompressionName.TabIndex = 5;
			// 
			// txtAxialUpliftName
			// 
			this.txtAxialUpliftName.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.txtAxialUpliftName.Location = new System.Drawing.Point( 362, 65 );
			this.txtAxialUpliftName.Margin = new System.Windows.Forms.Padding( 8, 4, 8, 4 );
			this.txtAxialUpliftName.Name = "txtAxialUpliftName";
			this.txtAxialUpliftName.Size = new System.Drawing.Size( 94, 22 );
			this.txtAxialUpliftName.TabIndex = 1;
			// 
			// lblAxialDescription
			// 
			this.lblAxialDescription.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblAxialDescription.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblAxialDescription.Location = new System.Drawing.Point( 360, 2 );
			this.lblAxialDescription.Margin = new System.Windows.Forms.Padding( 6, 0, 6, 0 );
			this.lblAxialDescription.Name = "lblAxialDescription";
			this.lblAxialDescription.Size = new System.Drawing.Size( 98, 48 );
			this.lblAxialDescription.TabIndex = 12;
			this.lblAxialDescription.Text = "Load Case";
			this.lblAxialDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Location = new System.Drawing.Point( 5, 2 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 344, 48 );
			this.label1.TabIndex = 51;
			this.label1.Text = "Applied Load - Top of Shaft";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// UCHFADLoad
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 9F, 16F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.tlpLoad );
			this.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold );
			this.Margin = new System.Windows.Forms.Padding( 4 );
			this.Name = "UCHFADLoad";
			this.Size = new System.Drawing.Size( 811, 261 );
			this.Resize += new System.EventHandler( this.UCTFADLoad_Resize );
			this.tlpLoad.ResumeLayout( false );
			this.tlpLoad.PerformLayout();
			this.ResumeLayout( false );

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tlpLoad;
		private System.Windows.Forms.Label lblShear;
		private TextBoxUnitConverter tucAssoShearUplift;
		private TextBoxUnitConverter tucMaxAxialUplift;
		private System.Windows.Forms.Label lblAxial;
		private TextBoxUnitConverter tucMaxAxialCompression;
		private System.Windows.Forms.TextBox txtAxialUpliftName;
		private TextBoxUnitConverter tucAssoShearCompression;
		private System.Windows.Forms.Label lblAxialDescription;
		private System.Windows.Forms.TextBox txtAxialCompressionName;
		private System.Windows.Forms.TextBox txtMomentUpliftName;
		private TextBoxUnitConverter tucMaxShearUplift;
		private TextBoxUnitConverter tucMaxShearCompression;
		private TextBoxUnitConverter tucAssoAxialUplift;
		private TextBoxUnitConverter tucAssoAxialCompression;
		private System.Windows.Forms.TextBox txtMomentCompressionName;
		private System.Windows.Forms.Label lblMaxAxialUplift;
		private System.Windows.Forms.Label lblMaxAxialCompression;
		private System.Windows.Forms.Label lblMaxMomentUplift;
		private System.Windows.Forms.Label lblMaxMomentCompression;
		private System.Windows.Forms.Label lblMoment;
		private TextBoxUnitConverter tucAssoMomentUplift;
		private TextBoxUnitConverter tucMaxMomentCompression;
		private TextBoxUnitConverter tucMaxMomentUplift;
		private TextBoxUnitConverter tucAssoMomentCompression;
		private System.Windows.Forms.Label label1;
	}
}
