/*
 * Tests the firmware update started from the UDI Settings dialog. UpdateFirmware resets, plugs in
 * a unit with the given boot string, optionally writes an image file and points Mediator to it,
 * then returns the first message box. Confirm accepts the confirmation and returns the text of the
 * result box that follows. The unit reports the first line of the image as its new version.
 */
using System.IO;
using System.Windows.Forms;
using PritaVan.GUI.Forms;
using Xunit;
using static PritaVan.Tests.Gui;

namespace PritaVan.Tests
{
    public class FirmwareTests
    {
        /// <summary>
        /// Opens UDI Settings for a unit and asks it to update with this image; answers the dialog
        /// that comes up then.
        /// </summary>
        private static FRM_MsgBox UpdateFirmware(string boot, string image, params string[] imageLines)
        {
            Reset();
            // The boot string decides whether an update is allowed; an empty one is refused in the
            // last test.
            Plug("ON28-000201", boot);
            Click(Current, "Update UDI");
            Post(() => Click(Current, "UDI Settings"));
            FRM_Settings settings = Dialog<FRM_Settings>();
            if (image != null)
            {
                File.WriteAllLines(Path.Combine(Folder, image), imageLines);
                // Set on the UI thread, which is where the mediator is used.
                Ui(() => TheMediator.AvilableFirmware = new FileInfo(Path.Combine(Folder, image)));
            }
            Post(() => Click(settings, "Update firmware"));
            return Dialog<FRM_MsgBox>();
        }

        private static string Confirm(FRM_MsgBox confirm)
        {
            Assert.Equal(Common.MSG_ConfirmFirmwareUpdate, MessageOf(confirm));
            Answer(confirm, DialogResult.OK);
            FRM_MsgBox result = Dialog<FRM_MsgBox>();
            string message = MessageOf(result);
            Answer(result, DialogResult.OK);
            // Once the result is answered, the program goes back to the main screen.
            WaitFor(() => Current is UC_Main);
            return message;
        }

        [Fact]
        public void FirmwareUpdateInBootEndsInSuccessAndTheUnitReportsTheNewVersion()
        {
            // The image's first line names the version that its file name also names, so the
            // update succeeds and the unit file records it.
            FRM_MsgBox confirm = UpdateFirmware("BOOT 1.2", "UDI28-WON8-2.0.udi", "UDI28-WON8-2.0", "0A1B2C3D", "4E5F6071");
            Assert.Equal(Common.MSG_UpdateFinishedSuccessfuly, Confirm(confirm));
            Assert.Contains("software=UDI28-WON8-2.0", File.ReadAllLines(UnitFile));
        }

        [Fact]
        public void AnImageOfAnotherVersionFailsWithThatVersionAsTheReason()
        {
            FRM_MsgBox confirm = UpdateFirmware("BOOT 1.2", "UDI28-WON8-3.0.udi", "UDI28-WON8-2.9");
            // The file name says 3.0, but the unit reports 2.9 from the first line, and the
            // failure message gives that version.
            Assert.Equal("Reason: UDI28-WON8-2.9", Confirm(confirm));
        }

        [Fact]
        public void UpdateIsRefusedWithoutAnImage_AndOutsideBoot()
        {
            FRM_MsgBox box = UpdateFirmware("BOOT 1.2", null);
            Assert.Equal(Common.MSG_NoFirmwareFound, MessageOf(box));
            Answer(box, DialogResult.OK);
            // The settings dialog stays open after the message box, so it is cancelled here.
            Answer(Dialog<FRM_Settings>(), DialogResult.Cancel);

            box = UpdateFirmware("", "UDI28-WON8-2.0.udi", "UDI28-WON8-2.0");
            Assert.Equal(Common.MSG_UpdateOnlyAtBoot, MessageOf(box));
            Answer(box, DialogResult.OK);
            Answer(Dialog<FRM_Settings>(), DialogResult.Cancel);
        }
    }
}
