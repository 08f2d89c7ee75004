/*
 * Shows the groups of the working preset type so the user can pick one, with the title built from
 * Common.TITLE_ChooseGroup. The mediator fills the list and handles every move away from this
 * screen.
 */
using System;
using System.Windows.Forms;

namespace PritaVan
{
    public partial class UC_ChoosePreset : UserControl
    {
        private Mediator _mediator;

        public UC_ChoosePreset(Mediator mediator)
        {
            _mediator = mediator;
            InitializeComponent();
            lblTitle.Text = string.Format(Common.TITLE_ChooseGroup, mediator.WorkingPresetType);
            // A click on a group goes on to the confirm screen.
            mediator.FillPresetGroups(presetGroupLayout);
        }

        /// <summary>
        /// Shows the warning first, then returns to the main screen with no preset type chosen.
        /// </summary>
        public void Disconnection()
        {
            _mediator.showModalOkMSG(Common.MSG_TITLE_Warning, Common.MSG_UdiDisconnected);
            _mediator.SetScreen(Screen.Main, PresetType.none, null);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            _mediator.ScreenBack();
        }
    }
}
