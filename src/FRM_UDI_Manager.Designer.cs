namespace PritaVan
{
    partial class FRM_UDI_Manager
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.backgroundWorkerConnectionCheck = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // backgroundWorkerConnectionCheck
            // 
            this.backgroundWorkerConnectionCheck.WorkerReportsProgress = true;
            this.backgroundWorkerConnectionCheck.WorkerSupportsCancellation = true;
            this.backgroundWorkerConnectionCheck.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerConnectionCheck_DoWork);
            this.backgroundWorkerConnectionCheck.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerConnectionCheck_ProgressChanged);
            this.backgroundWorkerConnectionCheck.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerConnectionCheck_RunWorkerCompleted);
            // 
            // FRM_UDI_Manager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.ClientSize = new System.Drawing.Size(764, 561);
            this.Icon = global::PritaVan.Properties.Resources.pridevio_logo_large1;
            this.Name = "FRM_UDI_Manager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UDI Manager";
            this.Load += new System.EventHandler(this.FRM_UDI_Manager_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.BackgroundWorker backgroundWorkerConnectionCheck;
    }
}
