/*
 * Lets the user pick, for each load curve, whether its marker is shown and where it sits, and
 * writes those choices back into the algorithm objects passed in. The constructor builds two
 * lookup tables between ContentAlignment values and positions in the Location column, pads the
 * grid to four rows, and fills it from the HFAD or TFAD model, depending on
 * CToolControl.ActiveTool. Each model object takes two rows: uplift at row 2i and compression at
 * row 2i+1. Accept copies the grid back into the same objects through the matching Save method;
 * Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
namespace TORDERIO {
    public partial class FrmPlots_Markers : Form {
        /// <summary>
        /// Holds the reference passed to the constructor, so Save edits the caller's objects in
        /// place and the Algorithms getter returns those same objects.
        /// </summary>
        private CAlgorithms m_Algorithms;
        public CAlgorithms Algorithms {
            get { return m_Algorithms; }
        }

        /// <summary>
        /// Chooses whether the Shear or the Moment marker properties are read and written; any
        /// other value leaves the Visible and Location cells empty and unsaved.
        /// </summary>
        private CHFADAlgorithms.ForceType m_ForceType;

        //保存第二列 ComboBox 的内容对齐ID
        private List<int> ContentAligmentID;
        //用于设置控件选中的值
        private Dictionary<int, int> IDContentAligment;
        public FrmPlots_Markers(CAlgorithms Algorithms, CHFADAlgorithms.ForceType ForceType) {
            InitializeComponent();
            this.ContentAligmentID = new List<int>();
            // Index in this list equals the item index in the Location column, so a chosen item
            // maps straight to an alignment. For example, index 0 gives 0x100, which is
            // ContentAlignment.BottomLeft and matches the first item "BottomLeft".
            this.ContentAligmentID.Add(0x00000100);
            this.ContentAligmentID.Add(0x00000010);
            this.ContentAligmentID.Add(0x00000001);
            this.ContentAligmentID.Add(0x00000200);
            this.ContentAligmentID.Add(0x00000020);
            this.ContentAligmentID.Add(0x00000002);
            this.ContentAligmentID.Add(0x00000400);
            this.ContentAligmentID.Add(0x00000040);
            this.ContentAligmentID.Add(0x00000004);

            // Inverse of ContentAligmentID, mapping an alignment value to its item index. A stored
            // location that is not one of these nine single values makes the lookup throw
            // KeyNotFoundException.
            this.IDContentAligment = new Dictionary<int, int>();
            this.IDContentAligment.Add(0x00000100, 0);
            this.IDContentAligment.Add(0x00000010, 1);
            this.IDContentAligment.Add(0x00000001, 2);
            this.IDContentAligment.Add(0x00000200, 3);
            this.IDContentAligment.Add(0x00000020, 4);
            this.IDContentAligment.Add(0x00000002, 5);
            this.IDContentAligment.Add(0x00000400, 6);
            this.IDContentAligment.Add(0x00000040, 7);
            this.IDContentAligment.Add(0x00000004, 8);


            this.m_Algorithms = Algorithms;
            this.m_ForceType = ForceType;

            // Four rows give two model objects two rows each. AllowUserToAddRows is off, so the
            // grid starts empty and Rows.Add(4) creates all four.
            if (this.dataGridView_Data.Rows.Count < 4) {
                this.dataGridView_Data.Rows.Add(4 - this.dataGridView_Data.Rows.Count);
            }
            // Any tool other than HFAD or TFAD loads nothing and leaves the four rows blank.
            switch (CToolControl.ActiveTool) {
                case CToolControl.ToolName.HFAD: {
                        this.LoadDataHFAD();
                    }
                    break;
                case CToolControl.ToolName.TFAD: {
                        this.LoadDataTFAD();
                    }
                    break;
            }
        }
        /// <summary>
        /// The form is hidden and its result set before saving, but the save still runs inside this
        /// handler, so the model objects are updated by the time the handler returns.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e) {
            this.Hide();
            this.DialogResult = DialogResult.OK;
            switch (CToolControl.ActiveTool) {
                case CToolControl.ToolName.HFAD: {
                        this.SaveDataHFAD();
                    }
                    break;
                case CToolControl.ToolName.TFAD: {
                        this.SaveDataTFAD();
                    }
                    break;
            }
        }

        /// <summary>
        /// Only hides the form, so any edits made in the grid are dropped and the model objects
        /// keep their earlier values.
        /// </summary>
        private void cmCancel_Click(object sender, EventArgs e) {
            this.Hide();
            this.DialogResult = DialogResult.Cancel;
        }


        /// <summary>
        /// Fills the grid from each CHFADAlgorithms in the multi-algorithm collection. m_Algorithms
        /// must be a CMultiAlgorithms&lt;CHFADAlgorithms&gt;, because the `as` cast gives null for
        /// any other type.
        /// </summary>
        private void LoadDataHFAD() {
            int i = 0;
            CMultiAlgorithms<CHFADAlgorithms> multiAlgorithms = this.m_Algorithms as CMultiAlgorithms<CHFADAlgorithms>;
            CHFADAlgorithms.ForceType ForceType = this.m_ForceType;
            DataGridViewComboBoxColumn ComboCol1 = (DataGridViewComboBoxColumn)this.dataGridView_Data.Columns[1];
            DataGridViewComboBoxColumn ComboCol2 = (DataGridViewComboBoxColumn)this.dataGridView_Data.Columns[2];
            foreach (var item in multiAlgorithms) {
                // Item i uses rows 2i and 2i+1, so item 1 fills rows 2 and 3, the last two of the
                // four.
                this.dataGridView_Data[0, i * 2].Value = item.UpliftLoadName;
                this.dataGridView_Data[0, (i * 2) + 1].Value = item.CompressionLoadName;
                switch (ForceType) {
                    case CHFADAlgorithms.ForceType.Shear: {
                            // Convert.ToInt32 turns false into 0 and true into 1, which picks
                            // "Hidden" or "Visible" in that order from the Visible column.
                            this.dataGridView_Data[1, i * 2].Value = ComboCol1.Items[Convert.ToInt32(item.UpliftShearMarkerVisible)];
                            this.dataGridView_Data[1, (i * 2) + 1].Value = ComboCol1.Items[Convert.ToInt32(item.CompressionShearMarkerVisible)];
                            // The stored alignment is cast to int and looked up in
                            // IDContentAligment to get the item index. For example,
                            // ContentAlignment.MiddleCenter (0x20) gives index 4, which is
                            // "MiddleCenter".
                            this.dataGridView_Data[2, i * 2].Value = ComboCol2.Items[this.IDContentAligment[(int)item.UpliftShearMarkerlocation]];
                            this.dataGridView_Data[2, (i * 2) + 1].Value = ComboCol2.Items[this.IDContentAligment[(int)item.CompressionShearMarkerlocation]];
                        }
                        break;
                    case CHFADAlgorithms.ForceType.Moment: {
                            this.dataGridView_Data[1, i * 2].Value = ComboCol1.Items[Convert.ToInt32(item.UpliftMomentMarkerVisible)];
                            this.dataGridView_Data[1, (i * 2) + 1].Value = ComboCol1.Items[Convert.ToInt32(item.CompressionMomentMarkerVisible)];
                            this.dataGridView_Data[2, i * 2].Value = ComboCol2.Items[this.IDContentAligment[(int)item.UpliftMomentMarkerlocation]];
                            this.dataGridView_Data[2, (i * 2) + 1].Value = ComboCol2.Items[this.IDContentAligment[(int)item.CompressionMomentMarkerlocation]];
                        }
                        break;
                }
                i++;
            }

        }

        /// <summary>
        /// Does the same as LoadDataHFAD, but for the two fixed sub-models of a CTFADAlgorithms.
        /// m_Algorithms must be that type.
        /// </summary>
        private void LoadDataTFAD() {
            int i = 0;
            CTFADAlgorithms tfadAlgo = this.m_Algorithms as CTFADAlgorithms;
            // Axial is added first, so it fills rows 0 and 1, and Shear fills rows 2 and 3.
            // SaveDataTFAD relies on this same order.
            List<CHFADAlgorithms> hfadAlgo = new List<CHFADAlgorithms>();
            hfadAlgo.Add(tfadAlgo.Axial);
            hfadAlgo.Add(tfadAlgo.Shear);

            CHFADAlgorithms.ForceType algoType = this.m_ForceType;
            DataGridViewComboBoxColumn ComboCol1 = (DataGridViewComboBoxColumn)this.dataGridView_Data.Columns[1];
            DataGridViewComboBoxColumn ComboCol2 = (DataGridViewComboBoxColumn)this.dataGridView_Data.Columns[2];

            foreach (var item in hfadAlgo) {
                this.dataGridView_Data[0, i * 2].Value = item.UpliftLoadName;
                this.dataGridView_Data[0, (i * 2) + 1].Value = item.CompressionLoadName;
                switch (algoType) {
                    case CHFADAlgorithms.ForceType.Shear: {
                            this.dataGridView_Data[1, i * 2].Value = ComboCol1.Items[Convert.ToInt32(item.UpliftShearMarkerVisible)];
                            this.dataGridView_Data[1, (i * 2) + 1].Value = ComboCol1.Items[Convert.ToInt32(item.CompressionShearMarkerVisible)];
                            this.dataGridView_Data[2, i * 2].Value = ComboCol2.Items[this.IDContentAligment[(int)item.UpliftShearMarkerlocation]];
                            this.dataGridView_Data[2, (i * 2) + 1].Value = ComboCol2.Items[this.IDContentAligment[(int)item.CompressionShearMarkerlocation]];
                        }
                        break;
                    case CHFADAlgorithms.ForceType.Moment: {
                            this.dataGridView_Data[1, i * 2].Value = ComboCol1.Items[Convert.ToInt32(item.UpliftMomentMarkerVisible)];
                            this.dataGridView_Data[1, (i * 2) + 1].Value = ComboCol1.Items[Convert.ToInt32(item.CompressionMomentMarkerVisible)];
                            this.dataGridView_Data[2, i * 2].Value = ComboCol2.Items[this.IDContentAligment[(int)item.UpliftMomentMarkerlocation]];
                            this.dataGridView_Data[2, (i * 2) + 1].Value = ComboCol2.Items[this.IDContentAligment[(int)item.CompressionMomentMarkerlocation]];
                        }
                        break;
                }
                i++;
            }
        }


        /// <summary>
        /// Reverses LoadDataHFAD, walking the collection in the same order so that item i reads
        /// back rows 2i and 2i+1.
        /// </summary>
        private void SaveDataHFAD() {
            CMultiAlgorithms<CHFADAlgorithms> multiAlgo = this.m_Algorithms as CMultiAlgorithms<CHFADAlgorithms>;
            CHFADAlgorithms.ForceType algoType = this.m_ForceType;
            int i = 0;
            DataGridViewComboBoxColumn ComboCol1 = (DataGridViewComboBoxColumn)this.dataGridView_Data.Columns[1];
            DataGridViewComboBoxColumn ComboCol2 = (DataGridViewComboBoxColumn)this.dataGridView_Data.Columns[2];

            foreach (var item in multiAlgo) {

                switch (algoType) {
                    case CHFADAlgorithms.ForceType.Shear: {
                            // IndexOf gives 0 for "Hidden" and 1 for "Visible", and
                            // Convert.ToBoolean turns these into false and true.
                            item.UpliftShearMarkerVisible = Convert.ToBoolean(ComboCol1.Items.IndexOf(this.dataGridView_Data[1, i * 2].Value));
                            item.CompressionShearMarkerVisible = Convert.ToBoolean(ComboCol1.Items.IndexOf(this.dataGridView_Data[1, (i * 2) + 1].Value));
                            // Each cell must hold one of the Location items. The item's index
                            // selects the alignment from ContentAligmentID; for example,
                            // "TopRight" at index 8 gives 0x4, which is ContentAlignment.TopRight.
                            item.UpliftShearMarkerlocation = (ContentAlignment)this.ContentAligmentID[ComboCol2.Items.IndexOf(this.dataGridView_Data[2, i * 2].Value)];
                            item.CompressionShearMarkerlocation = (ContentAlignment)this.ContentAligmentID[ComboCol2.Items.IndexOf(this.dataGridView_Data[2, (i * 2) + 1].Value)];
                        }
                        break;
                    case CHFADAlgorithms.ForceType.Moment: {
                            item.UpliftMomentMarkerVisible = Convert.ToBoolean(ComboCol1.Items.IndexOf(this.dataGridView_Data[1, i * 2].Value));
                            item.CompressionMomentMarkerVisible = Convert.ToBoolean(ComboCol1.Items.IndexOf(this.dataGridView_Data[1, (i * 2) + 1].Value));
                            item.UpliftMomentMarkerlocation = (ContentAlignment)this.ContentAligmentID[ComboCol2.Items.IndexOf(this.dataGridView_Data[2, i * 2].Value)];
                            item.CompressionMomentMarkerlocation = (ContentAlignment)this.ContentAligmentID[ComboCol2.Items.IndexOf(this.dataGridView_Data[2, (i * 2) + 1].Value)];
                        }
                        break;
                }
                i++;
            }
        }

        /// <summary>
        /// Reverses LoadDataTFAD, writing rows 0 and 1 into Axial and rows 2 and 3 into Shear.
        /// </summary>
        private void SaveDataTFAD() {
            CTFADAlgorithms tfadAlgo = this.m_Algorithms as CTFADAlgorithms;
            List<CHFADAlgorithms> hfadAlgo = new List<CHFADAlgorithms>();
            hfadAlgo.Add(tfadAlgo.Axial);
            hfadAlgo.Add(tfadAlgo.Shear);

            CHFADAlgorithms.ForceType algoType = this.m_ForceType;
            int i = 0;
            DataGridViewComboBoxColumn ComboCol1 = (DataGridViewComboBoxColumn)this.dataGridView_Data.Columns[1];
            DataGridViewComboBoxColumn ComboCol2 = (DataGridViewComboBoxColumn)this.dataGridView_Data.Columns[2];

            // Because the list holds the same objects that Axial and Shear return, setting their
            // properties here updates the TFAD model the caller passed in.
            foreach (var item in hfadAlgo) {
                switch (algoType) {
                    case CHFADAlgorithms.ForceType.Shear: {
                            item.UpliftShearMarkerVisible = Convert.ToBoolean(ComboCol1.Items.IndexOf(this.dataGridView_Data[1, i * 2].Value));
                            item.CompressionShearMarkerVisible = Convert.ToBoolean(ComboCol1.Items.IndexOf(this.dataGridView_Data[1, (i * 2) + 1].Value));
                            item.UpliftShearMarkerlocation = (ContentAlignment)this.ContentAligmentID[ComboCol2.Items.IndexOf(this.dataGridView_Data[2, i * 2].Value)];
                            item.CompressionShearMarkerlocation = (ContentAlignment)this.ContentAligmentID[ComboCol2.Items.IndexOf(this.dataGridView_Data[2, (i * 2) + 1].Value)];
                        }
                        break;
                    case CHFADAlgorithms.ForceType.Moment: {
                            item.UpliftMomentMarkerVisible = Convert.ToBoolean(ComboCol1.Items.IndexOf(this.dataGridView_Data[1, i * 2].Value));
                            item.CompressionMomentMarkerVisible = Convert.ToBoolean(ComboCol1.Items.IndexOf(this.dataGridView_Data[1, (i * 2) + 1].Value));
                            item.UpliftMomentMarkerlocation = (ContentAlignment)this.ContentAligmentID[ComboCol2.Items.IndexOf(this.dataGridView_Data[2, i * 2].Value)];
                            item.CompressionMomentMarkerlocation = (ContentAlignment)this.ContentAligmentID[ComboCol2.Items.IndexOf(this.dataGridView_Data[2, (i * 2) + 1].Value)];
                        }
                        break;
                }
                i++;
            }

        }
    }
}
