/*
 * The main window gives itself to the Mediator, which puts screens in it through ChangeScreen. On
 * load, a background worker checks the unit every 250 ms and reports 1 or 0 as its progress value.
 * The UI thread turns each report into the Mediator's UdiConnectionStatus. When the worker stops
 * by cancellation, the Mediator's ResumeCommunication is called.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using DiveSimApp;

namespace PritaVan
{
    public partial class FRM_UDI_Manager : Form
    {
        private Mediator _mediator;

        public BackgroundWorker BackgroundWorker_ConnectionCheck
        {
            get { return backgroundWorkerConnectionCheck; }
        }

        public FRM_UDI_Manager()
        {
            InitializeComponent();
            _mediator = Mediator.getInstance(this);
            _mediator.SetScreen(Screen.Main, PresetType.none, null);
        }

        public void ChangeScreen(UserControl screen)
        {
            // The old screen is removed first, so only one screen fills the window at a time.
            Controls.Clear();
            screen.Dock = DockStyle.Fill;
            Controls.Add(screen);
        }

        private void FRM_UDI_Manager_Load(object sender, EventArgs e)
        {
            backgroundWorkerConnectionCheck.RunWorkerAsync();
        }

        private void backgroundWorkerConnectionCheck_DoWork(object sender, DoWorkEventArgs e)
        {
            // The unit is checked a few times a second until Mediator cancels the worker to have
            // the channel to itself.
            while (!backgroundWorkerConnectionCheck.CancellationPending)
            {
                // The progress value is only a flag: 1 for connected, 0 otherwise.
                backgroundWorkerConnectionCheck.ReportProgress(UdiComm.IsUdiConnected() ? 1 : 0);
                Thread.Sleep(250);
            }
            e.Cancel = true;
        }

        private void backgroundWorkerConnectionCheck_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            _mediator.UdiConnectionStatus = (e.ProgressPercentage == 1) ? ConnectionStatus.Connected : ConnectionStatus.Disconnected;
        }

        private void backgroundWorkerConnectionCheck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                // The loop only exits on cancellation, which sets e.Cancel. An exception from
                // IsUdiConnected leaves Cancelled false, so communication does not resume.
                _mediator.ResumeCommunication();
            }
        }
    }
}
