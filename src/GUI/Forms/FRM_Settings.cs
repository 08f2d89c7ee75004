/*
 * Shows the unit's serial number, software and boot versions, and the firmware file found. Update
 * firmware passes this dialog's progress bar to the Mediator's confirmUpdateFirmware only when a
 * firmware was found and a boot version is reported. Otherwise it shows an error or a warning.
 */
using System;
using System.Windows.Forms;

namespace PritaVan.GUI.Forms
{
    public partial class FRM_Settings : Form
    {
        private Mediator _mediator;

        public FRM_Settings(Mediator mediator)
        {
            _mediator = mediator;
            InitializeComponent();
            // With no firmware, the last line reads "none". The \n breaks put each value on its
            // own line of the label.
            lblDetails.Text = string.Format("Serial number: {0}\nSoftware version: {1}\nBoot version: {2}\nFirmware found: {3}",
                mediator.CurrentUdiSerialNumber, mediator.CurrentUdiSoftwareVersion, mediator.Boot_Version_Name,
                (mediator.AvilableFirmware == null) ? "none" : mediator.AvilableFirmware.Name);
        }

        /// <summary>
        /// The buttons are hidden while the firmware update runs.
        /// </summary>
        public void hideButtons()
        {
            btnUpdateFirmware.Visible = false;
            btnClose.Visible = false;
        }

        private void btnUpdateFirmware_Click(object sender, EventArgs e)
        {
            if (_mediator.AvilableFirmware == null)
            {
                // The firmware check comes first, so a unit without firmware gets this error even
                // when it is not in boot.
                _mediator.showModalOkMSG(Common.MSG_TITLE_Error, Common.MSG_NoFirmwareFound);
            }
            else if (string.IsNullOrEmpty(_mediator.Boot_Version_Name))
            {
                // A unit that reports no boot version is not in boot.
                _mediator.showModalOkMSG(Common.MSG_TITLE_Warning, Common.MSG_UpdateOnlyAtBoot);
            }
            else
            {
                _mediator.confirmUpdateFirmware(progressBarFirmware);
            }
        }
    }
}
