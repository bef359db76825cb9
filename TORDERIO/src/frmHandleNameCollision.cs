/*
 * A modal dialog that shows a grid of field values and lets the user choose how an imported item
 * whose name already exists is handled: merge or rename when the data matches exactly, or keep,
 * replace or rename when any field differs. The caller sets DataMatches, the two collision counts
 * and PropertyType. Changes to DataMatches, PropertyType and Apply To All rerun UpdateFormLayout,
 * which moves the group in use onto the placeholder under the grid, stacks the button panel below
 * it and resizes the client area. Each showing relayouts, clears DialogResult and centres on the
 * owner, and a close without a result asks whether to cancel the import.
 */
namespace TORDERIO
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmHandleNameCollision : Form
    {
        /// <summary>
        /// Starts false, so the differing-data group comes first until DataMatches is set true.
        /// Setting it to false first causes no relayout.
        /// </summary>
        private bool dataMatches = false;
        /// <summary>
        /// Both counts feed only the headings and the check for whether the second group is shown.
        /// </summary>
        private int numMatchCollisions = 0;
        private int numDifCollisions = 0;
        private IContainer components;
        private RadioButton rdoDefaultRenameDifferent;
        private RadioButton rdoRenameToDifferent;
        private RadioButton rdoKeepExisting;
        private RadioButton rdoReplaceExisting;
        private GroupBox pnlDifferentData;
        private GroupBox pnlDataMatches;
        private RadioButton rdoMerge;
        private RadioButton rdoDefaultRenameMatch;
        private RadioButton rdoRenameToMatch;
        private TextBox txtRenameOfDifferent;
        private TextBox txtRenameOnMatch;
        private TextBox txtDefaultOnDifferent;
        private TextBox txtDefaultOnMatch;
        private Button button1;
        private Button button2;
        private CheckBox chkApplyToAll;
        private Panel pnlController;
        private Panel pnlPlaceHolder;
        /// <summary>
        /// Used in the headings only while Apply To All is unchecked.
        /// </summary>
        private string propertyType = "Library";
        private DataGridView dgvValues;
        private DataGridViewTextBoxColumn FieldName;
        private DataGridViewTextBoxColumn CurrentValue;
        private DataGridViewTextBoxColumn ImportValue;

        public frmHandleNameCollision()
        {
            this.InitializeComponent();
            this.Icon = Properties.Resources.TORDERIO_Icon;
        }

        /// <summary>
        /// Every position is recomputed from the placeholder, the group sizes and the grid, so
        /// repeated calls give the same layout for the same state.
        /// </summary>
        public void UpdateFormLayout()
        {
            // The second group appears only with Apply To All checked and at least one collision
            // of the other kind. For example, DataMatches true, 3 differing collisions and Apply
            // To All checked shows both groups.
            bool showResolver = (this.DataMatches && this.numDifCollisions > 0 || !this.DataMatches && this.numMatchCollisions > 0) && this.ApplyToAll;
            GroupBox firstGroup;
            GroupBox secondGroup;
            if (this.DataMatches)
            {
                firstGroup = this.pnlDataMatches;
                secondGroup = this.pnlDifferentData;
            }
            else
            {
                firstGroup = this.pnlDifferentData;
                secondGroup = this.pnlDataMatches;
            }
            // Both groups are designed off to the right, and the one in use moves onto the
            // placeholder below the grid.
            firstGroup.Location = this.pnlPlaceHolder.Location;
            // With the default 3-pixel margins and DataMatches false, the differing group spans
            // 125 to 241, so the panel top is 241 + 3 + 3 = 247. Its bottom is 306 and the client
            // height is 309.
            this.pnlController.Top = firstGroup.Bottom + firstGroup.Margin.Bottom + this.pnlController.Margin.Top;
            this.pnlController.Left = firstGroup.Left;
            firstGroup.Visible = true;
            secondGroup.Visible = showResolver;
            // The width follows the grid's right edge plus its right margin: 10 + 305 + 10 = 325.
            this.ClientWidth = this.dgvValues.Right + this.dgvValues.Margin.Right;
            if (showResolver)
            {
                // The second group sits directly under the panel with no margin gap. For example,
                // matches group top 306, height 96 and bottom 402 give a client height of 405.
                secondGroup.Top = this.pnlController.Bottom;
                secondGroup.Left = this.pnlController.Left;
                this.ClientHeight = secondGroup.Bottom + secondGroup.Margin.Bottom;
            }
            else
            {
                this.ClientHeight = this.pnlController.Bottom + this.pnlController.Margin.Bottom;
            }
            // Only a count of exactly 1 uses the singular wording, so a count of 0 reads "Apply to
            // all 0 elements".
            if (this.ApplyToAll)
            {
                if (this.numMatchCollisions == 1)
                    this.pnlDataMatches.Text = "Apply to the 1 element with an exact match:";
                else
                    this.pnlDataMatches.Text = "Apply to all " + this.numMatchCollisions.ToString() + " elements with exact matches:";
                if (this.numDifCollisions == 1)
                    this.pnlDifferentData.Text = "Apply to the 1 element with a differing field:";
                else
                    this.pnlDifferentData.Text = "Apply to all " + this.numDifCollisions.ToString() + " elements with any differing field:";
            }
            else
            {
                this.pnlDataMatches.Text = "An existing " + this.PropertyType + " matches exactly:";
                this.pnlDifferentData.Text = this.PropertyType + " name already exists";
            }
            // A typed rename is unavailable under Apply To All. A checked Rename To falls back to
            // Use Default Rename, so no disabled choice stays selected.
            this.rdoRenameToDifferent.Enabled = !this.chkApplyToAll.Checked;
            this.rdoRenameToMatch.Enabled = !this.chkApplyToAll.Checked;
            if (!this.rdoRenameToDifferent.Enabled && this.rdoRenameToDifferent.Checked)
                this.rdoDefaultRenameDifferent.Checked = true;
            // Returns unless Rename To is both disabled and checked.
            if (this.rdoRenameToMatch.Enabled || !this.rdoRenameToMatch.Checked)
                return;
            this.rdoDefaultRenameMatch.Checked = true;
        }

        public bool DataMatches
        {
            get => this.dataMatches;
            set
            {
                // Layout is redone only when the value changes.
                if (this.dataMatches == value)
                    return;
                this.dataMatches = value;
                this.UpdateFormLayout();
            }
        }

        public bool ApplyToAll
        {
            get => this.chkApplyToAll.Checked;
            // The check box raises CheckedChanged only when its value changes, and that handler
            // reruns the layout, so setting the same value does nothing.
            set => this.chkApplyToAll.Checked = value;
        }

        public int ClientWidth
        {
            get => this.ClientRectangle.Width;
            // Adds the border and title overhead to the requested client width. For example, Width
            // 781 with client 765 gives overhead 16, so a value of 325 sets Width to 341.
            set => this.Width = value + (this.Width - this.ClientWidth);
        }

        public int ClientHeight
        {
            get => this.ClientRectangle.Height;
            // Works like ClientWidth: the overhead is the current Height minus the client height,
            // and it is added to the requested value.
            set => this.Height = value + (this.Height - this.ClientHeight);
        }

        /// <summary>
        /// Setting the counts does not relayout. The headings update on the next UpdateFormLayout,
        /// which also runs when the form becomes visible.
        /// </summary>
        public int NumberMatchingCollisions
        {
            get => this.numMatchCollisions;
            set => this.numMatchCollisions = value;
        }

        public int NumberDifferingCollisions
        {
            get => this.numDifCollisions;
            set => this.numDifCollisions = value;
        }

        /// <summary>
        /// Unlike DataMatches, every assignment relayouts, even one that repeats the current value.
        /// </summary>
        public string PropertyType
        {
            get => this.propertyType;
            set
            {
                this.propertyType = value;
                this.UpdateFormLayout();
            }
        }

        /// <summary>
        /// VisibleChanged fires on hiding as well as showing, and the early return skips the hide.
        /// </summary>
        private void frmHandleNameCollision_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
                return;
            this.UpdateFormLayout();
            // DialogResult is reset on every showing, so a result left from an earlier showing
            // cannot let a later close skip the cancel prompt.
            this.DialogResult = DialogResult.None;
            if (this.Owner == null)
                return;
            // Centres on the owner by hand, and only when an owner is set.
            this.Top = this.Owner.Top + (this.Owner.Height - this.Height) / 2;
            this.Left = this.Owner.Left + (this.Owner.Width - this.Width) / 2;
        }

        /// <summary>
        /// Keeps the headings, the enabled Rename To choices and the second group's visibility in
        /// step with the check box.
        /// </summary>
        private void chkApplyToAll_CheckedChanged(object sender, EventArgs e) => this.UpdateFormLayout();

        private void frmHandleNameCollision_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close that sets no result, such as the title-bar close box, cancels the whole
            // import only after the user confirms. Otherwise the close is cancelled and the dialog
            // stays open.
            if (this.DialogResult != DialogResult.None)
                return;
            // The second button, Cancel, is the default, so pressing Enter keeps the dialog open.
            // The Accept and Cancel Import buttons carry their own DialogResult values, so closing
            // with them never reaches this prompt.
            if (MessageBox.Show("This will cancel the data import.  None of the data will be saved.\n", "Cancel?", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                this.DialogResult = DialogResult.Cancel;
            else
                e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out both groups at x 320 in a 765 by 387 client area, which UpdateFormLayout later
        /// rearranges and shrinks. Apply To All, VisibleChanged and FormClosing are the only events
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdoDefaultRenameDifferent = new RadioButton();
            this.rdoRenameToDifferent = new RadioButton();
            this.rdoKeepExisting = new RadioButton();
            this.rdoReplaceExisting = new RadioButton();
            this.pnlDifferentData = new GroupBox();
            this.txtDefaultOnDifferent = new TextBox();
            this.txtRenameOfDifferent = new TextBox();
            this.pnlDataMatches = new GroupBox();
            this.txtDefaultOnMatch = new TextBox();
            this.rdoMerge = new RadioButton();
            this.txtRenameOnMatch = new TextBox();
            this.rdoDefaultRenameMatch = new RadioButton();
            this.rdoRenameToMatch = new RadioButton();
            this.button1 = new Button();
            this.button2 = new Button();
            this.chkApplyToAll = new CheckBox();
            this.pnlController = new Panel();
            this.pnlPlaceHolder = new Panel();
						this.dgvValues = new DataGridView();
						this.FieldName = new DataGridViewTextBoxColumn();
						this.CurrentValue = new DataGridViewTextBoxColumn();
						this.ImportValue = new DataGridViewTextBoxColumn();
						this.pnlDifferentData.SuspendLayout();
            this.pnlDataMatches.SuspendLayout();
            this.pnlController.SuspendLayout();
            ((ISupportInitialize)this.dgvValues).BeginInit();
            this.SuspendLayout();
            this.rdoDefaultRenameDifferent.AutoSize = true;
            this.rdoDefaultRenameDifferent.Location = new Point(6, 88);
            this.rdoDefaultRenameDifferent.Name = "rdoDefaultRenameDifferent";
            this.rdoDefaultRenameDifferent.Size = new Size(127, 17);
            this.rdoDefaultRenameDifferent.TabIndex = 0;
            this.rdoDefaultRenameDifferent.Text = "Use Default Rename:";
            this.rdoDefaultRenameDifferent.UseVisualStyleBackColor = true;
            this.rdoRenameToDifferent.AutoSize = true;
            this.rdoRenameToDifferent.Location = new Point(6, 65);
            this.rdoRenameToDifferent.Name = "rdoRenameToDifferent";
            this.rdoRenameToDifferent.Size = new Size(84, 17);
            this.rdoRenameToDifferent.TabIndex = 1;
            this.rdoRenameToDifferent.Text = "Rename To:";
            this.rdoRenameToDifferent.UseVisualStyleBackColor = true;
            this.rdoKeepExisting.AutoSize = true;
            this.rdoKeepExisting.Location = new Point(6, 19);
            this.rdoKeepExisting.Name = "rdoKeepExisting";
            this.rdoKeepExisting.Size = new Size(89, 17);
            this.rdoKeepExisting.TabIndex = 2;
            this.rdoKeepExisting.Text = "Keep Existing";
            this.rdoKeepExisting.UseVisualStyleBackColor = true;
            this.rdoReplaceExisting.AutoSize = true;
            this.rdoReplaceExisting.Location = new Point(6, 42);
            this.rdoReplaceExisting.Name = "rdoReplaceExisting";
            this.rdoReplaceExisting.Size = new Size(65, 17);
            this.rdoReplaceExisting.TabIndex = 3;
            this.rdoReplaceExisting.Text = "Replace";
            this.rdoReplaceExisting.UseVisualStyleBackColor = true;
            this.pnlDifferentData.Controls.Add((Control)this.txtDefaultOnDifferent);
            this.pnlDifferentData.Controls.Add((Control)this.txtRenameOfDifferent);
            this.pnlDifferentData.Controls.Add((Control)this.rdoKeepExisting);
            this.pnlDifferentData.Controls.Add((Control)this.rdoReplaceExisting);
            this.pnlDifferentData.Controls.Add((Control)this.rdoDefaultRenameDifferent);
            this.pnlDifferentData.Controls.Add((Control)this.rdoRenameToDifferent);
            this.pnlDifferentData.Location = new Point(320, 112);
            this.pnlDifferentData.Name = "pnlDifferentData";
            this.pnlDifferentData.Size = new Size(305, 116);
            this.pnlDifferentData.TabIndex = 4;
            this.pnlDifferentData.TabStop = false;
            this.pnlDifferentData.Text = "Different Data";
            this.txtDefaultOnDifferent.Location = new Point(140, 87);
            this.txtDefaultOnDifferent.MaxLength = 50;
            this.txtDefaultOnDifferent.Name = "txtDefaultOnDifferent";
            this.txtDefaultOnDifferent.ReadOnly = true;
            this.txtDefaultOnDifferent.Size = new Size(159, 20);
            this.txtDefaultOnDifferent.TabIndex = 6;
            this.txtRenameOfDifferent.Location = new Point(140, 64);
            this.txtRenameOfDifferent.MaxLength = 50;
            this.txtRenameOfDifferent.Name = "txtRenameOfDifferent";
            this.txtRenameOfDifferent.Size = new Size(159, 20);
            this.txtRenameOfDifferent.TabIndex = 5;
            this.pnlDataMatches.Controls.Add((Control)this.txtDefaultOnMatch);
            this.pnlDataMatches.Controls.Add((Control)this.rdoMerge);
            this.pnlDataMatches.Controls.Add((Control)this.txtRenameOnMatch);
            this.pnlDataMatches.Controls.Add((Control)this.rdoDefaultRenameMatch);
            this.pnlDataMatches.Controls.Add((Control)this.rdoRenameToMatch);
            this.pnlDataMatches.Location = new Point(320, 10);
            this.pnlDataMatches.Name = "pnlDataMatches";
            this.pnlDataMatches.Size = new Size(305, 96);
            this.pnlDataMatches.TabIndex = 5;
            this.pnlDataMatches.TabStop = false;
            this.pnlDataMatches.Text = "Data Matches";
            this.txtDefaultOnMatch.Location = new Point(140, 67);
            this.txtDefaultOnMatch.MaxLength = 50;
            this.txtDefaultOnMatch.Name = "txtDefaultOnMatch";
            this.txtDefaultOnMatch.ReadOnly = true;
            this.txtDefaultOnMatch.Size = new Size(159, 20);
            this.txtDefaultOnMatch.TabIndex = 5;
            this.rdoMerge.AutoSize = true;
            this.rdoMerge.Location = new Point(6, 19);
            this.rdoMerge.Name = "rdoMerge";
            this.rdoMerge.Size = new Size(55, 17);
            this.rdoMerge.TabIndex = 2;
            this.rdoMerge.Text = "Merge";
            this.rdoMerge.UseVisualStyleBackColor = true;
            this.txtRenameOnMatch.Location = new Point(140, 41);
            this.txtRenameOnMatch.MaxLength = 50;
            this.txtRenameOnMatch.Name = "txtRenameOnMatch";
            this.txtRenameOnMatch.Size = new Size(159, 20);
            this.txtRenameOnMatch.TabIndex = 4;
            this.rdoDefaultRenameMatch.AutoSize = true;
            this.rdoDefaultRenameMatch.Location = new Point(6, 68);
            this.rdoDefaultRenameMatch.Name = "rdoDefaultRenameMatch";
            this.rdoDefaultRenameMatch.Size = new Size(127, 17);
            this.rdoDefaultRenameMatch.TabIndex = 0;
            this.rdoDefaultRenameMatch.Text = "Use Default Rename:";
            this.rdoDefaultRenameMatch.UseVisualStyleBackColor = true;
            this.rdoRenameToMatch.AutoSize = true;
            this.rdoRenameToMatch.Location = new Point(6, 42);
            this.rdoRenameToMatch.Name = "rdoRenameToMatch";
            this.rdoRenameToMatch.Size = new Size(84, 17);
            this.rdoRenameToMatch.TabIndex = 1;
            this.rdoRenameToMatch.Text = "Rename To:";
            this.rdoRenameToMatch.UseVisualStyleBackColor = true;
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(3, 26);
            this.button1.Name = "button1";
            this.button1.Size = new Size(90, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "Accept";
            this.button1.UseVisualStyleBackColor = true;
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(99, 26);
            this.button2.Name = "button2";
            this.button2.Size = new Size(90, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Cancel Import";
            this.button2.UseVisualStyleBackColor = true;
            this.chkApplyToAll.AutoSize = true;
            this.chkApplyToAll.Location = new Point(3, 3);
            this.chkApplyToAll.Name = "chkApplyToAll";
            this.chkApplyToAll.Size = new Size(159, 17);
            this.chkApplyToAll.TabIndex = 8;
            this.chkApplyToAll.Text = "Apply To All Name Collisions";
            this.chkApplyToAll.UseVisualStyleBackColor = true;
            this.chkApplyToAll.CheckedChanged += new EventHandler(this.chkApplyToAll_CheckedChanged);
            this.pnlController.Controls.Add((Control)this.chkApplyToAll);
            this.pnlController.Controls.Add((Control)this.button2);
            this.pnlController.Controls.Add((Control)this.button1);
            this.pnlController.Location = new Point(10, 263);
            this.pnlController.Name = "pnlController";
            this.pnlController.Size = new Size(305, 59);
            this.pnlController.TabIndex = 7;
            this.pnlPlaceHolder.Location = new Point(10, 125);
            this.pnlPlaceHolder.Name = "pnlPlaceHolder";
            this.pnlPlaceHolder.Size = new Size(305, 132);
            this.pnlPlaceHolder.TabIndex = 7;
            this.dgvValues.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvValues.Columns.AddRange((DataGridViewColumn)this.FieldName, (DataGridViewColumn)this.CurrentValue, (DataGridViewColumn)this.ImportValue);
            this.dgvValues.Location = new Point(10, 10);
            this.dgvValues.Margin = new Padding(3, 3, 10, 3);
            this.dgvValues.Name = "dgvValues";
            this.dgvValues.RowHeadersWidth = 13;
            this.dgvValues.Size = new Size(305, 109);
            this.dgvValues.TabIndex = 8;
            this.FieldName.HeaderText = "Field Name";
            this.FieldName.Name = "FieldName";
            this.FieldName.ReadOnly = true;
            this.FieldName.Width = 150;
            this.CurrentValue.HeaderText = "Current Value";
            this.CurrentValue.Name = "CurrentValue";
            this.CurrentValue.ReadOnly = true;
            this.CurrentValue.Width = 70;
            this.ImportValue.HeaderText = "Import Value";
            this.ImportValue.Name = "ImportValue";
            this.ImportValue.ReadOnly = true;
            this.ImportValue.Width = 70;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(765, 387);
            this.Controls.Add((Control)this.dgvValues);
            this.Controls.Add((Control)this.pnlController);
            this.Controls.Add((Control)this.pnlDataMatches);
            this.Controls.Add((Control)this.pnlDifferentData);
            this.Controls.Add((Control)this.pnlPlaceHolder);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(frmHandleNameCollision);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Name Already Exists";
            this.VisibleChanged += new EventHandler(this.frmHandleNameCollision_VisibleChanged);
            this.FormClosing += new FormClosingEventHandler(this.frmHandleNameCollision_FormClosing);
            this.pnlDifferentData.ResumeLayout(false);
            this.pnlDifferentData.PerformLayout();
            this.pnlDataMatches.ResumeLayout(false);
            this.pnlDataMatches.PerformLayout();
            this.pnlController.ResumeLayout(false);
            this.pnlController.PerformLayout();
						((ISupportInitialize)this.dgvValues).EndInit();
            this.ResumeLayout(false);
        }
    }
}
