/*
 * Asks for a group name, starting from the given name. PresetName is read from the box after the
 * dialog closes.
 */
using System;
using System.Windows.Forms;

namespace PritaVan.GUI.Forms
{
    public partial class FRM_PresetGroupName : Form
    {
        public FRM_PresetGroupName(Mediator mediator, string title, string name)
        {
            InitializeComponent();
            lblTitle.Text = title;
            txtName.Text = name;
        }

        public string PresetName
        {
            get { return txtName.Text; }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The dialog closes only on a name that passes both checks.
            if (txtName.Text.Length == 0)
            {
                // Empty text is checked first, so it gets this message and never the letters-only
                // one.
                lblValidation.Text = Common.VALIDATE_FieldCantBeEmpty;
            }
            else if (!Common.IsValidInput(txtName.Text))
            {
                lblValidation.Text = Common.VALIDATE_FieldCanContainOnlyLatinLetters;
            }
            else
            {
                // The OK button has no DialogResult of its own, so a failed check leaves the
                // dialog open showing the message.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
