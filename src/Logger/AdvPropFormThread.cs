using System;
using System.Threading;
using System.Windows.Forms;
using Maintenance;

namespace Logger
{
    /// <summary>
    /// Runs the advanced settings form in its own STA message loop so it can open from a non-UI
    /// thread.
    /// </summary>
    internal class AdvPropFormThread
    {
        private Thread showWinThread = null;

        /// <summary>
        /// Show the advanced settings form on the new thread
        /// </summary>
        private void ShowAdvPropForm()
        {
            try
            {
                frmAdvProperties form = new frmAdvProperties();
                Application.EnableVisualStyles();
                Application.Run(form);
            }
            catch (Exception ex)
            {
                ErrLogManager.Instance.LogMessage("ERROR", "[AdvPropFormThread] " + ex.Message);
            }
        }

        /// <summary>
        /// Blocks the caller until the form closes. The null check only refuses a second call while
        /// a first call on the same instance is still waiting.
        /// </summary>
        public void ShowDialog()
        {
            if (showWinThread == null)
            {
                this.showWinThread = new Thread(ShowAdvPropForm);
                showWinThread.IsBackground = true;
                // Windows Forms needs a single-threaded apartment, and the state must be set
                // before Start.
                showWinThread.SetApartmentState(ApartmentState.STA);
                showWinThread.Name = "AdvPropertiesWinThread";
                showWinThread.Start();
                showWinThread.Join();
                // Cleared after Join so the dialog can be opened again.
                this.showWinThread = null;
            }
            else
            {
                ErrLogManager.Instance.LogMessage("ERROR", "Could not start Advanced properties dialog");
            }
        }

    }



}
