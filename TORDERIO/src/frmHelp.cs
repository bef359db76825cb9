/*
 * Shows a fixed-size, read-only dialog with a numbered guide to the program's workflow. The guide
 * text is built in the constructor, and its third step mentions performance criteria only when the
 * active tool is MFAD.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// Help > Users Guide: the order of work in the program, by its own menus.
    /// </summary>
    public class frmHelp : Form
    {
        private TextBox txtGuide;
        private Button cmdOK;

        public frmHelp()
        {
            InitializeComponent();
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
            // This runs after InitializeComponent because txtGuide is created there. The tool is
            // checked once, when the form is constructed.
            txtGuide.Lines = new string[] {
                "1. File > New or File > Open selects the database (*.fadt) that holds your work.",
                "2. In the project tree, right-click the root for New Project, a project for New > Structure, and a structure for New > Case.",
                "3. Give the case its foundation, geotechnical data, applied loads" + (CToolControl.ActiveTool == CToolControl.ToolName.MFAD ? ", performance criteria" : "") +
                    " and, by pole type, backfill or concrete: from the case window, from the case's New and Assign menus, or from the library tree.",
                "4. Set the case active and choose Run > Analysis (or double-click the case).",
                "5. In the analysis window, Run, then Generate Plot and Generate Report; Generate Concrete designs the reinforcement of a drilled shaft.",
                "6. File > Import/Export XML moves projects and libraries between databases; Options > Design Settings holds the units, engineer and report defaults."
            };
        }

        /// <summary>
        /// cmdOK has DialogResult OK and is the AcceptButton, so a click or Enter closes the dialog
        /// without a handler.
        /// </summary>
        private void InitializeComponent()
        {
            txtGuide = new TextBox();
            cmdOK = new Button();
            SuspendLayout();

            txtGuide.Location = new Point(12, 12);
            txtGuide.Multiline = true;
            txtGuide.Name = "txtGuide";
            txtGuide.ReadOnly = true;
            txtGuide.ScrollBars = ScrollBars.Vertical;
            txtGuide.Size = new Size(460, 220);

            cmdOK.DialogResult = DialogResult.OK;
            cmdOK.Location = new Point(397, 242);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(75, 23);
            cmdOK.Text = "OK";

            AcceptButton = cmdOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(484, 277);
            Controls.Add(txtGuide);
            Controls.Add(cmdOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmHelp";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Users Guide";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
