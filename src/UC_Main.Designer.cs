namespace PritaVan
{
    partial class UC_Main
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHeader = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnUsers = new System.Windows.Forms.Button();
            this.btnMessages = new System.Windows.Forms.Button();
            this.btnUpdateUdi = new System.Windows.Forms.Button();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(62, 80, 126);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(764, 65);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.lblTitle.Location = new System.Drawing.Point(20, 20);
            this.lblTitle.Name = "lblTitle";
            // 
            // btnUsers
            // 
            this.btnUsers.Font = new System.Drawing.Font("Arial", 12F);
            this.btnUsers.Location = new System.Drawing.Point(102, 230);
            this.btnUsers.Name = "btnUsers";
            this.btnUsers.Size = new System.Drawing.Size(170, 60);
            this.btnUsers.Text = "Users";
            this.btnUsers.Click += new System.EventHandler(this.btnUsers_Click);
            // 
            // btnMessages
            // 
            this.btnMessages.Font = new System.Drawing.Font("Arial", 12F);
            this.btnMessages.Location = new System.Drawing.Point(297, 230);
            this.btnMessages.Name = "btnMessages";
            this.btnMessages.Size = new System.Drawing.Size(170, 60);
            this.btnMessages.Text = "Messages";
            this.btnMessages.Click += new System.EventHandler(this.btnMessages_Click);
            // 
            // btnUpdateUdi
            // 
            this.btnUpdateUdi.Font = new System.Drawing.Font("Arial", 12F);
            this.btnUpdateUdi.Location = new System.Drawing.Point(492, 230);
            this.btnUpdateUdi.Name = "btnUpdateUdi";
            this.btnUpdateUdi.Size = new System.Drawing.Size(170, 60);
            this.btnUpdateUdi.Text = "Update UDI";
            this.btnUpdateUdi.Click += new System.EventHandler(this.btnUpdateUdi_Click);
            // 
            // UC_Main
            // 
            this.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.Controls.Add(this.btnUsers);
            this.Controls.Add(this.btnMessages);
            this.Controls.Add(this.btnUpdateUdi);
            this.Controls.Add(this.panelHeader);
            this.Name = "UC_Main";
            this.Size = new System.Drawing.Size(764, 561);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnUsers;
        private System.Windows.Forms.Button btnMessages;
        private System.Windows.Forms.Button btnUpdateUdi;
    }
}
