/*
 * Modal fatal error dialog that offers to send an error report, reconnect or close, with a Details
 * button that enlarges the window to show the report text. Only Reconnect sets DialogResult to
 * Retry, so the caller can tell it apart from the other buttons. The help service supplies both
 * the report sending and the report text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Mars.Common;
using Mars.inPhoto.Core.Properties;
using Mars.inPhoto.Core.Services;

namespace Mars.inPhoto.Slr.Gui
{
    public class FatalErrorDialog : Form
    {
        private const int ExtendedHeight = 450;
        
        private readonly IHelpService _helpService;
        private readonly Int32 _initialHeight;

        private IContainer components;

        private Button btnSendReport;
        private GroupBox groupBox1;
        private Label label1;
        private Button btnClose;
        private Button btnReconnect;
        private Button btnDetails;
        private TextBox txtDetails;
        
        public FatalErrorDialog()
        {
            InitializeComponent();
        }

        public FatalErrorDialog(IHelpService helpService) : this()
        {
            _helpService = helpService;
            // Captured after InitializeComponent has applied the resource layout, so it is the
            // collapsed height that Details returns to.
            _initialHeight = Height;
        }

        private void BtnSendReportClick(object sender, EventArgs e)
        {
            _helpService.SendErrorReport();
            Close();
        }

        private void BtnReconnectClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Retry;
            Close();
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnDetailsClick(object sender, EventArgs e)
        {
            // The report is built once, on the first Details click, and reused afterwards.
            if (txtDetails.Text == "")
            {
                txtDetails.Text = _helpService.CreateErrorReport().GetTextReport();
            }
            
            // Toggles the height: with an initial height of 300, clicks give 450, then 300 again;
            // any height at or above 450 collapses.
            Height = Height >= ExtendedHeight
                         ? _initialHeight
                         : ExtendedHeight;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FatalErrorDialog));
            this.btnSendReport = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnReconnect = new System.Windows.Forms.Button();
            this.btnDetails = new System.Windows.Forms.Button();
            this.txtDetails = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSendReport
            // 
            resources.ApplyResources(this.btnSendReport, "btnSendReport");
            this.btnSendReport.Name = "btnSendReport";
            this.btnSendReport.UseVisualStyleBackColor = true;
            this.btnSendReport.Click += new System.EventHandler(this.BtnSendReportClick);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btnReconnect
            // 
            resources.ApplyResources(this.btnReconnect, "btnReconnect");
            this.btnReconnect.Name = "btnReconnect";
            this.btnReconnect.UseVisualStyleBackColor = true;
            this.btnReconnect.Click += new System.EventHandler(this.BtnReconnectClick);
            // 
            // btnDetails
            // 
            resources.ApplyResources(this.btnDetails, "btnDetails");
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.UseVisualStyleBackColor = true;
            this.btnDetails.Click += new System.EventHandler(this.BtnDetailsClick);
            // 
            // txtDetails
            // 
            resources.ApplyResources(this.txtDetails, "txtDetails");
            this.txtDetails.Name = "txtDetails";
            // 
            // FatalErrorDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtDetails);
            this.Controls.Add(this.btnDetails);
            this.Controls.Add(this.btnReconnect);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSendReport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FatalErrorDialog";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
