/*
 * Coordinates the main window, the screens shown in it and the connected device. SetScreen checks
 * the requested screen against the working preset type and preset, builds the matching user
 * control, and then either pushes the old control onto a back stack or disposes the stack, before
 * handing the control to the main window; ScreenBack pops it again. Preset lists are read from and
 * saved to the presets manager, and the working preset type chooses between its Users and Messages
 * dictionaries. Device work runs in two steps: a request stores a step-two action and cancels the
 * main window's connection-check worker, and ResumeCommunication later runs that action and
 * restarts the worker. Changes of UdiConnectionStatus drive the connect and disconnect handling,
 * which updates whichever screen is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DiveSimApp;
using PritaVan.GUI;
using PritaVan.GUI.Panel;
using PritaVan.GUI.Forms;
using PritaVan.GUI.PanelField;

namespace PritaVan
{
    public class Mediator
    {
        #region variables
        /// <summary>
        /// Command bytes passed to UdiComm: the two Get values go to LoadGroupFromUDI and the two
        /// Set values go to SendGroupToUDI, each together with the maximum string length of the
        /// matching list type.
        /// </summary>
        private const byte CmdGetMessages = 189;
        private const byte CmdGetUsers = 237;
        private const byte CmdSetUsers = 236;
        private const byte CmdSetMessages = 238;

        /// <summary>
        /// Single shared instance, created on the first getInstance call.
        /// </summary>
        private static Mediator instance;

        /// <summary>
        /// Screen and preset type last requested through SetScreen; ScreenBack and
        /// SaveCurrentLoadedUdiPreset also change them. They decide which dictionary, length limit
        /// and cast the other methods use.
        /// </summary>
        private Screen _screenState = Screen.Main;
        private PresetType _workingPresetType = PresetType.none;

        private FRM_UDI_Manager _mainWindow;
        /// <summary>
        /// Kept only while a firmware confirmation is open, so OnUdiDisconnection can close it;
        /// SetScreen resets these two and the settings dialog to null.
        /// </summary>
        private FRM_Modal_BG _closeOnDisconnectionModal;
        private FRM_MsgBox _closeOnDisconnectionMsgBox;
        private FRM_Settings _settingsDialog;
        /// <summary>
        /// Obtained from UdiPresetsManager.getInstance; all creating, updating, renaming and
        /// deleting of presets goes through it.
        /// </summary>
        private UdiPresetsManager _upm;


        /// <summary>
        /// Set to false on every SetScreen call, and by FillPresetItems according to its isInitLoad
        /// flag; other code changes it through the public property.
        /// </summary>
        private bool _currenScreenChanged = false;
        private UserControl _currentScreenControl;

        private Button _deletePresetGroupButton;
        private Button _deletePresetItemButton;

        /// <summary>
        /// Lists last read from or written to the device. The property setters ignore null, so only
        /// OnUdiDisconnection clears them, by writing the fields directly.
        /// </summary>
        private UdiPreset _currentUdiLoadedUsersPreset = null;
        private UdiPreset _currentUdiLoadedMessagesPreset = null;

        /// <summary>
        /// Sent to the device on each supported connection and by UpdateTableIndexToUDI.
        /// </summary>
        public byte CurrentTableIndex;

        private UdiComm _communicationModule;
        private ConnectionStatus _udiConnectionStatus;

        private bool _connectedDeviceSupported = false;
        private string _currentUdiSN = null, _Boot_Version_Name = null;
        private string _currentSoftwareVer = null;



        /// <summary>
        /// The single pending step two. A new request made before ResumeCommunication runs replaces
        /// the earlier one.
        /// </summary>
        private Action _actionOnCommChannelReady;
        private UdiPreset _presetToSend = null;

        private FileInfo _avilableFirmware = null;
        private ProgressBar _firmwareProgressBar;

        /// <summary>
        /// Controls hidden by the ChoosePreset and ConfirmUpdate screens, newest on top; each is
        /// disposed when it is popped or cleared.
        /// </summary>
        private Stack<UserControl> _screenBackStack;
        #endregion
        #region properties
        public ConnectionStatus UdiConnectionStatus
        {
            get { return _udiConnectionStatus; }
            set
            {
                // Only a real change runs a handler, so repeated reports of the same status do
                // nothing. Unknown, the starting value, has no handler, so the first Connected
                // after start still triggers OnUdiConnection.
                if (_udiConnectionStatus == value) return;

                _udiConnectionStatus = value;

                if (value == ConnectionStatus.Connected)
                {
                    OnUdiConnection();
                }
                else if (value == ConnectionStatus.Disconnected)
                {
                    OnUdiDisconnection();
                }

            }
        }

        public UdiPreset CurrentUdiLoadedUsersPreset
        {
            get { return _currentUdiLoadedUsersPreset; }
            set
            {
                // Null is ignored and the old list is kept; otherwise a new UdiPreset is built
                // from the given one instead of storing its reference. The messages setter below
                // works the same way.
                if (value != null)
                {
                    _currentUdiLoadedUsersPreset = new UdiPreset(value);
                }
            }
        }

        public UdiPreset CurrentUdiLoadedMessagesPreset
        {
            get { return _currentUdiLoadedMessagesPreset; }
            set
            {
                if (value != null)
                {
                    _currentUdiLoadedMessagesPreset = new UdiPreset(value);
                }
            }
        }

        /// <summary>
        /// Write-only: the screens that own the delete buttons hand them in here, and the
        /// checked-changed handlers below need them set before they run.
        /// </summary>
        public Button DeletePresetGroupButton
        {
            set { _deletePresetGroupButton = value; }
        }
        public Button DeletePresetItemButton
        {
            set { _deletePresetItemButton = value; }
        }

        public Screen ScreenState
        {
            get { return _screenState; }
        }

        public PresetType WorkingPresetType
        {
            get { return _workingPresetType; }
        }

        public bool CurrentScreenChanged
        {
            get { return _currenScreenChanged; }
            set { _currenScreenChanged = value; }
        }

        /// <summary>
        /// Read live from the main window on each access.
        /// </summary>
        public Point MainMenuLocation
        {
            get { return _mainWindow.Location; }
        }
        public Size MainMenuSize
        {
            get { return _mainWindow.Size; }
        }

        public string CurrentUdiSerialNumber
        {
            get { return _currentUdiSN; }
            set { _currentUdiSN = value; }
        }

        public string Boot_Version_Name
        {
            get { return _Boot_Version_Name; }
            set { _Boot_Version_Name = value; }
        }

        public string CurrentUdiSoftwareVersion
        {
            get { return _currentSoftwareVer; }
            set { _currentSoftwareVer = value; }
        }

        public FileInfo AvilableFirmware
        {
            get { return _avilableFirmware; }
            set { _avilableFirmware = value; }
        }

        /// <summary>
        /// Set by OnUdiConnectionStepTwo from the serial-number prefix check.
        /// </summary>
        public bool ConnectedDeviceSupported
        {
            get { return _connectedDeviceSupported; }
            set { _connectedDeviceSupported = value; }
        }
        #endregion

        #region ConfGUI functions
        /// <summary>
        /// Private, so getInstance is the only way to create the object. The status starts as
        /// Unknown, so any first real status counts as a change.
        /// </summary>
        private Mediator(FRM_UDI_Manager mainWindow)
        {
            _screenBackStack = new Stack<UserControl>();
            _mainWindow = mainWindow;
            _upm = UdiPresetsManager.getInstance();
            _communicationModule = new UdiComm();
            _udiConnectionStatus = ConnectionStatus.Unknown;
        }

        /// <summary>
        /// The window is used only on the first call; later calls return the existing instance,
        /// whatever window they pass.
        /// </summary>
        public static Mediator getInstance(FRM_UDI_Manager mainWindow)
        {
            if (instance == null)
            {
                instance = new Mediator(mainWindow);
            }

            return instance;
        }



        public void SetScreen(Screen screen, PresetType presetType, UdiPreset preset)
        {
            // These fields change before the checks below, so a rejected call still leaves the new
            // screen state and preset type behind. The dialog references are dropped because they
            // belong to the screen being left.
            _currenScreenChanged = false;
            _workingPresetType = presetType;
            _screenState = screen;
            _settingsDialog = null;
            _closeOnDisconnectionMsgBox = null;
            _closeOnDisconnectionModal = null;

            // Allowed combinations: Main and UpdateUdi need type none and no preset;
            // PresetManagment and ChoosePreset need a type and no preset; EditPreset and
            // ConfirmUpdate need both. Anything else throws. For example, EditPreset with
            // PresetType.User and a null preset throws.
            switch (screen)
            {
                case Screen.Main:
                    if (_workingPresetType == PresetType.none && preset == null)
                    {
                        _currentScreenControl = new UC_Main(this);
                        // Top-level screens start a fresh history and dispose every control still
                        // on the back stack.
                        ClearScreenBackStack();
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("SetScreen called with bad values set");
                    }
                    break;
                case Screen.PresetManagment:
                    if (_workingPresetType != PresetType.none && preset == null)
                    {
                        _currentScreenControl = new UC_PresetManagment(this);
                        ClearScreenBackStack();
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("SetScreen called with bad values set");
                    }
                    break;
                case Screen.EditPreset:
                    if (_workingPresetType != PresetType.none && preset != null)
                    {
                        _currentScreenControl = new UC_EditPreset(this, preset);
                        ClearScreenBackStack();
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("SetScreen called with bad values set");
                    }
                    break;
                case Screen.UpdateUdi:
                    if (_workingPresetType == PresetType.none && preset == null)
                    {
                        // Both lists are read from the device before the screen is built, so the
                        // update screen always opens on what the unit holds at that moment.
                        CurrentUdiLoadedMessagesPreset = new UdiPreset("CurrentMsg", _communicationModule.LoadGroupFromUDI(CmdGetMessages, Common.MessageMaxStringLength), DateTime.Now);
                        CurrentUdiLoadedUsersPreset = new UdiPreset("CurrentUsr", _communicationModule.LoadGroupFromUDI(CmdGetUsers, Common.UserMaxStringLength), DateTime.Now);
                        _currentScreenControl = new UC_UpdateUdi(this, _currentUdiLoadedUsersPreset, _currentUdiLoadedMessagesPreset);
                        ClearScreenBackStack();
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("SetScreen called with bad values set");
                    }
                    break;
                case Screen.ChoosePreset:
                    if (_workingPresetType != PresetType.none && preset == null)
                    {
                        // Overlay screens keep the current control alive on the stack, so
                        // ScreenBack can show it again with its state intact.
                        _screenBackStack.Push(_currentScreenControl);
                        _currentScreenControl = new UC_ChoosePreset(this);
                        
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("SetScreen called with bad values set");
                    }
                    break;
                case Screen.ConfirmUpdate:
                    if (_workingPresetType != PresetType.none && preset != null)
                    {
                        _screenBackStack.Push(_currentScreenControl);
                        _currentScreenControl = new UC_ConfirmUpdate(this, preset);
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("SetScreen called with bad values set");
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Bad enum value for - Screen");
            }
            // Reached only when no case threw.
            _mainWindow.ChangeScreen(_currentScreenControl);
        }

        public void ScreenBack()
        {
            // With an empty stack the current control stays and is simply shown again.
            if (_screenBackStack.Count > 0)
            {
                UserControl popedScreen = _currentScreenControl;
                _currentScreenControl = _screenBackStack.Pop();
                // The state follows the screen that comes back into view.
                _screenState = (_currentScreenControl is UC_EditPreset) ? Screen.EditPreset : (_currentScreenControl is UC_ChoosePreset) ? Screen.ChoosePreset : Screen.UpdateUdi;
                popedScreen.Dispose();
            }
            // An exact type test, so the edit screen is told it is visible again whether it was
            // popped or was already current.
            if (_currentScreenControl.GetType() == typeof(UC_EditPreset))
            {
                ((UC_EditPreset)_currentScreenControl).onBack();
            }
            _mainWindow.ChangeScreen(_currentScreenControl);
        }

        public void ClearScreenBackStack()
        {
            while (_screenBackStack.Count > 0)
            {
                UserControl popedScreen = _screenBackStack.Pop();
                popedScreen.Dispose();
            }
        }


        /// <summary>
        /// Fills the panel with one field per preset of the working type, newest first. The working
        /// type must be User or Message.
        /// </summary>
        public void FillPresetGroups(PresetGroupLayout panel)
        {
            Dictionary<string, UdiPreset> presetsDic;
            switch (WorkingPresetType)
            {
                case PresetType.User:
                    presetsDic = _upm.Users;
                    break;
                case PresetType.Message:
                    presetsDic = _upm.Messages;
                    break;
                case PresetType.none:
                default:
                    throw new ArgumentOutOfRangeException("type");
            }

            // Keyed by date for sorting; two presets with the same date make Add throw
            // ArgumentException.
            SortedList<DateTime, UdiPreset> sortedList = new SortedList<DateTime, UdiPreset>();
            foreach (KeyValuePair<string, UdiPreset> groupItem in presetsDic)
            {
                sortedList.Add(groupItem.Value.date, groupItem.Value);
            }

            // LINQ Reverse walks the ascending list backwards, so the latest date comes first. The
            // third argument is true only on the management screen.
            foreach (KeyValuePair<DateTime, UdiPreset> groupItem in sortedList.Reverse())
            {
                PresetGroupPanelField groupField = new PresetGroupPanelField(groupItem.Value, this, (_screenState == Screen.PresetManagment));
                panel.Controls.Add(groupField);
            }
        }

        public void FillPresetItems(PresetItemLayout panel, UdiPreset preset, bool isInitLoad)
        {
            string[] ItemsString;
            switch (WorkingPresetType)
            {
                case PresetType.User:
                    ItemsString = preset.GetItems(PresetType.User);
                    // The panel's length limit for each type is the same constant passed to
                    // LoadGroupFromUDI when that type is read from the device.
                    panel.StringLengthLimit = Common.UserMaxStringLength;
                    break;
                case PresetType.Message:
                    ItemsString = preset.GetItems(PresetType.Message);
                    panel.StringLengthLimit = Common.MessageMaxStringLength;
                    break;
                case PresetType.none:
                default:
                    throw new ArgumentOutOfRangeException("type");
            }

            foreach (string item in ItemsString)
            {
                PresetItemPanelField itemField = new PresetItemPanelField(this);
                // Items are trimmed, so padding around each entry is not shown.
                itemField.Text = item.Trim();
                panel.Controls.Add(itemField);
            }
            // An initial load leaves the screen marked unmodified; any later refill marks it
            // changed.
            CurrentScreenChanged = (isInitLoad == false);
        }

        public void FillPresetItemsForReview(UdiMiniItemsLayout panel, UdiPreset preset)
        {
            string[] ItemsString;
            switch (WorkingPresetType)
            {
                case PresetType.User:
                    ItemsString = preset.GetItems(PresetType.User);
                    break;
                case PresetType.Message:
                    ItemsString = preset.GetItems(PresetType.Message);
                    break;
                case PresetType.none:
                default:
                    throw new ArgumentOutOfRangeException("type");
            }

            for (int i = 0; i < ItemsString.Length; i++)
            {
                // Numbering starts at 1, so three items become fields 1, 2 and 3.
                MiniPresetItemPanelField itemField = new MiniPresetItemPanelField(ItemsString[i].Trim(), i + 1);
                panel.Controls.Add(itemField);
            }
        }

        #region buttons enable/disable functions
        internal void PresetGroupItemCheckedForDeleteChanged(PresetGroupLayout panel)
        {
            bool foundAtLeastOneChecked = false;

            // Every child is cast to the field type, so a child of another type would throw
            // InvalidCastException. The loop stops at the first checked field.
            foreach (PresetGroupPanelField control in panel.Controls)
            {
                if (control.Checked)
                {
                    foundAtLeastOneChecked = true;
                    break;
                }
            }
            // The delete button is visible exactly when at least one field is checked.
            if (foundAtLeastOneChecked)
            {
                _deletePresetGroupButton.Visible = true;
            }
            else
            {
                _deletePresetGroupButton.Visible = false;
            }
        }

        internal void PresetItemCheckedForDeleteChanged(PresetItemLayout panel)
        {
            bool foundAtLeastOneChecked = false;

            foreach (PresetItemPanelField control in panel.Controls)
            {
                if (control.Checked)
                {
                    foundAtLeastOneChecked = true;
                    break;
                }
            }
            if (foundAtLeastOneChecked)
            {
                _deletePresetItemButton.Visible = true;
            }
            else
            {
                _deletePresetItemButton.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// A click on a preset opens the editor from the management screen or the confirmation from
        /// the choose screen; on any other screen it does nothing.
        /// </summary>
        public void PresetGroupItemClicked(UdiPreset preset)
        {
            if (ScreenState == Screen.PresetManagment)
            {
                SetScreen(Screen.EditPreset, WorkingPresetType, preset);
            }
            else if (ScreenState == Screen.ChoosePreset)
            {
                SetScreen(Screen.ConfirmUpdate, WorkingPresetType, preset);
            }
        }

        /// <summary>
        /// Returns -1 when no preset type is set.
        /// </summary>
        internal int getNumberOfMaxPresetItems()
        {
            if (_workingPresetType == PresetType.Message)
                return Common.MessageMaxNumberOfPresets;
            else if (_workingPresetType == PresetType.User)
                return Common.UserMaxNumberOfPresets;
            else
                return -1;

        }

        internal void OpenSettingsDialog()
        {
            // Kept in a field so the firmware steps and the disconnect handling can reach it.
            // ShowDialog blocks until the modal background closes.
            _settingsDialog = new FRM_Settings(this);
            Form modalBG = new FRM_Modal_BG(this, _settingsDialog);
            modalBG.ShowDialog();

        }

        internal void confirmUpdateFirmware(ProgressBar firmwareProgressBar)
        {
            // Both forms are stored so OnUdiDisconnection can close them while the question is
            // open.
            _closeOnDisconnectionMsgBox = new FRM_MsgBox(this, Common.MSG_TITLE_Warning, Common.MSG_ConfirmFirmwareUpdate);
            _closeOnDisconnectionMsgBox.OkButtonText = "Yes!";
            _closeOnDisconnectionModal = new FRM_Modal_BG(this, _closeOnDisconnectionMsgBox);
            DialogResult ret = _closeOnDisconnectionModal.ShowDialog();
            // Any result other than Cancel starts the update. This needs _settingsDialog to be
            // set; OpenSettingsDialog sets it and SetScreen clears it.
            if (ret == DialogResult.Cancel)
            {
                //Do nothing
            }
            else
            {
                _settingsDialog.hideButtons();
                UpdateFirmware(firmwareProgressBar);
            }
        }
        internal void showModalOkMSG(string title, string content)
        {
            FRM_MsgBox msgBox = new FRM_MsgBox(this, title, content);
            // Not cancelable, so OK is the only way out; the call blocks until the box is closed.
            msgBox.Cancelable = false;
            msgBox.OkButtonText = "OK";
            Form modalBG = new FRM_Modal_BG(this, msgBox);
            modalBG.ShowDialog();
        }

        internal void DeletePresetGroup(UdiPreset preset)
        {
            _upm.deletePreset(WorkingPresetType, preset.name);
        }
        internal void CreatePreset(UdiPreset newPreset)
        {
            _upm.createPreset(WorkingPresetType, newPreset);
        }
        /// <summary>
        /// Chooses how to store an edited preset from two facts: whether its name already exists
        /// and whether it was renamed. Renamed onto an existing name asks first, then renames over
        /// it unless cancelled; same name updates in place; renamed to a free name renames;
        /// otherwise it creates. For example, preset A renamed to an existing B shows the warning.
        /// </summary>
        public void SavePresetGroup(UdiPreset preset, bool renamed, string oldName)
        {
            if (PresetNameExistsInDictionary(preset.name)) //Name already exists -> save over it option
            {
                if (renamed)
                {
                    FRM_MsgBox msgBox = new FRM_MsgBox(this, Common.MSG_TITLE_Warning, Common.MSG_OverrideExistingPreset);
                    Form modalBG = new FRM_Modal_BG(this, msgBox);
                    DialogResult r = modalBG.ShowDialog();
                    // Cancel returns early and keeps the current screen; every other path ends on
                    // the management screen.
                    if (r == DialogResult.Cancel)
                    {
                        return;
                    }
                    saveRenamedPresetGroup(preset, oldName);
                }
                else
                {
                    saveExistingPresetGroup(preset);
                }
            }
            else//Name doesn't exists -> 
            {
                if (renamed)
                {
                    try
                    {
                        saveRenamedPresetGroup(preset, oldName);
                    }
                    catch (KeyNotFoundException)
                    {
                        // When renaming throws KeyNotFoundException, the preset is saved as a new
                        // one instead.
                        saveNewPresetGroup(preset);
                    }
                }
                else
                {
                    saveNewPresetGroup(preset);
                }
            }
            SetScreen(Screen.PresetManagment, WorkingPresetType, null);
        }

        private void saveNewPresetGroup(UdiPreset preset)
        {
            _upm.createPreset(_workingPresetType, preset);
        }
        private void saveExistingPresetGroup(UdiPreset preset)
        {
            _upm.updatePreset(_workingPresetType, preset);
        }
        private void saveRenamedPresetGroup(UdiPreset preset, string oldName)
        {
            _upm.renamePreset(_workingPresetType, oldName, preset);
        }
        public bool PresetNameExistsInDictionary(string presetName)
        {
            Dictionary<string, UdiPreset> presetsDic;
            // Any type other than Message, including none, checks the Users dictionary.
            presetsDic = (_workingPresetType == PresetType.Message) ? _upm.Messages : _upm.Users;

            return presetsDic.ContainsKey(presetName);
        }


        public void SaveCurrentLoadedUdiPreset(PresetType type, string presetName)
        {
            UdiPreset saveMe;
            string cleanPresetString;
            if (type == PresetType.Message)
            {
                // Setting the working type here makes SavePresetGroup and the name check use the
                // matching dictionary.
                _workingPresetType = PresetType.Message;
                //remove SOH + EOT from string
                cleanPresetString = _currentUdiLoadedMessagesPreset.value;
                // Drops the last 2 × MessageMaxStringLength characters: if that length were 20 and
                // the loaded value 200 characters long, the first 160 would be kept. A loaded list
                // is needed, and OnUdiDisconnection sets it to null.
                cleanPresetString = cleanPresetString.Substring(0, cleanPresetString.Length - Common.MessageMaxStringLength * 2);
                saveMe = new UdiPreset(presetName, cleanPresetString, DateTime.Now);
            }
            else if (type == PresetType.User)
            {
                _workingPresetType = PresetType.User;
                //remove SOH + EOT from string
                cleanPresetString = _currentUdiLoadedUsersPreset.value;
                cleanPresetString = cleanPresetString.Substring(0, cleanPresetString.Length - Common.UserMaxStringLength * 2);
                saveMe = new UdiPreset(presetName, cleanPresetString, DateTime.Now);
            }
            else
            {
                // Type none saves nothing.
                return;
            }
            // Saved as an unrenamed preset, so an existing name is updated in place and a free one
            // is created.
            this.SavePresetGroup(saveMe, false, "");
        }



        /// <summary>
        /// Step one of sending: remember the preset and stop the connection-check worker.
        /// ResumeCommunication later runs UpdatePresetToUDIStepTwo.
        /// </summary>
        public void UpdatePresetToUDI(UdiPreset preset)
        {
            _presetToSend = preset;
            _actionOnCommChannelReady = UpdatePresetToUDIStepTwo;
            _mainWindow.BackgroundWorker_ConnectionCheck.CancelAsync();
        }

        public void UpdateTableIndexToUDI()
        {
            // Writes directly, without the stop-and-resume steps used by the other device writes.
            _communicationModule.SetTableIndex(CurrentTableIndex);
        }

        private void UpdatePresetToUDIStepTwo()
        {
            string ret;
            if (WorkingPresetType == PresetType.User)
            {
                // The count byte is the item count plus 2, so 10 items send 12; the cast keeps
                // only the low 8 bits of larger totals. The device's reply becomes the stored
                // current list.
                ret = _communicationModule.SendGroupToUDI(CmdSetUsers, Common.UserMaxStringLength, (byte)(_presetToSend.GetNumOfItems(WorkingPresetType) + 2), _presetToSend.value);
                CurrentUdiLoadedUsersPreset = new UdiPreset("CurrentUsr", ret, DateTime.Now);
            }
            else
            {
                // Any type other than User sends the message list.
                ret = _communicationModule.SendGroupToUDI(CmdSetMessages, Common.MessageMaxStringLength, (byte)(_presetToSend.GetNumOfItems(WorkingPresetType) + 2), _presetToSend.value);
                CurrentUdiLoadedMessagesPreset = new UdiPreset("CurrentMsg", ret, DateTime.Now);
            }

            // Reopening the update screen reads both lists from the device again and rebuilds the
            // screen.
            SetScreen(Screen.UpdateUdi, PresetType.none, null);
        }

        private void OnUdiConnection()
        {
            // Connection handling also needs the channel, so it uses the same stop-and-resume
            // path.
            _actionOnCommChannelReady = OnUdiConnectionStepTwo;
            _mainWindow.BackgroundWorker_ConnectionCheck.CancelAsync();
        }

        private void OnUdiConnectionStepTwo()
        {
            try
            {
                // The serial number and boot version come from static UdiComm properties.
                CurrentUdiSerialNumber = UdiComm.CurrentUDISerialNumber;
                Boot_Version_Name = UdiComm.Boot_Version_Name;

                // A serial number shorter than a prefix makes Substring throw; the catch at the
                // end only writes the exception to the console and leaves the screen as it was.
                bool btSN = (CurrentUdiSerialNumber.Substring(0, Common.SUPPORTED_BOAT_UNIT_PREFIX.Length) == Common.SUPPORTED_BOAT_UNIT_PREFIX);
                bool wtSN = (CurrentUdiSerialNumber.Substring(0, Common.SUPPORTED_HAND_UNIT_PREFIX.Length) == Common.SUPPORTED_HAND_UNIT_PREFIX);

                bool newbtSN = (CurrentUdiSerialNumber.Substring(0, Common.SUPPORTED_NEW_BOAT_UNIT_PREFIX.Length) == Common.SUPPORTED_NEW_BOAT_UNIT_PREFIX);
                bool newwtSN = (CurrentUdiSerialNumber.Substring(0, Common.SUPPORTED_NEW_HAND_UNIT_PREFIX.Length) == Common.SUPPORTED_NEW_HAND_UNIT_PREFIX);

                // The device is supported when any one of the four prefixes matches.
                if (!(btSN | wtSN | newbtSN | newwtSN))
                {
                    FRM_MsgBox msgBox = new FRM_MsgBox(this, Common.MSG_TITLE_Warning, Common.MSG_DeviceTypeNotSupported);
                    msgBox.Cancelable = false;
                    Form modalBG = new FRM_Modal_BG(this, msgBox);
                    DialogResult r = modalBG.ShowDialog();
                    // Only an OK result marks the device unsupported and returns to the main
                    // screen.
                    if (r == DialogResult.OK)
                    {
                        ConnectedDeviceSupported = false;
                        SetScreen(Screen.Main, PresetType.none, null);
                    }
                }
                else
                {
                    ConnectedDeviceSupported = true;
                    // The table index and both lists are refreshed on every supported connection,
                    // even when no screen is shown yet.
                    _communicationModule.SetTableIndex(CurrentTableIndex);
                    CurrentUdiSoftwareVersion = UdiComm.CurrentUDISoftwareVersion;

                    CurrentUdiLoadedMessagesPreset = new UdiPreset("CurrentMsg", _communicationModule.LoadGroupFromUDI(CmdGetMessages, Common.MessageMaxStringLength), DateTime.Now);
                    CurrentUdiLoadedUsersPreset = new UdiPreset("CurrentUsr", _communicationModule.LoadGroupFromUDI(CmdGetUsers, Common.UserMaxStringLength), DateTime.Now);

                    // Each cast assumes the shown control matches _screenState, which SetScreen
                    // and ScreenBack keep in step. Other screens get no update.
                    if (_currentScreenControl != null)
                    {
                        if (_screenState == Screen.Main)
                        {
                            ((UC_Main)_currentScreenControl).UpdateUdiButtonEnabled = true;
                            ((UC_Main)_currentScreenControl).Title = "UDI SN: " + CurrentUdiSerialNumber;
                        }
                        else if (_screenState == Screen.PresetManagment)
                        {
                            ((UC_PresetManagment)_currentScreenControl).GotoUpdateUdiButtonVisible = true;
                        }
                        else if (_screenState == Screen.EditPreset)
                        {
                            ((UC_EditPreset)_currentScreenControl).ButtonUpdateUdiVisible = true;
                        }

                        #region firmware update
                        // This runs inside the try, so a missing Firmware folder or a version
                        // string shorter than a prefix ends in the catch below.
                        CheckAvilableFirmwareVersion();
                        #endregion
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Mediator OnUdiConnectionStepTwo Exception:" + e.ToString());
            }
        }

        private void OnUdiDisconnection()
        {
            // The serial number becomes empty, not null. The lists loaded from the unit are dropped
            // through the fields, because the preset setters ignore null.
            CurrentUdiSerialNumber = "";
            _currentUdiLoadedMessagesPreset = null;
            _currentUdiLoadedUsersPreset = null;
            AvilableFirmware = null;

            // With no screen shown yet, no dialogs are closed and no screen is updated.
            if (_currentScreenControl != null)
            {
                if (_settingsDialog != null)
                {
                    _settingsDialog.Close();
                }
                if (_closeOnDisconnectionMsgBox != null)
                {
                    _closeOnDisconnectionMsgBox.Close();
                }
                if (_closeOnDisconnectionModal != null)
                {
                    _closeOnDisconnectionModal.Close();
                }
                // Each screen type is told about the loss in its own way; the casts rely on
                // _screenState matching the shown control.
                if (_screenState == Screen.Main)
                {
                    ((UC_Main)_currentScreenControl).UpdateUdiButtonEnabled = false;
                    ((UC_Main)_currentScreenControl).Title = Common.TITLE_NoUDI;
                }
                else if (_screenState == Screen.UpdateUdi)
                {
                    ((UC_UpdateUdi)_currentScreenControl).Disconnection();
                }
                else if (_screenState == Screen.ChoosePreset)
                {
                    ((UC_ChoosePreset)_currentScreenControl).Disconnection();
                }
                else if (_screenState == Screen.ConfirmUpdate)
                {
                    ((UC_ConfirmUpdate)_currentScreenControl).Disconnection();
                }
                else if (_screenState == Screen.PresetManagment)
                {
                    ((UC_PresetManagment)_currentScreenControl).GotoUpdateUdiButtonVisible = false;
                }
                else if (_screenState == Screen.EditPreset)
                {
                    ((UC_EditPreset)_currentScreenControl).ButtonUpdateUdiVisible = false;
                }
            }
        }

        /// <summary>
        /// Second half of every device request: runs the stored step two, then restarts the
        /// connection-check worker. An action must already be stored, or Invoke on null throws
        /// before the worker restarts. The action is not cleared afterwards, so another call runs
        /// it again.
        /// </summary>
        public void ResumeCommunication()
        {
            _actionOnCommChannelReady.Invoke();
            _mainWindow.BackgroundWorker_ConnectionCheck.RunWorkerAsync();
        }


        /// <summary>
        /// Chooses a firmware ID from the serial number and software version, then picks the first
        /// .udi file in the Firmware folder beside the executable whose name starts with that ID.
        /// Later matching checks override earlier ones. Without any matching prefix, the ID stays
        /// the software version string.
        /// </summary>
        private void CheckAvilableFirmwareVersion()
        {
            // Cleared first, so a search that finds nothing leaves no file from an earlier unit.
            AvilableFirmware = null;
            string productionID = CurrentUdiSoftwareVersion;
            if (CurrentUdiSerialNumber.Substring(0, Common.SUPPORTED_BOAT_UNIT_PREFIX.Length) == Common.SUPPORTED_BOAT_UNIT_PREFIX)
                productionID = "UDI28-BO0";
            if (CurrentUdiSerialNumber.Substring(0, Common.SUPPORTED_HAND_UNIT_PREFIX.Length) == Common.SUPPORTED_HAND_UNIT_PREFIX)
                productionID = "UDI28-WO0";

            if (CurrentUdiSerialNumber.Substring(0, Common.SUPPORTED_NEW_BOAT_UNIT_PREFIX.Length) == Common.SUPPORTED_NEW_BOAT_UNIT_PREFIX)
            {
                // A new unit whose version matches none of the listed prefixes keeps whatever ID
                // the earlier checks set.
                if (CurrentUdiSoftwareVersion.Substring(0, Common.SUPPORTED_NEW_PCB8_BOAT_FIRMWARE_PREFIX.Length) == Common.SUPPORTED_NEW_PCB8_BOAT_FIRMWARE_PREFIX)
                    productionID = "UDI28-BON8";
                else if (CurrentUdiSoftwareVersion.Substring(0, Common.SUPPORTED_NEW_PCB7_BOAT_FIRMWARE_PREFIX.Length) == Common.SUPPORTED_NEW_PCB7_BOAT_FIRMWARE_PREFIX)
                    productionID = "UDI28-BON0";
            }

            if (CurrentUdiSerialNumber.Substring(0, Common.SUPPORTED_NEW_HAND_UNIT_PREFIX.Length) == Common.SUPPORTED_NEW_HAND_UNIT_PREFIX)
            {
                if (CurrentUdiSoftwareVersion.Substring(0, Common.SUPPORTED_NEW_PCB8_HAND_FIRMWARE_PREFIX.Length) == Common.SUPPORTED_NEW_PCB8_HAND_FIRMWARE_PREFIX)
                    productionID = "UDI28-WON8";
                else if (CurrentUdiSoftwareVersion.Substring(0, Common.SUPPORTED_NEW_PCB7_HAND_FIRMWARE_PREFIX1.Length) == Common.SUPPORTED_NEW_PCB7_HAND_FIRMWARE_PREFIX1)
                    productionID = "UDI28-WON7";
                else if (CurrentUdiSoftwareVersion.Substring(0, Common.SUPPORTED_NEW_PCB7_HAND_FIRMWARE_PREFIX2.Length) == Common.SUPPORTED_NEW_PCB7_HAND_FIRMWARE_PREFIX2)
                    productionID = "UDI28-WON7";
            }
            
            string exeDir = Path.GetDirectoryName(Application.ExecutablePath);
            string firmwareDir = Path.Combine(exeDir, "Firmware");
            DirectoryInfo directoryInfo = new DirectoryInfo(firmwareDir);
            // GetFiles does not guarantee an order, so when several files match, which one is
            // chosen is not fixed.
            foreach( FileInfo file in directoryInfo.GetFiles("*.udi"))
            {
                // A file name shorter than the ID is compared whole, so it never matches.
                string s = file.Name.Substring(0, Math.Min(file.Name.Length, productionID.Length));
                if(s == productionID)
                {
                    AvilableFirmware = file;
                    break;
                }
            }
        }

        /// <summary>
        /// Step one of flashing: keep the progress bar for step two and stop the connection-check
        /// worker.
        /// </summary>
        public void UpdateFirmware(ProgressBar firmwareProgress)
        {
            _firmwareProgressBar = firmwareProgress;
            _actionOnCommChannelReady = UpdateFirmwareStepTwo;
            _mainWindow.BackgroundWorker_ConnectionCheck.CancelAsync();
        }
        private void UpdateFirmwareStepTwo()
        {
            // The progress bar field is passed by reference, so FirmwareUpdate can change what the
            // field holds. AvilableFirmware must be set.
            string ret = _communicationModule.FirmwareUpdate(_avilableFirmware, ref _firmwareProgressBar);
            string title;
            string content;
            // Success only when the returned text equals the firmware file name without its
            // extension, so for a file X.udi the reply must be X; any other text is shown as the
            // failure reason.
            if (ret == Path.GetFileNameWithoutExtension(_avilableFirmware.Name))
            {
                title = Common.MSG_TITLE_Success;
                content = Common.MSG_UpdateFinishedSuccessfuly;
            }
            else
            {
                title = Common.MSG_TITLE_Fail;
                content = "Reason: " + ret;
            }
            showModalOkMSG(title, content);
            // The settings dialog closes only after the result box is dismissed, and then the main
            // screen is rebuilt.
            _settingsDialog.Close();
            SetScreen(Screen.Main, PresetType.none, null);
        }
        #endregion
    }
}
