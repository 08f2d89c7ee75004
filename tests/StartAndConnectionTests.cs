/*
 * Drives the main and management screens through the shared Gui helpers and checks that the title
 * and the Update UDI button follow the unit connection. Each test starts from Reset, connects a
 * unit with Plug under a serial number, and disconnects it by deleting UnitFile. After a
 * connection change, each test waits for the screen with WaitFor rather than asserting at once.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using static PritaVan.Tests.Gui;

namespace PritaVan.Tests
{
    public class StartAndConnectionTests
    {
        [Fact]
        public void StartShowsMainScreenWithoutUnit_AndUsersOpensItsManagementScreen()
        {
            Reset();
            Assert.IsType<UC_Main>(Current);
            Assert.Equal(Common.TITLE_NoUDI, Find<Label>(Current, "lblTitle").Text);
            Assert.False(Find<Button>(Current, "Update UDI").Enabled);

            Click(Current, "Users");
            Assert.IsType<UC_PresetManagment>(Current);
            Assert.Equal("User Management", Find<Label>(Current, "lblTitle").Text);
            Click(Current, "Home");
            Assert.IsType<UC_Main>(Current);
        }

        [Fact]
        public void SupportedUnitTurnsUpdateUdiOn_AndUnpluggingTurnsItOff()
        {
            Reset();
            Plug("ON28-000777");
            // The title carries the plugged serial, so this wait also proves that this unit, and
            // not a leftover one, was read.
            WaitFor(() => Find<Label>(Current, "lblTitle").Text == "UDI SN: ON28-000777");
            Assert.True(Find<Button>(Current, "Update UDI").Enabled);

            File.Delete(UnitFile);
            WaitFor(() => Find<Label>(Current, "lblTitle").Text == Common.TITLE_NoUDI);
            Assert.False(Find<Button>(Current, "Update UDI").Enabled);
        }

        [Fact]
        public void UnsupportedUnitIsRefused()
        {
            Reset();
            Plug("XY99-000001");
            // ExpectMessage answers the not-supported dialog with OK; after that, the screen must
            // still be in its no-unit state.
            ExpectMessage(Common.MSG_DeviceTypeNotSupported, DialogResult.OK);
            Assert.Equal(Common.TITLE_NoUDI, Find<Label>(Current, "lblTitle").Text);
            Assert.False(Find<Button>(Current, "Update UDI").Enabled);
        }

        [Fact]
        public void DisconnectionOnTheManagementScreenHidesItsUpdateUdiButton()
        {
            Reset();
            Plug("ON28-000778");
            Click(Current, "Messages");
            Assert.True(Ui(() => Find<Button>(Current, "btnGotoUpdateUdi").Visible));
            File.Delete(UnitFile);
            // On the Messages management screen, disconnection hides this button rather than just
            // disabling it.
            WaitFor(() => !Find<Button>(Current, "btnGotoUpdateUdi").Visible);
        }
    }
}
