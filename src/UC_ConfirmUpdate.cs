/*
 * Asks the user to confirm sending one preset group to the UDI, and has the mediator list that
 * group's items for review. The preset given to the constructor is kept, and it is what the Update
 * button passes to Mediator.UpdatePresetToUDI.
 */
using System;
using System.Windows.Forms;

namespace PritaVan
{
    public partial class UC_ConfirmUpdate : UserControl
    {
        private Mediator _mediator;
        private UdiPreset _preset;

        public UC_ConfirmUpdate(Mediator mediator, UdiPreset preset)
        {
            _mediator = mediator;
            _preset = preset;
            InitializeComponent();
            lblTitle.Text = string.Format("Send {0} group {1} to the UDI?", mediator.WorkingPresetType, preset.name);
            mediator.FillPresetItemsForReview(udiMiniItemsLayout, preset);
        }

        public void Disconnection()
        {
            _mediator.showModalOkMSG(Common.MSG_TITLE_Warning, Common.MSG_UdiDisconnected);
            _mediator.SetScreen(Screen.Main, PresetType.none, null);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            _mediator.UpdatePresetToUDI(_preset);
        }

        /// <summary>
        /// Back goes through the mediator's screen history instead of to a fixed screen.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            _mediator.ScreenBack();
        }
    }
}
