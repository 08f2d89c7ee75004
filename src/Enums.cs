/*
 * Names the screens the Mediator can switch to, the kinds of preset, and the unit's connection
 * state.
 */
namespace PritaVan
{
    public enum Screen
    {
        Main,
        PresetManagment,
        EditPreset,
        UpdateUdi,
        ChoosePreset,
        ConfirmUpdate
    }

    public enum PresetType
    {
        none,
        User,
        Message
    }

    public enum ConnectionStatus
    {
        Unknown,
        Connected,
        Disconnected
    }
}
