/*
 * Keeps an ordered, single-column, scrollable list of PresetItemPanelField rows that the user can
 * reorder by dragging one row onto another, or through the move, duplicate and remove calls. Each
 * change to the child list ends in renumbering, so every row's Number matches its position from 1
 * and its background is reset. During a drag, _lastDragedOver remembers the highlighted row so the
 * highlight can be cleared later. getAllItems joins all row texts, each padded to
 * StringLengthLimit, in display order.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PritaVan
{
    public class PresetItemLayout : TableLayoutPanel
    {
        private bool _dragging = false;
        /// <summary>
        /// Row highlighted by the current drag; null while the cursor is over no row.
        /// </summary>
        private PresetItemPanelField _lastDragedOver  = null;

        /// <summary>
        /// Width each item's text is padded to in getAllItems; at 0, PadRight leaves the text
        /// unchanged.
        /// </summary>
        private int _stringLengthLimit = 0;
        public int StringLengthLimit
        {
            get { return _stringLengthLimit; }
            set { _stringLengthLimit = value; }
        }

        public PresetItemLayout()
        {
            InitializeComponent();
        }




        #region drag&drop management
        private void PresetItemLayout_DragOver(object sender, DragEventArgs e)
        {
            Point point = this.PointToClient(new Point(e.X, e.Y));
            Control target = this.GetChildAtPoint(point);

            // The highlight changes only when the cursor moves between empty space and a row;
            // passing straight from one row to another keeps the first row highlighted.
            if (_lastDragedOver == null)
            {
                if (target != null)
                {
                    _lastDragedOver = (PresetItemPanelField)target;

                    _lastDragedOver.BackColor = Common.Colors.C5_RegularText;
                }
            }
            else
            {
                if (target == null)
                {
                    _lastDragedOver.BackColor = Common.Colors.C3_ListItemBG;
                    _lastDragedOver = null;
                }
            }
        }

        private void PresetItemLayout_DragDrop(object sender, DragEventArgs e)
        {
            PresetItemPanelField source = (PresetItemPanelField)e.Data.GetData(typeof(PresetItemPanelField));

            Point point = this.PointToClient(new Point(e.X, e.Y));
            Control target = this.GetChildAtPoint(point);

            // Dropping the fourth row onto the first gives targetIndex 0, so the dragged row moves
            // to the top, the others shift down one place, and the renumbering gives them 1 to n
            // again.
            int targetIndex = this.Controls.GetChildIndex(target, false);
            this.Controls.SetChildIndex(source, targetIndex);

            // The colours are reset below, so the next drag starts with no row highlighted.
            _lastDragedOver = null;
            UpdateControlsNumbersAndColors();

            Invalidate();
        }

        private void PresetItemLayout_DragEnter(object sender, DragEventArgs e)
        {
            // Only an item of this list can be dropped here; other programs' data is refused.
            e.Effect = e.Data.GetDataPresent(typeof(PresetItemPanelField)) ? DragDropEffects.Move : DragDropEffects.None;
        }
        #endregion        
        
        #region Panel and new Panel management
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AllowDrop = true;
            this.AutoScroll = true;
            this.ColumnCount = 1;
            this.Margin = new System.Windows.Forms.Padding(10);
            this.DragOver += new DragEventHandler(PresetItemLayout_DragOver);

            this.ControlAdded       +=  new ControlEventHandler(PresetItemLayout_ControlAdded);
            this.DragDrop           +=  new DragEventHandler(this.PresetItemLayout_DragDrop);
            this.DragEnter          +=  new DragEventHandler(this.PresetItemLayout_DragEnter);
            this.ControlRemoved     +=  new ControlEventHandler(PresetItemLayout_ControlRemoved);
            this.ResumeLayout(false);
        }

        private void PresetItemLayout_ControlAdded(object sender, ControlEventArgs e)
        {
            UpdateControlsNumbersAndColors();
        }
        private void PresetItemLayout_ControlRemoved(object sender, ControlEventArgs e)
        {
            UpdateControlsNumbersAndColors();
        }
        private void UpdateControlsNumbersAndColors()
        {
            // Each child must be a PresetItemPanelField, because every control is cast to that
            // type. Child order decides the numbers, so a row moved to index 0 becomes Number 1.
            for (int i = 0; i < Controls.Count; i++)
            {
                PresetItemPanelField p = (PresetItemPanelField)Controls[i];
                p.Number = i + 1;
                p.BackColor = Common.Colors.C3_ListItemBG;
            }
        }
        public void removeItem(PresetItemPanelField item)
        {
            Controls.Remove(item);
            item.Dispose();
        }

        public void duplicateItem(PresetItemPanelField item)
        {
            int index = Controls.GetChildIndex(item, false);

            // Add appends the copy at the end, and SetChildIndex then moves it to the original's
            // index, which pushes the original down. An item at index 2 ends at 3, with its copy
            // at 2.
            PresetItemPanelField copy = new PresetItemPanelField(item);
            Controls.Add(copy);
            Controls.SetChildIndex(copy, index);

            UpdateControlsNumbersAndColors();

            item.TextBoxFocus();
        }
        internal void moveDown(PresetItemPanelField item)
        {
            int index = Controls.GetChildIndex(item, false);
            Controls.SetChildIndex(item, index + 1);
            UpdateControlsNumbersAndColors();
        }
        internal void moveUp(PresetItemPanelField item)
        {
            int index = Controls.GetChildIndex(item, false);
            // The top row has no place above it, so nothing changes.
            if (index == 0)
                return;

            Controls.SetChildIndex(item, index - 1);
            UpdateControlsNumbersAndColors();
        }
        #endregion

        public string getAllItems()
        {
            StringBuilder str = new StringBuilder();
            foreach (PresetItemPanelField item in Controls)
            {
                // With a limit of 10, "Intro" is followed by five spaces; longer text is not cut.
                str.Append(item.Text.PadRight(_stringLengthLimit));
            }
            return str.ToString();
        }

        public void removeAllItems()
        {
            // Layout is suspended so the panel is not laid out again after each removal, but every
            // RemoveAt still raises ControlRemoved and renumbers the rows.
            this.SuspendLayout();
            while (Controls.Count > 0)
            {
                Controls.RemoveAt(0);
            }
            this.ResumeLayout();
        }
    }
}
