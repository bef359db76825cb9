/*
 * Builds a grid with a chart check box and a table check box for each result, and binds each box
 * to the CReportOptions property of the same name through reflection. The constructor copies the
 * current settings into the boxes. OK copies every box back into that same settings object and
 * saves it, while Cancel closes without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// Report Settings: which charts and tables the report holds (CSettings.ReportOptions, saved in
    /// settings.xml). One row a result (deflection, shear, moment, pressure, displacement), one
    /// column for its chart and one for its table.
    /// </summary>
    public class frmReportOptions : Form
    {
        /// <summary>
        /// Each name joined with "Chart" or "Table" must name a bool property of CReportOptions,
        /// e.g. "Shear" gives ShearChart and ShearTable; an unmatched name leaves GetProperty null
        /// and the constructor fails.
        /// </summary>
        private static readonly string[] Results = { "Deflection", "Shear", "Moment", "Pressure", "Displacement" };
        /// <summary>
        /// Ten entries, two for each of the five results, so OK can write every value back without
        /// rebuilding the property names.
        /// </summary>
        private readonly Dictionary<PropertyInfo, CheckBox> m_Options = new Dictionary<PropertyInfo, CheckBox>();
        private TableLayoutPanel tlpOptions;
        private Button cmdOK;
        private Button cmdCancel;

        public frmReportOptions()
        {
            InitializeComponent();
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
            CReportOptions options = CSettings.Get.ReportOptions;
            for (int row = 0; row < Results.Length; row++)
            {
                tlpOptions.Controls.Add(new Label { Text = Results[row], AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
                string[] kinds = { "Chart", "Table" };
                for (int col = 0; col < kinds.Length; col++)
                {
                    PropertyInfo property = typeof(CReportOptions).GetProperty(Results[row] + kinds[col]);
                    CheckBox box = new CheckBox { Text = kinds[col], Checked = (bool)property.GetValue(options, null), AutoSize = true };
                    m_Options.Add(property, box);
                    // Column 0 holds the result's label, so col + 1 puts chart boxes in column 1
                    // and table boxes in column 2.
                    tlpOptions.Controls.Add(box, col + 1, row);
                }
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            CReportOptions options = CSettings.Get.ReportOptions;
            foreach (KeyValuePair<PropertyInfo, CheckBox> option in m_Options)
                option.Key.SetValue(options, option.Value.Checked, null);
            CSettings.Get.Save();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            tlpOptions = new TableLayoutPanel();
            cmdOK = new Button();
            cmdCancel = new Button();
            SuspendLayout();

            tlpOptions.ColumnCount = 3;
            tlpOptions.RowCount = Results.Length;
            tlpOptions.Location = new Point(12, 12);
            tlpOptions.Name = "tlpOptions";
            tlpOptions.Size = new Size(280, 140);

            cmdOK.Location = new Point(136, 162);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(75, 23);
            cmdOK.Text = "OK";
            cmdOK.Click += new EventHandler(cmdOK_Click);

            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(217, 162);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(75, 23);
            cmdCancel.Text = "Cancel";

            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(304, 197);
            Controls.Add(tlpOptions);
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmReportOptions";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Report Settings";
            ResumeLayout(false);
        }
    }
}
