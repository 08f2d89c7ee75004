/*
 * A borderless message dialog with a title and text. OK and Cancel close it with their
 * DialogResult, and the setters can hide Cancel or rename OK.
 */
using System.Windows.Forms;

namespace PritaVan.GUI.Forms
{
    public partial class FRM_MsgBox : Form
    {
        public FRM_MsgBox(Mediator mediator, string title, string content)
        {
            InitializeComponent();
            lblTitle.Text = title;
            lblContent.Text = content;
        }

        public bool Cancelable
        {
            set { btnCancel.Visible = value; }
        }

        public string OkButtonText
        {
            set { btnOk.Text = value; }
        }
    }
}
