using System;
using System.Windows.Forms;
using Maintenance;

namespace Logger
{
    /// <summary>
    /// Advanced settings dialog. OK applies the edited PropInfo and saves snooper.ini, Cancel
    /// leaves the settings as they were.
    /// </summary>
    internal class frmAdvProperties : Form
    {
        private PropertyGrid propertyGrid = new PropertyGrid();
        private FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public frmAdvProperties()
        {
            this.Text = "Advanced properties";
            this.Size = new System.Drawing.Size(500, 600);
            this.propertyGrid.Dock = DockStyle.Fill;
            this.propertyGrid.SelectedObject = new PropInfo();
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            this.buttonPanel.Height = 35;
            this.buttonPanel.Controls.Add(this.btnCancel);
            this.buttonPanel.Controls.Add(this.btnOK);
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.buttonPanel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ((IPropGridProperties)this.propertyGrid.SelectedObject).Apply();
            IniSettings.Save();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
