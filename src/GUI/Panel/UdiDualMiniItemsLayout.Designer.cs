namespace PritaVan.GUI.Panel
{
    public class UdiDualMiniItemsLayout : System.Windows.Forms.TableLayoutPanel
    {
        public UdiDualMiniItemsLayout()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Установка данных панели.
        /// </summary> 
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // panelUserList
            // 
            this.AutoScroll = true;
            this.HorizontalScroll.Enabled = false;
            this.HorizontalScroll.Visible = false;
            this.ColumnCount = 1;
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ResumeLayout(false);
        }
    }
}
