/*
 * The constructor does all the work: "/i" or "/install" adds five assemblies from the folder above
 * the startup folder to the global assembly cache, and "/u" or "/uninstall" removes them in a
 * different order. The form then opens minimized, showing "Please wait...", and closes itself once
 * shown.
 */
using Infragistics.Win.UltraWinStatusBar;

namespace GACManager
{
    using System;
    using System.Windows.Forms;
    using System.EnterpriseServices.Internal;

    public class GACManager : System.Windows.Forms.Form
    {
        private UltraStatusBar ultraStatusBar1;
        private System.ComponentModel.IContainer components;

        public GACManager(string argument)
        {
            InitializeComponent();

            // ToLower makes the switch case-insensitive. Any other argument, including the empty
            // string passed by Main, installs and removes nothing.
            if ((argument.ToLower() == "/i") || (argument.ToLower() == "/install"))
            {
                Publish GAC = new Publish();
                // The ".." means the assemblies must sit one folder above the executable.
                GAC.GacInstall(Application.StartupPath + @"\..\DeployLX.Licensing.v3.dll");
                GAC.GacInstall(Application.StartupPath + @"\..\QuickObjects.DBLibrary.dll");
                GAC.GacInstall(Application.StartupPath + @"\..\QuickObjects.TimeZones.dll");
                GAC.GacInstall(Application.StartupPath + @"\..\QuickObjects.ObjectBase.dll");
                GAC.GacInstall(Application.StartupPath + @"\..\QuickObjects.DataSource.dll");
            }
            if ((argument.ToLower() == "/u") || (argument.ToLower() == "/uninstall"))
            {
                Publish GAC = new Publish();
                GAC.GacRemove(Application.StartupPath + @"\..\QuickObjects.DataSource.dll");
                GAC.GacRemove(Application.StartupPath + @"\..\QuickObjects.ObjectBase.dll");
                GAC.GacRemove(Application.StartupPath + @"\..\QuickObjects.DBLibrary.dll");
                GAC.GacRemove(Application.StartupPath + @"\..\QuickObjects.TimeZones.dll");
                GAC.GacRemove(Application.StartupPath + @"\..\DeployLX.Licensing.v3.dll");
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ultraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.SuspendLayout();
            // 
            // ultraStatusBar1
            // 
            this.ultraStatusBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraStatusBar1.Location = new System.Drawing.Point(0, 0);
            this.ultraStatusBar1.Name = "ultraStatusBar1";
            this.ultraStatusBar1.Size = new System.Drawing.Size(212, 42);
            this.ultraStatusBar1.TabIndex = 0;
            this.ultraStatusBar1.Text = "Please wait...";
            this.ultraStatusBar1.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2007;
            // 
            // GACManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(212, 42);
            this.ControlBox = false;
            this.Controls.Add(this.ultraStatusBar1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GACManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "GAC Manager";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Shown += new System.EventHandler(this.GACManager_Shown);
            this.ResumeLayout(false);
        }

        private void GACManager_Shown(object sender, EventArgs e)
        {
            // Closing on Shown ends Application.Run, so the process exits after the cache work.
            this.Close();
        }
    }
}
