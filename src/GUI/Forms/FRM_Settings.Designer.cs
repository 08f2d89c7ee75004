namespace PritaVan.GUI.Forms
{
    partial class FRM_Settings
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDetails = new System.Windows.Forms.Label();
            this.progressBarFirmware = new System.Windows.Forms.ProgressBar();
            this.btnUpdateFirmware = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(62, 80, 126);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(420, 35);
            this.lblTitle.Text = "UDI Settings";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDetails
            // 
            this.lblDetails.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lblDetails.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblDetails.Location = new System.Drawing.Point(12, 45);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(396, 85);
            // 
            // progressBarFirmware
            // 
            this.progressBarFirmware.Location = new System.Drawing.Point(12, 135);
            this.progressBarFirmware.Name = "progressBarFirmware";
            this.progressBarFirmware.Size = new System.Drawing.Size(396, 20);
            // 
            // btnUpdateFirmware
            // 
            this.btnUpdateFirmware.Location = new System.Drawing.Point(176, 165);
            this.btnUpdateFirmware.Name = "btnUpdateFirmware";
            this.btnUpdateFirmware.Size = new System.Drawing.Size(138, 30);
            this.btnUpdateFirmware.Text = "Update firmware";
            this.btnUpdateFirmware.Click += new System.EventHandler(this.btnUpdateFirmware_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(320, 165);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 30);
            this.btnClose.Text = "Close";
            // 
            // FRM_Settings
            // 
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(420, 205);
            this.Controls.Add(this.lblDetails);
            this.Controls.Add(this.progressBarFirmware);
            this.Controls.Add(this.btnUpdateFirmware);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FRM_Settings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDetails;
        private System.Windows.Forms.ProgressBar progressBarFirmware;
        private System.Windows.Forms.Button btnUpdateFirmware;
        private System.Windows.Forms.Button btnClose;
    }
}
