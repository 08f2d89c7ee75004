/*
 * Shows the connected unit's serial number with its user and message preset lists side by side,
 * and routes every button press to the shared mediator. The constructor stores the mediator and
 * the two presets, builds the designer controls, sets the net-table button text, then adds a
 * header row and a button row to the two-column layout. On Load the remaining rows are filled in
 * pairs, one users cell and one messages cell per row. Save-as and disconnection flows show a
 * dialog inside an FRM_Modal_BG wrapper and act only when it returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PritaVan.GUI.Forms;
using static PritaVan.Common;
using PritaVan;
using PritaVan.GUI.Panel;
using PritaVan.GUI.PanelField;

namespace PritaVan
{
    public partial class UC_UpdateUdi : System.Windows.Forms.UserControl
    {
        private Mediator _mediator;
        /// <summary>
        /// Read only on Load, through GetItems(PresetType.User), to fill the left column.
        /// </summary>
        private UdiPreset _users;
        /// <summary>
        /// Read only on Load, through GetItems(PresetType.Message), to fill the right column.
        /// </summary>
        private UdiPreset _messages;
        private UdiPreset _preset;
        /// <summary>
        /// Created in InitializeComponent with ColumnCount 2. Controls are always added in
        /// users/messages pairs, so each users cell lands in the left column and its messages
        /// partner in the right.
        /// </summary>
        private UdiDualMiniItemsLayout _presetDualMiniLayout;
        static private string PANEL_TITLE = "{0} Management";

        #region Initialize Functions

        public UC_UpdateUdi(Mediator mediator, UdiPreset users, UdiPreset messages)
        {
            _mediator = mediator;
            _users = users;
            _messages = messages;
            // Must run before NetTableSelect_set and the layout additions below, because both use
            // controls that InitializeComponent creates.
            InitializeComponent();
            NetTableSelect_set();

            {
                //adding "users" title
                Label lblAddUsers = new Label {AutoSize = true, Font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177))), Text = "Users", ForeColor = Colors.C5_RegularText};
                Label lblAddMessages = new Label { AutoSize = true, Font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177))), Text = "Messages", ForeColor = Colors.C5_RegularText };

                //adding "UpdateUsers"/"UpdateMessages"/"savUsersAs"/"savMessagesAs" button
                Button btnUpdateUsers = new Button
                {
                    BackgroundImage = global::PritaVan.Properties.Resources.pridevio_blue_btn_no_text,
                    Cursor = System.Windows.Forms.Cursors.Hand,
                    FlatAppearance = { BorderSize = 0 },
                    FlatStyle = System.Windows.Forms.FlatStyle.Flat,
                    Font = new Font("Arial", 12F),
                    ForeColor = Colors.C1_MainWindowBG,
                    Size = new System.Drawing.Size(159, 35),
                    Text = "Update Users",
                    UseVisualStyleBackColor = true,
                };
                btnUpdateUsers.Click += new System.EventHandler(this.btnUpdateUsers_Click);

                Button btnUpdateMessages = new Button
                {
                    BackgroundImage = global::PritaVan.Properties.Resources.pridevio_blue_btn_no_text,
                    Cursor = System.Windows.Forms.Cursors.Hand,
                    FlatAppearance = { BorderSize = 0 },
                    FlatStyle = System.Windows.Forms.FlatStyle.Flat,
                    Font = new Font("Arial", 12F),
                    ForeColor = Colors.C1_MainWindowBG,
                    Size = new System.Drawing.Size(159, 35),
                    Text = "Update Messages",
                    UseVisualStyleBackColor = true,
                };
                btnUpdateMessages.Click += new System.EventHandler(this.btnUpdateMessages_Click);

                Button btnSaveAsUsers = new Button
                {
                    BackgroundImage = global::PritaVan.Properties.Resources.pridevio_blue_btn_no_text,
                    Cursor = System.Windows.Forms.Cursors.Hand,
                    FlatAppearance = { BorderSize = 0 },
                    FlatStyle = System.Windows.Forms.FlatStyle.Flat,
                    Font = new Font("Arial", 12F),
                    ForeColor = Colors.C1_MainWindowBG,
                    Size = new System.Drawing.Size(159, 35),
                    Text = "Save As...",
                    UseVisualStyleBackColor = true,
                };
                btnSaveAsUsers.Click += new System.EventHandler(this.btnUsersSaveAs_Click);

                Button btnSaveAsMessages = new Button
                {
                    BackgroundImage = global::PritaVan.Properties.Resources.pridevio_blue_btn_no_text,
                    Cursor = System.Windows.Forms.Cursors.Hand,
                    FlatAppearance = { BorderSize = 0 },
                    FlatStyle = System.Windows.Forms.FlatStyle.Flat,
                    Font = new Font("Arial", 12F),
                    ForeColor = Colors.C1_MainWindowBG,
                    Size = new System.Drawing.Size(159, 35),
                    Text = "Save As...",
                    UseVisualStyleBackColor = true,
                };
                btnSaveAsMessages.Click += new System.EventHandler(this.btnMessagesSaveAs_Click);
            
                //creating flow panel for the buttons to appear in center of its cell
                 FlowLayoutPanel updateUsersPanelButtons =  new FlowLayoutPanel() 
                 {  Controls = { btnUpdateUsers, btnSaveAsUsers }, 
                    Size=new System.Drawing.Size(10, 40),
                     Dock= System.Windows.Forms.DockStyle.Fill,
                 };
                 FlowLayoutPanel updateMessagesPanelButtons = new FlowLayoutPanel()
                 {
                     Controls = { btnUpdateMessages, btnSaveAsMessages },
                     Size = new System.Drawing.Size(10, 40),
                     Dock = System.Windows.Forms.DockStyle.Fill,
                 };


                //adding everything to the CELL
                _presetDualMiniLayout.Controls.Add(lblAddUsers);
                // The two titles are added first, then the two button panels, so the titles form
                // the first row and the buttons the second.
                _presetDualMiniLayout.Controls.Add(lblAddMessages);
                _presetDualMiniLayout.Controls.Add(updateUsersPanelButtons);
                _presetDualMiniLayout.Controls.Add(updateMessagesPanelButtons);

            }
        }

        #endregion

        private void btnMessagesSaveAs_Click(object sender, EventArgs e)
        {
            // The dialog title is built from Common.TITLE_SaveAsPreset and the preset type's enum
            // name. The name field starts out empty.
            FRM_PresetGroupName miniForm = new FRM_PresetGroupName(_mediator, string.Format(Common.TITLE_SaveAsPreset, PresetType.Message.ToString()), "");

            // The name form is shown inside FRM_Modal_BG, and the wrapper's DialogResult decides
            // whether to save. Forms shown with ShowDialog are not disposed on close, so both are
            // disposed explicitly after PresetName has been read.
            Form blackForm = new FRM_Modal_BG(_mediator, miniForm);
            DialogResult result = blackForm.ShowDialog();

            if (result == DialogResult.OK)
            {
                _mediator.SaveCurrentLoadedUdiPreset(PresetType.Message, miniForm.PresetName);
            }
            blackForm.Dispose();
            miniForm.Dispose();
        }

        private void btnUsersSaveAs_Click(object sender, EventArgs e)
        {
            FRM_PresetGroupName miniForm = new FRM_PresetGroupName(_mediator, string.Format(Common.TITLE_SaveAsPreset, PresetType.User.ToString()), "");

            Form blackForm = new FRM_Modal_BG(_mediator, miniForm);
            DialogResult result = blackForm.ShowDialog();

            if (result == DialogResult.OK)
            {
                _mediator.SaveCurrentLoadedUdiPreset(PresetType.User, miniForm.PresetName);
            }
            blackForm.Dispose();
            miniForm.Dispose();
        }

        private void btnUpdateUsers_Click(object sender, System.EventArgs e)
        {
            // Opens the ChoosePreset screen for the user preset type. The third argument is null.
            _mediator.SetScreen(Screen.ChoosePreset, PresetType.User, null);
        }

        private void btnUpdateMessages_Click(object sender, System.EventArgs e)
        {
            _mediator.SetScreen(Screen.ChoosePreset, PresetType.Message, null);
        }

        private void UC_UpdateUdi_Load(object sender, EventArgs e)
        {

            // Docking is set at Load rather than in the designer, so the control fills whatever
            // parent it has been placed in.
            this.Dock = DockStyle.Fill;

            lblTitle.Text = "SN: " + _mediator.CurrentUdiSerialNumber;

            #region Initialize Layout

            string[] users = _users.GetItems(PresetType.User);
            string[] messages = _messages.GetItems(PresetType.Message);

            // The row count comes from the longer list, so the shorter side is padded with
            // placeholders.
            int loopDepth = Math.Max(users.Length, messages.Length); //getting the amount of cells to create in each row

            //adding all the existing presetcells from the preset list
            //we reduce the list to miss the defaults
            Control controlToAdd;
            // The loop runs loopDepth-1 times, but a real item is placed only while Length-2 > i,
            // so the last two entries of each array are never shown. Example: 5 users and 3
            // messages give loopDepth 5 and i from 0 to 3. Users fill i 0–2, messages fill only i
            // 0, and every other cell gets an empty Label. If both arrays are empty, the bound is
            // -1 and no rows are added.
            for (int i = 0; i < loopDepth-1; i++)
            {
                //users row
                if (users.Length-2 > i)
                {
                    // The second argument is the 1-based position shown for the item.
                    controlToAdd = new MiniPresetItemPanelField(users[i], (i+1));
                }
                else //adding dummies
                {
                    // The empty Label keeps the pair count even, so later message cells stay in
                    // the right-hand column.
                    controlToAdd = new Label();
                }
                _presetDualMiniLayout.Controls.Add(controlToAdd);
                //messages row
                if (messages.Length-2 > i)
                {
                    controlToAdd = new MiniPresetItemPanelField(messages[i], (i + 1));
                }
                else //adding dummies
                {
                    controlToAdd = new Label();
                }
                _presetDualMiniLayout.Controls.Add(controlToAdd);
            }
            
            #endregion
            
            // Runs after lblTitle.Text is set because the title auto-sizes and its new width
            // decides where the settings button goes.
            updateSettingsButtonLocation();
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            _mediator.SetScreen(Screen.Main, PresetType.none, null);
        }

        void updateSettingsButtonLocation()
        {
            // Places the settings button 5 pixels past the right edge of the title and keeps its
            // current Y.
            Point loc = new Point(lblTitle.Location.X + lblTitle.Size.Width + 5, btnSettings.Location.Y);
            btnSettings.Location = loc;
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            _mediator.OpenSettingsDialog();
        }
        #region Events

        /// <summary>
        /// Marks the connection label as disconnected, then shows a warning that cannot be
        /// cancelled. Only an OK result returns to the Main screen.
        /// </summary>
        public void Disconnection()
        {
            lblConnected.Text = "Disconnected!";
            lblConnected.ForeColor = Colors.C8_DisconnectedText;

            FRM_MsgBox miniForm = new FRM_MsgBox(_mediator, Common.MSG_TITLE_Warning, Common.MSG_UdiDisconnected);
            miniForm.Cancelable = false;
            Form blackForm = new FRM_Modal_BG(_mediator, miniForm);
            DialogResult result = blackForm.ShowDialog();

            if (result == DialogResult.OK)
            {
                _mediator.SetScreen(Screen.Main, PresetType.none, null);
            }
            blackForm.Dispose();
            miniForm.Dispose();
        }

        public void NetTableSelect_set()
        {
            // Index 1 shows "Net 1 Tables", and any other value shows "Net 2 Tables".
            if (_mediator.CurrentTableIndex == 1)
            {
                NetTableSelect_btn.Text = "Net 1 Tables";
            }
            else { NetTableSelect_btn.Text = "Net 2 Tables"; }
            // Repaints the control so the new button text appears at once.
            this.Refresh();
        }

        private void NetTableSelect_btn_Click(object sender, EventArgs e)
        {
            // Toggles the index: 1 becomes 2, and any other value becomes 1.
            if (_mediator.CurrentTableIndex == 1)
            {
                _mediator.CurrentTableIndex = 2;
            }
            else { _mediator.CurrentTableIndex = 1; }
            // The index is changed first, so the button text and the mediator hold the new value
            // before UpdateTableIndexToUDI runs. The UpdateUdi screen is then set again after that
            // call.
            NetTableSelect_set();
            _mediator.UpdateTableIndexToUDI();
            _mediator.SetScreen(Screen.UpdateUdi, PresetType.none, null);
        }
        #endregion
    }
}
