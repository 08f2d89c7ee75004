using System;
using System.Windows.Forms;

namespace PritaVan.GUI.Forms
{
    /// <summary>
    /// A dark backdrop over the main window. It shows the inner form as a dialog and answers with
    /// the inner form's result.
    /// </summary>
    public partial class FRM_Modal_BG : Form
    {
        private Form _innerForm;

        public FRM_Modal_BG(Mediator mediator, Form innerForm)
        {
            InitializeComponent();
            _innerForm = innerForm;
            Location = mediator.MainMenuLocation;
            Size = mediator.MainMenuSize;
        }

        private void FRM_Modal_BG_Shown(object sender, EventArgs e)
        {
            // Setting the result closes this backdrop too.
            DialogResult = _innerForm.ShowDialog(this);
        }
    }
}
