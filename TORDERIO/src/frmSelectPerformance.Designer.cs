namespace TORDERIO{
    partial class frmSelectPerformance{
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmSelectPerformance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.ClientSize = new System.Drawing.Size(384, 339);
            this.Name = "frmSelectPerformance";
            this.Text = "Select Performance Criteria";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
