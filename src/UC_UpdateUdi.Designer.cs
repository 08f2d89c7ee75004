namespace PritaVan
{
    partial class UC_UpdateUdi
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnHome = new System.Windows.Forms.Button();
            this.lblConnected = new System.Windows.Forms.Label();
            this.NetTableSelect_btn = new System.Windows.Forms.Button();
            this._presetDualMiniLayout = new PritaVan.GUI.Panel.UdiDualMiniItemsLayout();
            this.panelTop.SuspendLayout();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.panelHeader);
            this.panelTop.Controls.Add(this.lblConnected);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(764, 132);
            this.panelTop.TabIndex = 4;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(62, 80, 126);
            this.panelHeader.Controls.Add(this.pictureBox2);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Controls.Add(this.btnSettings);
            this.panelHeader.Controls.Add(this.btnHome);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(764, 65);
            this.panelHeader.TabIndex = 6;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::PritaVan.Properties.Resources.Logo28;
            this.pictureBox2.Location = new System.Drawing.Point(0, 1);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(137, 61);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.lblTitle.Location = new System.Drawing.Point(143, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(172, 24);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "SERIAL NUMBER";
            // 
            // btnSettings
            // 
            this.btnSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.Font = new System.Drawing.Font("Arial", 10.5F);
            this.btnSettings.ForeColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.btnSettings.Location = new System.Drawing.Point(321, 22);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(93, 24);
            this.btnSettings.TabIndex = 5;
            this.btnSettings.Text = "UDI Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnHome
            // 
            this.btnHome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHome.FlatAppearance.BorderSize = 0;
            this.btnHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHome.Image = global::PritaVan.Properties.Resources.pridevio_home_icon;
            this.btnHome.Location = new System.Drawing.Point(707, 3);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(54, 50);
            this.btnHome.TabIndex = 0;
            this.btnHome.UseVisualStyleBackColor = true;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // lblConnected
            // 
            this.lblConnected.AutoSize = true;
            this.lblConnected.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lblConnected.ForeColor = System.Drawing.Color.FromArgb(1, 143, 217);
            this.lblConnected.Location = new System.Drawing.Point(6, 68);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(77, 16);
            this.lblConnected.TabIndex = 3;
            this.lblConnected.Text = "Connected";
            // 
            // NetTableSelect_btn
            // 
            this.NetTableSelect_btn.BackgroundImage = global::PritaVan.Properties.Resources.pridevio_blue_btn_no_text;
            this.NetTableSelect_btn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NetTableSelect_btn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.NetTableSelect_btn.FlatAppearance.BorderSize = 0;
            this.NetTableSelect_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NetTableSelect_btn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NetTableSelect_btn.ForeColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.NetTableSelect_btn.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.NetTableSelect_btn.Location = new System.Drawing.Point(275, 84);
            this.NetTableSelect_btn.Name = "NetTableSelect_btn";
            this.NetTableSelect_btn.Size = new System.Drawing.Size(159, 35);
            this.NetTableSelect_btn.TabIndex = 9;
            this.NetTableSelect_btn.Text = "Net 1 Tables";
            this.NetTableSelect_btn.UseVisualStyleBackColor = true;
            this.NetTableSelect_btn.Click += new System.EventHandler(this.NetTableSelect_btn_Click);
            // 
            // _presetDualMiniLayout
            // 
            this._presetDualMiniLayout.AutoScroll = true;
            this._presetDualMiniLayout.ColumnCount = 2;
            this._presetDualMiniLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._presetDualMiniLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._presetDualMiniLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._presetDualMiniLayout.Location = new System.Drawing.Point(0, 132);
            this._presetDualMiniLayout.Margin = new System.Windows.Forms.Padding(10);
            this._presetDualMiniLayout.Name = "_presetDualMiniLayout";
            this._presetDualMiniLayout.Padding = new System.Windows.Forms.Padding(10);
            this._presetDualMiniLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._presetDualMiniLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._presetDualMiniLayout.Size = new System.Drawing.Size(764, 429);
            this._presetDualMiniLayout.TabIndex = 0;
            // 
            // UC_UpdateUdi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::PritaVan.Properties.Resources.BG;
            this.Controls.Add(this.NetTableSelect_btn);
            this.Controls.Add(this._presetDualMiniLayout);
            this.Controls.Add(this.panelTop);
            this.Name = "UC_UpdateUdi";
            this.Size = new System.Drawing.Size(764, 561);
            this.Load += new System.EventHandler(this.UC_UpdateUdi_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnHome;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Button NetTableSelect_btn;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
