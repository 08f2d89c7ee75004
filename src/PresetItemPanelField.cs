/*
 * Every edit of the text box is checked by Common.IsValidInput and either kept or undone. The text
 * length limit comes from the parent PresetItemLayout whenever the row is placed in one. Moving,
 * duplicating and removing are done by that layout. Ticking or removing a row reports the layout
 * to the Mediator.
 */
using System;
using System.Windows.Forms;

namespace PritaVan
{
    /// <summary>
    /// One item of the group being edited, in a PresetItemLayout: its number, its text, a check box
    /// for deleting it, and buttons that move, duplicate and remove it. Any change marks the
    /// screen as changed.
    /// </summary>
    public class PresetItemPanelField : System.Windows.Forms.Panel
    {
        private Mediator _mediator;
        /// <summary>
        /// The last text that passed Common.IsValidInput; a refused edit goes back to it.
        /// </summary>
        private string _acceptedText = "";
        private ToolTip _validationTip = new ToolTip();
        private CheckBox chkDelete;
        private Label lblNumber;
        private TextBox txtItem;
        private Label lblMove;
        private Button btnUp;
        private Button btnDown;
        private Button btnDuplicate;
        private Button btnRemove;

        public PresetItemPanelField(Mediator mediator)
        {
            _mediator = mediator;
            InitializeComponent();
        }

        /// <summary>
        /// Only the mediator and the text are copied; the check box starts unticked and the number
        /// is unset. Setting Text fires TextChanged, so the copied text goes through validation
        /// like a typed edit.
        /// </summary>
        public PresetItemPanelField(PresetItemPanelField item) : this(item._mediator)
        {
            Text = item.Text;
        }

        /// <summary>
        /// The panel's Text is the text box's text, so reading or setting it works on the edited
        /// item.
        /// </summary>
        public override string Text
        {
            get { return txtItem.Text; }
            set { txtItem.Text = value; }
        }

        /// <summary>
        /// Write-only; for example, 4 shows as "4.".
        /// </summary>
        public int Number
        {
            set { lblNumber.Text = value + "."; }
        }

        public bool Checked
        {
            get { return chkDelete.Checked; }
        }

        public void TextBoxFocus()
        {
            txtItem.Focus();
        }

        private PresetItemLayout ParentLayout
        {
            get { return (PresetItemLayout)Parent; }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
            {
                // The limit is read again on each move to a new parent. MaxLength limits what the
                // user types.
                txtItem.MaxLength = ParentLayout.StringLengthLimit;
            }
        }

        private void InitializeComponent()
        {
            this.chkDelete = new CheckBox();
            this.lblNumber = new Label();
            this.txtItem = new TextBox();
            this.lblMove = new Label();
            this.btnUp = new Button();
            this.btnDown = new Button();
            this.btnDuplicate = new Button();
            this.btnRemove = new Button();
            this.SuspendLayout();

            this.chkDelete.Location = new System.Drawing.Point(8, 8);
            this.chkDelete.Size = new System.Drawing.Size(20, 20);
            this.chkDelete.CheckedChanged += new EventHandler(this.chkDelete_CheckedChanged);

            this.lblNumber.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lblNumber.ForeColor = Common.Colors.C5_RegularText;
            this.lblNumber.Location = new System.Drawing.Point(32, 9);
            this.lblNumber.Size = new System.Drawing.Size(35, 20);

            this.txtItem.Font = new System.Drawing.Font("Arial", 10.5F);
            this.txtItem.Location = new System.Drawing.Point(70, 6);
            this.txtItem.Size = new System.Drawing.Size(300, 24);
            this.txtItem.TextChanged += new EventHandler(this.txtItem_TextChanged);

            this.lblMove.Cursor = Cursors.SizeAll;
            this.lblMove.Location = new System.Drawing.Point(380, 9);
            this.lblMove.Size = new System.Drawing.Size(50, 20);
            this.lblMove.Text = "Move";
            this.lblMove.MouseDown += new MouseEventHandler(this.lblMove_MouseDown);

            this.btnUp.Location = new System.Drawing.Point(435, 5);
            this.btnUp.Size = new System.Drawing.Size(60, 26);
            this.btnUp.Text = "Up";
            this.btnUp.Click += new EventHandler(this.btnUp_Click);

            this.btnDown.Location = new System.Drawing.Point(500, 5);
            this.btnDown.Size = new System.Drawing.Size(60, 26);
            this.btnDown.Text = "Down";
            this.btnDown.Click += new EventHandler(this.btnDown_Click);

            this.btnDuplicate.Location = new System.Drawing.Point(565, 5);
            this.btnDuplicate.Size = new System.Drawing.Size(70, 26);
            this.btnDuplicate.Text = "Duplicate";
            this.btnDuplicate.Click += new EventHandler(this.btnDuplicate_Click);

            this.btnRemove.Location = new System.Drawing.Point(640, 5);
            this.btnRemove.Size = new System.Drawing.Size(60, 26);
            this.btnRemove.Text = "Delete";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);

            this.BackColor = Common.Colors.C3_ListItemBG;
            this.Controls.Add(this.chkDelete);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.txtItem);
            this.Controls.Add(this.lblMove);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnDuplicate);
            this.Controls.Add(this.btnRemove);
            this.Size = new System.Drawing.Size(710, 36);
            this.ResumeLayout(false);
        }

        private void txtItem_TextChanged(object sender, EventArgs e)
        {
            if (Common.IsValidInput(txtItem.Text))
            {
                _acceptedText = txtItem.Text;
                _mediator.CurrentScreenChanged = true;
            }
            else
            {
                // Restoring the text fires TextChanged again, and the nested call handles the
                // restored text.
                txtItem.Text = _acceptedText;
                // Assigning Text puts the caret at the start, so it is moved back to the end for
                // further typing.
                txtItem.SelectionStart = txtItem.Text.Length;
                // The tip appears just below the box, at y equal to its height, for 2000 ms.
                _validationTip.Show(Common.VALIDATE_FieldCanContainOnlyLatinLetters, txtItem, 0, txtItem.Height, 2000);
            }
        }

        private void chkDelete_CheckedChanged(object sender, EventArgs e)
        {
            _mediator.PresetItemCheckedForDeleteChanged(ParentLayout);
        }

        private void lblMove_MouseDown(object sender, MouseEventArgs e)
        {
            // PresetItemLayout's DragDrop puts this item where it is dropped.
            DoDragDrop(this, DragDropEffects.Move);
            // DoDragDrop returns only when the drag ends, so the flag is set afterwards, even for
            // a drag that was cancelled.
            _mediator.CurrentScreenChanged = true;
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            ParentLayout.moveUp(this);
            _mediator.CurrentScreenChanged = true;
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            ParentLayout.moveDown(this);
            _mediator.CurrentScreenChanged = true;
        }

        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            ParentLayout.duplicateItem(this);
            _mediator.CurrentScreenChanged = true;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // The layout is kept in a local so the same layout is reported after removeItem,
            // whatever the row's Parent is then.
            PresetItemLayout layout = ParentLayout;
            layout.removeItem(this);
            // The delete checks are reported again because the removed row may have been ticked.
            _mediator.PresetItemCheckedForDeleteChanged(layout);
            _mediator.CurrentScreenChanged = true;
        }
    }
}
