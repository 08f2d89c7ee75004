/*
 * Lists the groups of the working preset type and lets the user create or delete groups, or go on
 * to update the UDI. Creating a group asks for a name, rejects a name already in the mediator's
 * dictionary, stores an empty group and opens it for editing. Deleting removes each checked group
 * and then switches to this screen again.
 */
using System;
using System.Windows.Forms;
using PritaVan.GUI.Forms;
using PritaVan.GUI.PanelField;

namespace PritaVan
{
    public partial class UC_PresetManagment : UserControl
    {
        private Mediator _mediator;

        public UC_PresetManagment(Mediator mediator)
        {
            _mediator = mediator;
            InitializeComponent();
            lblTitle.Text = string.Format("{0} Management", mediator.WorkingPresetType);
            // The delete button shows while at least one group is checked.
            mediator.DeletePresetGroupButton = btnDelete;
            GotoUpdateUdiButtonVisible = (mediator.UdiConnectionStatus == ConnectionStatus.Connected && mediator.ConnectedDeviceSupported);
            mediator.FillPresetGroups(presetGroupLayout);
        }

        public bool GotoUpdateUdiButtonVisible
        {
            set { btnGotoUpdateUdi.Visible = value; }
        }

        private void btnNewGroup_Click(object sender, EventArgs e)
        {
            FRM_PresetGroupName miniForm = new FRM_PresetGroupName(_mediator, string.Format(Common.TITLE_NewPreset, _mediator.WorkingPresetType), "");
            Form blackForm = new FRM_Modal_BG(_mediator, miniForm);
            if (blackForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // A duplicate name shows an error and leaves the user on this screen, with nothing
            // created.
            if (_mediator.PresetNameExistsInDictionary(miniForm.PresetName))
            {
                _mediator.showModalOkMSG(Common.MSG_TITLE_Error, Common.VALIDATE_PresetExists);
            }
            else
            {
                UdiPreset preset = new UdiPreset(miniForm.PresetName, "", DateTime.Now);
                // The group is stored before the edit screen opens, so the editor starts from an
                // empty items string.
                _mediator.CreatePreset(preset);
                _mediator.SetScreen(Screen.EditPreset, _mediator.WorkingPresetType, preset);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The loop casts each child to PresetGroupPanelField, so the layout must hold only
            // group fields.
            foreach (PresetGroupPanelField group in presetGroupLayout.Controls)
            {
                if (group.Checked)
                {
                    _mediator.DeletePresetGroup(group.Preset);
                }
            }
            // Switches to this same screen after the loop, whether or not any group was checked.
            _mediator.SetScreen(Screen.PresetManagment, _mediator.WorkingPresetType, null);
        }

        private void btnGotoUpdateUdi_Click(object sender, EventArgs e)
        {
            _mediator.SetScreen(Screen.UpdateUdi, PresetType.none, null);
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            _mediator.SetScreen(Screen.Main, PresetType.none, null);
        }
    }
}
