/*
 * Tests the group edit screen through the shared main window. Each test calls Reset first, then
 * stores a users group, opens it, and works its rows with clicks, typed text and raised drag
 * events. It checks the row texts on screen and, after saving, the group the manager stores.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PritaVan.Tests.Gui;

namespace PritaVan.Tests
{
    public class EditPresetTests
    {
        /// <summary>
        /// Stores a users group and opens it from the Users screen, as a click on it does.
        /// </summary>
        private static void OpenUsersGroup(string name, params string[] items)
        {
            // StoreUsers pads each item to UserMaxStringLength and stores the group before the
            // Users screen is built, so the list shows it.
            StoreUsers(name, items);
            Click(Current, "Users");
            ClickGroup(name);
            // Polls for up to 15 seconds until the edit screen has replaced the list screen.
            WaitFor(() => Current is UC_EditPreset);
        }

        private static List<PresetItemPanelField> Rows()
        {
            // Rows come in the layout's child order. Cast throws if any child is not an item row.
            return Ui(() => Find<PresetItemLayout>(Current, "presetItemLayout").Controls.Cast<PresetItemPanelField>().ToList());
        }

        private static string[] Texts()
        {
            return Ui(() => Rows().Select(r => r.Text).ToArray());
        }

        [Fact]
        public void ItemsAreAddedTypedDuplicatedMovedDraggedDeletedAndSavedInTheirOrder()
        {
            Reset();
            OpenUsersGroup("Edited");
            foreach (string text in new[] { "A", "B", "C" })
            {
                Click(Current, "Add item");
                Ui(() => Rows().Last().Text = text);
            }
            Click(Rows()[1], "Duplicate");
            Ui(() => Rows()[1].Text = "D");
            // After A, B, C, duplicating B gives A, B, B, C, and setting row 1 to "D" gives A, D,
            // B, C.
            Assert.Equal(new[] { "A", "D", "B", "C" }, Texts());
            Click(Rows()[3], "Up");
            Click(Rows()[0], "Down");
            // Up on C gives A, D, C, B, then Down on A gives D, A, C, B.
            Assert.Equal(new[] { "D", "A", "C", "B" }, Texts());

            PresetItemLayout layout = Find<PresetItemLayout>(Current, "presetItemLayout");
            PresetItemPanelField dragged = Rows()[3];
            // The drop point is 5 pixels inside the first row, converted to screen coordinates
            // because DragEventArgs carries screen coordinates.
            Point drop = Ui(() => layout.PointToScreen(new Point(Rows()[0].Left + 5, Rows()[0].Top + 5)));
            DragEventArgs rowDrag = new DragEventArgs(new DataObject(dragged), 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.None);
            Raise(layout, "OnDragEnter", rowDrag);
            Assert.Equal(DragDropEffects.Move, rowDrag.Effect);
            Raise(layout, "OnDragDrop", rowDrag);
            // Dropping the last row, B, onto the first moves it to the front: D, A, C, B becomes
            // B, D, A, C.
            Assert.Equal(new[] { "B", "D", "A", "C" }, Texts());
            // Text dragged in from another program is refused before it can be dropped.
            DragEventArgs textDrag = new DragEventArgs(new DataObject("text"), 0, drop.X, drop.Y, DragDropEffects.All, DragDropEffects.None);
            Raise(layout, "OnDragEnter", textDrag);
            Assert.Equal(DragDropEffects.None, textDrag.Effect);

            // Deleting A leaves B, D, C, and Add item then appends an empty row. Checking rows 1
            // and 3 marks D and that empty row.
            Click(Rows()[2], "Delete");
            Click(Current, "Add item");
            Ui(() => Find<CheckBox>(Rows()[1], "").Checked = true);
            Ui(() => Find<CheckBox>(Rows()[3], "").Checked = true);
            Click(Current, "Delete checked");
            Assert.Equal(new[] { "B", "C" }, Texts());
            // With no row checked, the button is hidden again.
            Assert.False(Ui(() => Find<Button>(Current, "Delete checked").Visible));

            Click(Current, "Save");
            Assert.IsType<UC_PresetManagment>(Current);
            ClickGroup("Edited");
            Assert.Equal(new[] { "B", "C" }, Texts());
            // Rows are numbered from 1, so the second row's label reads "2.".
            Assert.Equal("2.", Find<Label>(Rows()[1], "2.").Text);
        }

        [Fact]
        public void ItemRowRefusesNonLatinTextAndIsLimitedToTheItemLength()
        {
            Reset();
            OpenUsersGroup("Row rules", "ABC");
            PresetItemPanelField row = Rows()[0];
            TextBox box = Find<TextBox>(row, "ABC");
            Ui(() => box.Text = "AB#");
            // The row rejects "AB#" and keeps its last accepted text.
            Assert.Equal("ABC", Ui(() => row.Text));
            Assert.Equal(Common.UserMaxStringLength, Ui(() => box.MaxLength));
        }

        [Fact]
        public void AddingPastTheMaximumIsRefused()
        {
            Reset();
            OpenUsersGroup("Full", Enumerable.Repeat("X", Common.UserMaxNumberOfPresets).ToArray());
            // Posted, because the message box is modal and a blocking click would not return until
            // the box is answered.
            Post(() => Click(Current, "Add item"));
            ExpectMessage(Common.MSG_MaxNumberOfItemsExceeded, DialogResult.OK);
            Assert.Equal(Common.UserMaxNumberOfPresets, Rows().Count);
        }

        [Fact]
        public void LeavingWithChangesAsksFirst()
        {
            Reset();
            OpenUsersGroup("Leave");
            // With no changes, Back leaves without asking.
            Click(Current, "Back");
            Assert.IsType<UC_PresetManagment>(Current);

            ClickGroup("Leave");
            Click(Current, "Add item");
            Post(() => Click(Current, "Home"));
            // Cancel keeps the user on the edit screen.
            ExpectMessage(Common.MSG_LeaveAndDiscartChanges, DialogResult.Cancel);
            Assert.IsType<UC_EditPreset>(Current);
        }

        [Fact]
        public void SaveAsMakesASecondGroup_AndRenameOntoATakenNameAsksBeforeOverwriting()
        {
            Reset();
            OpenUsersGroup("Source", "S1");
            EnterName(() => Click(Current, "Save As..."), "Copy");
            WaitFor(() => Current is UC_PresetManagment);
            // This is the manager's live dictionary, so the checks after the rename see its
            // effect.
            Dictionary<string, UdiPreset> users = UdiPresetsManager.getInstance().Users;
            Assert.Equal(users["Source"].value, users["Copy"].value);

            ClickGroup("Source");
            Click(Current, "Add item");
            Ui(() => Rows().Last().Text = "S2");
            EnterName(() => Click(Current, "Rename..."), "Copy");
            // "Copy" is already taken, so OK lets the renamed group replace it; "Source" is then
            // gone.
            ExpectMessage(Common.MSG_OverrideExistingPreset, DialogResult.OK);
            WaitFor(() => Current is UC_PresetManagment);
            Assert.False(users.ContainsKey("Source"));
            // Stored items are padded to the item length, so they are trimmed before comparing.
            Assert.Equal(new[] { "S1", "S2" }, users["Copy"].GetItems(PresetType.User).Select(i => i.Trim()));
        }
    }
}
