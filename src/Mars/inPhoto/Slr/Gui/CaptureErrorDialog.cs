/*
 * A modal message whose only button, also the Enter key, closes it with DialogResult.OK; its text
 * and layout come from resources.
 */
using System.Windows.Forms;

namespace Mars.inPhoto.Slr.Gui
{
    /// <summary>
    /// Tells the user that the camera could not take the picture; OK closes it.
    /// </summary>
    public class CaptureErrorDialog : Form
    {
        private Label labelMessage;
        private Button btnOK;

        public CaptureErrorDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaptureErrorDialog));
            this.labelMessage = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // CaptureErrorDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CaptureErrorDialog";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
