/*
 * Dialog whose two spinners hold the shift, with X as blue/amber and Y as magenta/green. OK and
 * Cancel close it with their DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALRADOR.inPhoto.Slr.Gui
{
    /// <summary>
    /// Edits a white balance shift: blue/amber and magenta/green, -9 to 9 each. OK returns it,
    /// Cancel leaves it.
    /// </summary>
    public class WhiteBalanceShiftForm : Form
    {
        private Label labelBlueAmber;
        private Label labelMagentaGreen;
        private NumericUpDown udBlueAmber;
        private NumericUpDown udMagentaGreen;
        private Button btnOK;
        private Button btnCancel;

        public WhiteBalanceShiftForm()
        {
            InitializeComponent();
        }

        public Point Shift
        {
            get { return new Point((Int32) udBlueAmber.Value, (Int32) udMagentaGreen.Value); }
            // A value outside -9 to 9 makes NumericUpDown throw ArgumentOutOfRangeException.
            set
            {
                udBlueAmber.Value = value.X;
                udMagentaGreen.Value = value.Y;
            }
        }

        /// <summary>
        /// In the Minimum arrays the last element's sign bit makes the decimal negative, giving -9.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WhiteBalanceShiftForm));
            this.labelBlueAmber = new System.Windows.Forms.Label();
            this.labelMagentaGreen = new System.Windows.Forms.Label();
            this.udBlueAmber = new System.Windows.Forms.NumericUpDown();
            this.udMagentaGreen = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.udBlueAmber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMagentaGreen)).BeginInit();
            this.SuspendLayout();
            // 
            // labelBlueAmber
            // 
            resources.ApplyResources(this.labelBlueAmber, "labelBlueAmber");
            this.labelBlueAmber.Name = "labelBlueAmber";
            // 
            // labelMagentaGreen
            // 
            resources.ApplyResources(this.labelMagentaGreen, "labelMagentaGreen");
            this.labelMagentaGreen.Name = "labelMagentaGreen";
            // 
            // udBlueAmber
            // 
            resources.ApplyResources(this.udBlueAmber, "udBlueAmber");
            this.udBlueAmber.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.udBlueAmber.Minimum = new decimal(new int[] {
            9,
            0,
            0,
            -2147483648});
            this.udBlueAmber.Name = "udBlueAmber";
            // 
            // udMagentaGreen
            // 
            resources.ApplyResources(this.udMagentaGreen, "udMagentaGreen");
            this.udMagentaGreen.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.udMagentaGreen.Minimum = new decimal(new int[] {
            9,
            0,
            0,
            -2147483648});
            this.udMagentaGreen.Name = "udMagentaGreen";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // WhiteBalanceShiftForm
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.udMagentaGreen);
            this.Controls.Add(this.udBlueAmber);
            this.Controls.Add(this.labelMagentaGreen);
            this.Controls.Add(this.labelBlueAmber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WhiteBalanceShiftForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.udBlueAmber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMagentaGreen)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
