/*
 * Builds the start screen. Its three buttons open user group management, message group management
 * or the UDI update screen through the mediator.
 */
using System;
using System.Windows.Forms;

namespace PritaVan
{
    public partial class UC_Main : UserControl
    {
        private Mediator _mediator;

        public UC_Main(Mediator mediator)
        {
            _mediator = mediator;
            InitializeComponent();
            // A main screen made anew shows the unit that is connected now.
            bool udiReady = (mediator.UdiConnectionStatus == ConnectionStatus.Connected && mediator.ConnectedDeviceSupported);
            UpdateUdiButtonEnabled = udiReady;
            // For example, a connected, supported unit with serial 1234 gives the title "UDI SN:
            // 1234". Otherwise the screen shows Common.TITLE_NoUDI and the update button is
            // disabled.
            Title = udiReady ? "UDI SN: " + mediator.CurrentUdiSerialNumber : Common.TITLE_NoUDI;
        }

        public bool UpdateUdiButtonEnabled
        {
            set { btnUpdateUdi.Enabled = value; }
        }

        public string Title
        {
            set { lblTitle.Text = value; }
        }

        private void btnUsers_Click(object sender, EventArgs e)
        {
            _mediator.SetScreen(Screen.PresetManagment, PresetType.User, null);
        }

        private void btnMessages_Click(object sender, EventArgs e)
        {
            _mediator.SetScreen(Screen.PresetManagment, PresetType.Message, null);
        }

        private void btnUpdateUdi_Click(object sender, EventArgs e)
        {
            // The update screen gets no preset type, unlike the two management buttons.
            _mediator.SetScreen(Screen.UpdateUdi, PresetType.none, null);
        }
    }
}
