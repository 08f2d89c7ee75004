/*
 * A plain row showing "number. text"; for example, 3 and "Left" give "3. Left". No handler is
 * attached, so it does not react to input.
 */
using System.Windows.Forms;

namespace PritaVan.GUI.PanelField
{
    /// <summary>
    /// One numbered, read-only item of a list.
    /// </summary>
    public class MiniPresetItemPanelField : System.Windows.Forms.Panel
    {
        private Label lblItem;

        public MiniPresetItemPanelField(string text, int number)
        {
            InitializeComponent();
            lblItem.Text = number + ". " + text;
        }

        private void InitializeComponent()
        {
            this.lblItem = new Label();
            this.SuspendLayout();

            this.lblItem.AutoSize = true;
            this.lblItem.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lblItem.ForeColor = Common.Colors.C5_RegularText;
            this.lblItem.Location = new System.Drawing.Point(5, 5);

            this.BackColor = Common.Colors.C3_ListItemBG;
            this.Controls.Add(this.lblItem);
            this.Size = new System.Drawing.Size(320, 28);
            this.ResumeLayout(false);
        }
    }
}
