/*
 * Holds the main menu and the battery label of the status bar. It hands each command key to the
 * hot key manager before the usual Form processing.
 */
using System;
using System.Windows.Forms;
using Mars.inPhoto.Core.UI.HotKeys;
using Mars.inPhoto.Core.UI.InfoBar;

namespace Mars.inPhoto.Core.UI
{
    /// <summary>
    /// The main window: the main menu and the status bar. Its hot keys go to the hot key manager
    /// before anything else.
    /// </summary>
    public class MainForm : Form, IMainForm, IInfoBarControls
    {
        private readonly IHotKeyManager hotKeyManager;

        private MenuStrip mainMenu;
        private StatusStrip statusBar;
        private ToolStripStatusLabel batteryLevelStatus;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the controls exist before the manager is
        /// stored.
        /// </summary>
        public MainForm(IHotKeyManager hotKeyManager) : this()
        {
            this.hotKeyManager = hotKeyManager;
        }

        public MenuStrip MainMenu => mainMenu;

        public ToolStripStatusLabel BatteryLevelStatus => batteryLevelStatus;

        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // When the manager ran a menu item it returns true, which stops base processing, so a
            // hot key wins over any other handling of the same key.
            return hotKeyManager.ProcessKey(keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.batteryLevelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Name = "mainMenu";
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.batteryLevelStatus});
            this.statusBar.Name = "statusBar";
            // 
            // batteryLevelStatus
            // 
            this.batteryLevelStatus.Name = "batteryLevelStatus";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.mainMenu);
            this.MainMenuStrip = this.mainMenu;
            this.Name = "MainForm";
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
