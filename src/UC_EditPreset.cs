/*
 * Edits the items of one preset group and saves, renames or sends them through the mediator. The
 * items live in presetItemLayout, and each save or send builds a new UdiPreset from them, so the
 * preset passed in supplies only its name. Adding or deleting items sets
 * Mediator.CurrentScreenChanged, which Back and Home check before leaving. The update button
 * stores that flag so onBack can restore it after the confirm screen.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PritaVan.GUI.Forms;

namespace PritaVan
{
    public partial class UC_EditPreset : UserControl
    {
        private Mediator _mediator;
        private UdiPreset _preset;
        /// <summary>
        /// Opening the confirm screen clears Mediator.CurrentScreenChanged; onBack restores it.
        /// </summary>
        private bool _changedBeforeUpdate = false;

        public UC_EditPreset(Mediator mediator, UdiPreset preset)
        {
            _mediator = mediator;
            _preset = preset;
            InitializeComponent();
            lblTitle.Text = string.Format(Common.TITLE_EditGroup, mediator.WorkingPresetType, preset.name);
            // The delete button shows while at least one item is checked.
            mediator.DeletePresetItemButton = btnDeleteChecked;
            // The flag is still false at this point, so a new edit screen starts as unchanged.
            // Update UDI shows only while a supported UDI is connected.
            onBack();
            mediator.FillPresetItems(presetItemLayout, preset, true);
        }

        public bool ButtonUpdateUdiVisible
        {
            set { btnUpdateUdi.Visible = value; }
        }

        /// <summary>
        /// This brings the screen up to date when it comes into view again.
        /// </summary>
        public void onBack()
        {
            _mediator.CurrentScreenChanged = _changedBeforeUpdate;
            ButtonUpdateUdiVisible = (_mediator.UdiConnectionStatus == ConnectionStatus.Connected && _mediator.ConnectedDeviceSupported);
        }

        /// <summary>
        /// Reads the items from the layout when called and stamps them with the current time; the
        /// preset passed to the constructor is not changed.
        /// </summary>
        private UdiPreset editedPreset(string name)
        {
            return new UdiPreset(name, presetItemLayout.getAllItems(), DateTime.Now);
        }

        /// <summary>
        /// This asks for a group name, and answers null when the dialog is cancelled.
        /// </summary>
        private string askPresetName(string title, string name)
        {
            FRM_PresetGroupName miniForm = new FRM_PresetGroupName(_mediator, string.Format(title, _mediator.WorkingPresetType), name);
            Form blackForm = new FRM_Modal_BG(_mediator, miniForm);
            return (blackForm.ShowDialog() == DialogResult.OK) ? miniForm.PresetName : null;
        }

        /// <summary>
        /// Unsaved changes are discarded only after the user confirms.
        /// </summary>
        private bool confirmLeave()
        {
            if (!_mediator.CurrentScreenChanged)
            {
                return true;
            }
            FRM_MsgBox msgBox = new FRM_MsgBox(_mediator, Common.MSG_TITLE_Warning, Common.MSG_LeaveAndDiscartChanges);
            Form modalBG = new FRM_Modal_BG(_mediator, msgBox);
            return modalBG.ShowDialog() == DialogResult.OK;
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            // With a limit of 10, a layout that already holds 10 items refuses the eleventh and
            // adds nothing.
            if (presetItemLayout.Controls.Count >= _mediator.getNumberOfMaxPresetItems())
            {
                _mediator.showModalOkMSG(Common.MSG_TITLE_Error, Common.MSG_MaxNumberOfItemsExceeded);
                return;
            }
            PresetItemPanelField item = new PresetItemPanelField(_mediator);
            presetItemLayout.Controls.Add(item);
            item.TextBoxFocus();
            _mediator.CurrentScreenChanged = true;
        }

        private void btnDeleteChecked_Click(object sender, EventArgs e)
        {
            // Checked items are copied into a list before any removal, so the loop does not walk a
            // collection it is changing. The cast assumes every child of the layout is a
            // PresetItemPanelField.
            foreach (PresetItemPanelField item in presetItemLayout.Controls.Cast<PresetItemPanelField>().Where(i => i.Checked).ToList())
            {
                presetItemLayout.removeItem(item);
            }
            // Called once, after all removals, so the mediator sees the final set of items.
            _mediator.PresetItemCheckedForDeleteChanged(presetItemLayout);
            _mediator.CurrentScreenChanged = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Save keeps the current name and passes false with an empty old name, which is the
            // same call Save As makes with a new name.
            _mediator.SavePresetGroup(editedPreset(_preset.name), false, "");
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            string name = askPresetName(Common.TITLE_SaveAsPreset, "");
            if (name != null)
            {
                _mediator.SavePresetGroup(editedPreset(name), false, "");
            }
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            string name = askPresetName(Common.TITLE_RenamePreset, _preset.name);
            if (name != null)
            {
                // Rename differs from Save As only in passing true and the old name.
                _mediator.SavePresetGroup(editedPreset(name), true, _preset.name);
            }
        }

        private void btnUpdateUdi_Click(object sender, EventArgs e)
        {
            // The flag is stored before switching because the confirm screen clears it. The preset
            // sent is built from the current items, whether or not they were saved.
            _changedBeforeUpdate = _mediator.CurrentScreenChanged;
            _mediator.SetScreen(Screen.ConfirmUpdate, _mediator.WorkingPresetType, editedPreset(_preset.name));
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (confirmLeave())
            {
                // Back goes to the group list of the same preset type, not through the screen
                // history.
                _mediator.SetScreen(Screen.PresetManagment, _mediator.WorkingPresetType, null);
            }
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            if (confirmLeave())
            {
                _mediator.SetScreen(Screen.Main, PresetType.none, null);
            }
        }
    }
}
