/*
 * Tests the groups list screen of the shared main window. It creates groups through the name
 * dialog and checks their listing order and type. It also deletes checked groups, checks that the
 * files persist for a freshly built manager, checks the name dialog's validation, and saves
 * through Mediator under a rename whose old name was never stored.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PritaVan.GUI.Forms;
using PritaVan.GUI.PanelField;
using Xunit;
using static PritaVan.Tests.Gui;

namespace PritaVan.Tests
{
    public class PresetTests
    {
        private static void NewGroupAndBack(string name)
        {
            EnterName(() => Click(Current, "New group"), name);
            WaitFor(() => Current is UC_EditPreset);
            // Nothing was edited, so Back returns to the list without asking.
            Click(Current, "Back");
        }

        private static PresetGroupPanelField Group(string name)
        {
            return Ui(() => All(Current).OfType<PresetGroupPanelField>().FirstOrDefault(g => g.Preset.name == name));
        }

        [Fact]
        public void GroupsAreListedNewestFirstUnderTheirType_DeletedWhenChecked_AndKeptAfterRestart()
        {
            Reset();
            Click(Current, "Messages");
            NewGroupAndBack("Gamma");
            Click(Current, "Home");
            Click(Current, "Users");
            NewGroupAndBack("Alpha");
            NewGroupAndBack("Beta");

            var names = Ui(() => All(Current).OfType<PresetGroupPanelField>().Select(g => g.Preset.name).ToList());
            // Beta was made after Alpha and so is listed above it.
            Assert.True(names.IndexOf("Beta") < names.IndexOf("Alpha"));
            // Gamma is a messages group, so it is not listed under Users.
            Assert.DoesNotContain("Gamma", names);

            Assert.False(Ui(() => Find<Button>(Current, "Delete checked").Visible));
            Ui(() => Find<CheckBox>(Group("Alpha"), "").Checked = true);
            Click(Current, "Delete checked");
            Assert.Null(Group("Alpha"));
            Assert.NotNull(Group("Beta"));

            // The private constructor builds a second manager that reads the files again, as a
            // restart would; the shared instance is left untouched.
            UdiPresetsManager restarted = (UdiPresetsManager)Activator.CreateInstance(typeof(UdiPresetsManager), true);
            Assert.True(restarted.Users.ContainsKey("Beta"));
            Assert.False(restarted.Users.ContainsKey("Alpha"));
            Assert.True(restarted.Messages.ContainsKey("Gamma"));
        }

        [Fact]
        public void NameDialogRefusesEmptyNonLatinAndTakenNames()
        {
            Reset();
            Click(Current, "Users");
            Post(() => Click(Current, "New group"));
            FRM_PresetGroupName dialog = Dialog<FRM_PresetGroupName>();
            Click(dialog, "OK");
            Assert.Equal(Common.VALIDATE_FieldCantBeEmpty, Find<Label>(dialog, "lblValidation").Text);
            Ui(() => Find<TextBox>(dialog, "txtName").Text = "Bad#");
            Click(dialog, "OK");
            Assert.Equal(Common.VALIDATE_FieldCanContainOnlyLatinLetters, Find<Label>(dialog, "lblValidation").Text);
            Answer(dialog, DialogResult.Cancel);

            // Stored directly, so the dialog below meets a name already taken.
            UdiPresetsManager.getInstance().createPreset(PresetType.User, new UdiPreset("Taken", "", DateTime.Now));
            EnterName(() => Click(Current, "New group"), "Taken");
            // The taken name is refused, and the list screen stays.
            ExpectMessage(Common.VALIDATE_PresetExists, DialogResult.OK);
            Assert.IsType<UC_PresetManagment>(Current);
        }

        [Fact]
        public void RenamingAGroupThatWasNeverStoredSavesItAsNew()
        {
            Reset();
            // The Message type is chosen first, so the save goes to the messages groups.
            Ui(() => TheMediator.SetScreen(Screen.PresetManagment, PresetType.Message, null));
            Ui(() => TheMediator.SavePresetGroup(new UdiPreset("Renamed", "", DateTime.Now), true, "Never stored"));
            Assert.True(UdiPresetsManager.getInstance().Messages.ContainsKey("Renamed"));
        }
    }
}
