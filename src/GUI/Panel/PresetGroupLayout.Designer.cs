namespace PritaVan.GUI.Panel
{
    public class PresetGroupLayout : System.Windows.Forms.TableLayoutPanel
    {
        public PresetGroupLayout()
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
            // panelPresetGroupsList
            // 
            this.AutoScroll = true;
            this.ColumnCount = 1;
            this.Margin = new System.Windows.Forms.Padding(10);
            this.ResumeLayout(false);
        }
    }
}
