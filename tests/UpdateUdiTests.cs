/*
 * Walks the Update UDI flow: showing the connected unit's lists, saving them as a group, switching
 * the net table, choosing a stored group and sending it through the confirm screen, and editing a
 * group before sending. Shown reads the list the screen displays, and ChooseGroup picks a group on
 * the choose screen and expects the confirm screen next. What reached the unit is checked from the
 * user= and table= lines of UnitFile.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PritaVan.GUI.PanelField;
using Xunit;
using static PritaVan.Tests.Gui;

namespace PritaVan.Tests
{
    public class UpdateUdiTests
    {
        private static string[] Shown()
        {
            // Each field must hold exactly one child, or Single throws; trailing spaces are
            // trimmed so the comparisons ignore padding.
            return Ui(() => All(Current).OfType<MiniPresetItemPanelField>().Select(f => All(f).Single().Text.TrimEnd()).ToArray());
        }

        private static void ChooseGroup(string name)
        {
            WaitFor(() => Current is UC_ChoosePreset);
            ClickGroup(name);
            Assert.IsType<UC_ConfirmUpdate>(Current);
        }

        [Fact]
        public void UpdateUdiScreenShowsTheUnitsLists_SavesThemAsAGroup_AndSwitchesTheNetTable()
        {
            Reset();
            Plug("ON28-000101");
            Click(Current, "Update UDI");
            // Numbering restarts at LOW AIR, which is not among the users saved below, so the
            // screen interleaves two numbered lists.
            Assert.Equal(new[] { "1. DANA", "1. LOW AIR", "2. ELI" }, Shown());

            EnterName(() => Click(Current, "Save As..."), "From unit");
            WaitFor(() => Current is UC_PresetManagment);
            Assert.Equal(new[] { "DANA", "ELI" }, UdiPresetsManager.getInstance().Users["From unit"].GetItems(PresetType.User).Select(i => i.Trim()));

            Click(Current, "Update UDI");
            // The table= line is read before and after the click; it must change and equal the
            // mediator's current index, so the click also writes the unit.
            string before = File.ReadAllLines(UnitFile).Single(l => l.StartsWith("table="));
            Click(Current, "NetTableSelect_btn");
            string after = File.ReadAllLines(UnitFile).Single(l => l.StartsWith("table="));
            Assert.Equal("table=" + TheMediator.CurrentTableIndex, after);
            Assert.NotEqual(before, after);
        }

        [Fact]
        public void AGroupChosenAfterBackIsSentToTheUnit_WhichKeepsItsOwnLastTwoEntries()
        {
            Reset();
            StoreUsers("First choice", "AMIR");
            StoreUsers("Sent", "NOA", "TAL", "ROI");
            Plug("ON28-000102");
            Click(Current, "Update UDI");
            Click(Current, "Update Users");
            ChooseGroup("First choice");
            // Back returns to the choose screen, and only the second choice, Sent, must reach the
            // unit.
            Click(Current, "Back");
            ChooseGroup("Sent");
            Click(Current, "Update");

            WaitFor(() => Current is UC_UpdateUdi);
            // The three sent users are followed by ALL and BOAT, which the unit keeps; the screen
            // below does not list those two.
            Assert.Equal(new[] { "user=NOA", "user=TAL", "user=ROI", "user=ALL", "user=BOAT" }, File.ReadAllLines(UnitFile).Where(l => l.StartsWith("user=")));
            Assert.Equal(new[] { "1. NOA", "1. LOW AIR", "2. TAL", "3. ROI" }, Shown());
        }

        [Fact]
        public void UnpluggingOnTheChooseScreenAfterBackLeavesForTheMainScreen()
        {
            Reset();
            UdiPresetsManager.getInstance().createPreset(PresetType.Message, new UdiPreset("Any message", "", DateTime.Now));
            Plug("ON28-000103");
            Click(Current, "Update UDI");
            Click(Current, "Update Messages");
            ChooseGroup("Any message");
            Click(Current, "Back");
            File.Delete(UnitFile);
            // Disconnecting here raises the disconnected message, and answering OK must land on
            // the main screen.
            ExpectMessage(Common.MSG_UdiDisconnected, DialogResult.OK);
            Assert.IsType<UC_Main>(Current);
        }

        [Fact]
        public void EditScreenSendsTheGroupAsEditedThroughTheConfirmScreen_AndBackReturnsToIt()
        {
            Reset();
            StoreUsers("Edit and send", "OLD");
            Plug("ON28-000104");
            Click(Current, "Users");
            ClickGroup("Edit and send");
            Click(Current, "Add item");
            // Setting the last field's Text fills in the item that was just added.
            Ui(() => Find<PresetItemLayout>(Current, "presetItemLayout").Controls.Cast<PresetItemPanelField>().Last().Text = "NEW");
            Click(Current, "Update UDI");
            Assert.Equal(new[] { "1. OLD", "2. NEW" }, Shown());

            Click(Current, "Back");
            Assert.IsType<UC_EditPreset>(Current);
            Assert.True(TheMediator.CurrentScreenChanged);
            File.Delete(UnitFile);
            WaitFor(() => !Find<Button>(Current, "Update UDI").Visible);
        }
    }
}
