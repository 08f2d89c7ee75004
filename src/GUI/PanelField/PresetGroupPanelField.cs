/*
 * A clickable row for one group. A click on the panel or either label sends the group to the
 * Mediator's PresetGroupItemClicked. Ticking the box tells the Mediator that the checks of the
 * parent PresetGroupLayout changed.
 */
using System;
using System.Windows.Forms;
using PritaVan.GUI.Panel;

namespace PritaVan.GUI.PanelField
{
    /// <summary>
    /// One group in a PresetGroupLayout: its name and date. A click opens the group.
    /// </summary>
    public class PresetGroupPanelField : System.Windows.Forms.Panel
    {
        private Mediator _mediator;
        private UdiPreset _preset;
        private CheckBox chkDelete;
        private Label lblName;
        private Label lblDate;

        public PresetGroupPanelField(UdiPreset preset, Mediator mediator, bool checkable)
        {
            _preset = preset;
            _mediator = mediator;
            InitializeComponent();
            // Only the management screen lets groups be checked for deletion.
            chkDelete.Visible = checkable;
            lblName.Text = preset.name;
            // The "g" format gives the short date and short time of the current culture.
            lblDate.Text = preset.date.ToString("g");
        }

        public bool Checked
        {
            get { return chkDelete.Checked; }
        }

        public UdiPreset Preset
        {
            get { return _preset; }
        }

        private void InitializeComponent()
        {
            this.chkDelete = new CheckBox();
            this.lblName = new Label();
            this.lblDate = new Label();
            this.SuspendLayout();

            this.chkDelete.Location = new System.Drawing.Point(8, 10);
            this.chkDelete.Size = new System.Drawing.Size(20, 20);
            this.chkDelete.CheckedChanged += new EventHandler(this.chkDelete_CheckedChanged);

            this.lblName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblName.ForeColor = Common.Colors.C5_RegularText;
            this.lblName.Location = new System.Drawing.Point(35, 10);
            this.lblName.Size = new System.Drawing.Size(400, 22);
            this.lblName.Click += new EventHandler(this.Group_Click);

            this.lblDate.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lblDate.ForeColor = Common.Colors.C6_DisabledText;
            this.lblDate.Location = new System.Drawing.Point(500, 12);
            this.lblDate.Size = new System.Drawing.Size(200, 20);
            this.lblDate.Click += new EventHandler(this.Group_Click);

            this.BackColor = Common.Colors.C3_ListItemBG;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.chkDelete);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblDate);
            this.Cursor = Cursors.Hand;
            this.Size = new System.Drawing.Size(710, 42);
            this.Click += new EventHandler(this.Group_Click);
            this.ResumeLayout(false);
        }

        private void Group_Click(object sender, EventArgs e)
        {
            _mediator.PresetGroupItemClicked(_preset);
        }

        private void chkDelete_CheckedChanged(object sender, EventArgs e)
        {
            // The row must be a direct child of a PresetGroupLayout, or this cast throws.
            _mediator.PresetGroupItemCheckedForDeleteChanged((PresetGroupLayout)Parent);
        }
    }
}
