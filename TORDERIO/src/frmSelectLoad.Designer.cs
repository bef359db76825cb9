namespace TORDERIO{
    partial class frmSelectLoad{
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmSelectLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.ClientSize = new System.Drawing.Size(384, 339);
            this.Name = "frmSelectLoad";
            this.Text = "Select Applied Loads";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
