namespace PritaVan
{
    partial class UC_PresetManagment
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
            this.btnHome = new System.Windows.Forms.Button();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNewGroup = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnGotoUpdateUdi = new System.Windows.Forms.Button();
            this.presetGroupLayout = new PritaVan.GUI.Panel.PresetGroupLayout();
            this.panelHeader.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(62, 80, 126);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Controls.Add(this.btnHome);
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
            // btnHome
            // 
            this.btnHome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHome.ForeColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.btnHome.Location = new System.Drawing.Point(674, 17);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(80, 30);
            this.btnHome.Text = "Home";
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnNewGroup);
            this.panelButtons.Controls.Add(this.btnDelete);
            this.panelButtons.Controls.Add(this.btnGotoUpdateUdi);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Padding = new System.Windows.Forms.Padding(10, 5, 0, 0);
            this.panelButtons.Size = new System.Drawing.Size(764, 45);
            // 
            // btnNewGroup
            // 
            this.btnNewGroup.Name = "btnNewGroup";
            this.btnNewGroup.Size = new System.Drawing.Size(140, 30);
            this.btnNewGroup.Text = "New group";
            this.btnNewGroup.Click += new System.EventHandler(this.btnNewGroup_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(140, 30);
            this.btnDelete.Text = "Delete checked";
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnGotoUpdateUdi
            // 
            this.btnGotoUpdateUdi.Name = "btnGotoUpdateUdi";
            this.btnGotoUpdateUdi.Size = new System.Drawing.Size(140, 30);
            this.btnGotoUpdateUdi.Text = "Update UDI";
            this.btnGotoUpdateUdi.Click += new System.EventHandler(this.btnGotoUpdateUdi_Click);
            // 
            // presetGroupLayout
            // 
            this.presetGroupLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.presetGroupLayout.Name = "presetGroupLayout";
            // 
            // UC_PresetManagment
            // 
            this.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.Controls.Add(this.presetGroupLayout);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelHeader);
            this.Name = "UC_PresetManagment";
            this.Size = new System.Drawing.Size(764, 561);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnHome;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private System.Windows.Forms.Button btnNewGroup;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnGotoUpdateUdi;
        private PritaVan.GUI.Panel.PresetGroupLayout presetGroupLayout;
    }
}
