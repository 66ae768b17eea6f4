namespace ALRADOR.inPhoto.Slr.Gui
{
  partial class CameraSettingsForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraSettingsForm));
      this.labelMetType = new System.Windows.Forms.Label();
      this.cbMeteringMode = new System.Windows.Forms.ComboBox();
      this.labelImageQuality = new System.Windows.Forms.Label();
      this.cbImageQuality = new System.Windows.Forms.ComboBox();
      this.cbWhiteBalance = new System.Windows.Forms.ComboBox();
      this.labelWhitebalanceShift = new System.Windows.Forms.Label();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.tbCheckAutoState = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.tbColorTemp = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.tbAFMode = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.labelProgram = new System.Windows.Forms.Label();
      this.labelWB = new System.Windows.Forms.Label();
      this.labelTv = new System.Windows.Forms.Label();
      this.labelAv = new System.Windows.Forms.Label();
      this.cbTv = new System.Windows.Forms.ComboBox();
      this.cbAv = new System.Windows.Forms.ComboBox();
      this.labelExposureComp = new System.Windows.Forms.Label();
      this.cbExpComp = new System.Windows.Forms.ComboBox();
      this.labelColorTemp = new System.Windows.Forms.Label();
      this.tbAeMode = new System.Windows.Forms.TextBox();
      this.labelEvfAf = new System.Windows.Forms.Label();
      this.cbEvfAF = new System.Windows.Forms.ComboBox();
      this.tbrColorTemp = new System.Windows.Forms.TrackBar();
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.tbWBShift = new System.Windows.Forms.TextBox();
      this.btnSetShift = new System.Windows.Forms.Button();
      this.panelManualFocus = new System.Windows.Forms.Panel();
      this.btnFocusFar1 = new System.Windows.Forms.Button();
      this.btnFocusNear1 = new System.Windows.Forms.Button();
      this.btnFocusFar2 = new System.Windows.Forms.Button();
      this.btnFocusNear2 = new System.Windows.Forms.Button();
      this.btnFocusFar3 = new System.Windows.Forms.Button();
      this.btnFocusNear3 = new System.Windows.Forms.Button();
      this.chkAutofocus = new System.Windows.Forms.CheckBox();
      this.tableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbrColorTemp)).BeginInit();
      this.flowLayoutPanel1.SuspendLayout();
      this.panelManualFocus.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelMetType
      // 
      resources.ApplyResources(this.labelMetType, "labelMetType");
      this.labelMetType.Name = "labelMetType";
      // 
      // cbMeteringMode
      // 
      resources.ApplyResources(this.cbMeteringMode, "cbMeteringMode");
      this.cbMeteringMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbMeteringMode.FormattingEnabled = true;
      this.cbMeteringMode.Name = "cbMeteringMode";
      this.cbMeteringMode.SelectedIndexChanged += new System.EventHandler(this.cbMeteringMode_SelectedIndexChanged);
      // 
      // labelImageQuality
      // 
      resources.ApplyResources(this.labelImageQuality, "labelImageQuality");
      this.labelImageQuality.Name = "labelImageQuality";
      // 
      // cbImageQuality
      // 
      resources.ApplyResources(this.cbImageQuality, "cbImageQuality");
      this.cbImageQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbImageQuality.FormattingEnabled = true;
      this.cbImageQuality.Items.AddRange(new object[] {
            resources.GetString("cbImageQuality.Items"),
            resources.GetString("cbImageQuality.Items1"),
            resources.GetString("cbImageQuality.Items2")});
      this.cbImageQuality.Name = "cbImageQuality";
      this.cbImageQuality.SelectedIndexChanged += new System.EventHandler(this.cbImageQuality_SelectedIndexChanged);
      // 
      // cbWhiteBalance
      // 
      resources.ApplyResources(this.cbWhiteBalance, "cbWhiteBalance");
      this.cbWhiteBalance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbWhiteBalance.FormattingEnabled = true;
      this.cbWhiteBalance.Items.AddRange(new object[] {
            resources.GetString("cbWhiteBalance.Items"),
            resources.GetString("cbWhiteBalance.Items1"),
            resources.GetString("cbWhiteBalance.Items2"),
            resources.GetString("cbWhiteBalance.Items3"),
            resources.GetString("cbWhiteBalance.Items4"),
            resources.GetString("cbWhiteBalance.Items5"),
            resources.GetString("cbWhiteBalance.Items6")});
      this.cbWhiteBalance.Name = "cbWhiteBalance";
      this.cbWhiteBalance.SelectedIndexChanged += new System.EventHandler(this.cbWhiteBalance_SelectedIndexChanged);
      // 
      // labelWhitebalanceShift
      // 
      resources.ApplyResources(this.labelWhitebalanceShift, "labelWhitebalanceShift");
      this.labelWhitebalanceShift.Name = "labelWhitebalanceShift";
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.Controls.Add(this.tbCheckAutoState, 4, 6);
      this.tableLayoutPanel1.Controls.Add(this.label4, 3, 6);
      this.tableLayoutPanel1.Controls.Add(this.label3, 3, 5);
      this.tableLayoutPanel1.Controls.Add(this.tbColorTemp, 4, 1);
      this.tableLayoutPanel1.Controls.Add(this.label2, 0, 7);
      this.tableLayoutPanel1.Controls.Add(this.tbAFMode, 1, 6);
      this.tableLayoutPanel1.Controls.Add(this.label1, 0, 6);
      this.tableLayoutPanel1.Controls.Add(this.labelProgram, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.labelWhitebalanceShift, 3, 3);
      this.tableLayoutPanel1.Controls.Add(this.labelMetType, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.labelWB, 3, 0);
      this.tableLayoutPanel1.Controls.Add(this.cbWhiteBalance, 4, 0);
      this.tableLayoutPanel1.Controls.Add(this.cbMeteringMode, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.cbImageQuality, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.labelImageQuality, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.labelTv, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.labelAv, 0, 5);
      this.tableLayoutPanel1.Controls.Add(this.cbTv, 1, 4);
      this.tableLayoutPanel1.Controls.Add(this.cbAv, 1, 5);
      this.tableLayoutPanel1.Controls.Add(this.labelExposureComp, 3, 4);
      this.tableLayoutPanel1.Controls.Add(this.cbExpComp, 4, 4);
      this.tableLayoutPanel1.Controls.Add(this.labelColorTemp, 3, 1);
      this.tableLayoutPanel1.Controls.Add(this.tbAeMode, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.labelEvfAf, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.cbEvfAF, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.tbrColorTemp, 4, 2);
      this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 4, 3);
      this.tableLayoutPanel1.Controls.Add(this.panelManualFocus, 4, 5);
      this.tableLayoutPanel1.Controls.Add(this.chkAutofocus, 1, 7);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // tbCheckAutoState
      // 
      resources.ApplyResources(this.tbCheckAutoState, "tbCheckAutoState");
      this.tbCheckAutoState.Name = "tbCheckAutoState";
      this.tbCheckAutoState.ReadOnly = true;
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // tbColorTemp
      // 
      resources.ApplyResources(this.tbColorTemp, "tbColorTemp");
      this.tbColorTemp.Name = "tbColorTemp";
      this.tbColorTemp.ReadOnly = true;
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // tbAFMode
      // 
      resources.ApplyResources(this.tbAFMode, "tbAFMode");
      this.tbAFMode.Name = "tbAFMode";
      this.tbAFMode.ReadOnly = true;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // labelProgram
      // 
      resources.ApplyResources(this.labelProgram, "labelProgram");
      this.labelProgram.Name = "labelProgram";
      // 
      // labelWB
      // 
      resources.ApplyResources(this.labelWB, "labelWB");
      this.labelWB.Name = "labelWB";
      // 
      // labelTv
      // 
      resources.ApplyResources(this.labelTv, "labelTv");
      this.labelTv.Name = "labelTv";
      // 
      // labelAv
      // 
      resources.ApplyResources(this.labelAv, "labelAv");
      this.labelAv.Name = "labelAv";
      // 
      // cbTv
      // 
      resources.ApplyResources(this.cbTv, "cbTv");
      this.cbTv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbTv.FormattingEnabled = true;
      this.cbTv.Items.AddRange(new object[] {
            resources.GetString("cbTv.Items"),
            resources.GetString("cbTv.Items1"),
            resources.GetString("cbTv.Items2")});
      this.cbTv.Name = "cbTv";
      this.cbTv.SelectedIndexChanged += new System.EventHandler(this.cbTv_SelectedIndexChanged);
      // 
      // cbAv
      // 
      resources.ApplyResources(this.cbAv, "cbAv");
      this.cbAv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbAv.FormattingEnabled = true;
      this.cbAv.Items.AddRange(new object[] {
            resources.GetString("cbAv.Items"),
            resources.GetString("cbAv.Items1"),
            resources.GetString("cbAv.Items2")});
      this.cbAv.Name = "cbAv";
      this.cbAv.SelectedIndexChanged += new System.EventHandler(this.cbAv_SelectedIndexChanged);
      // 
      // labelExposureComp
      // 
      resources.ApplyResources(this.labelExposureComp, "labelExposureComp");
      this.labelExposureComp.Name = "labelExposureComp";
      // 
      // cbExpComp
      // 
      resources.ApplyResources(this.cbExpComp, "cbExpComp");
      this.cbExpComp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbExpComp.FormattingEnabled = true;
      this.cbExpComp.Items.AddRange(new object[] {
            resources.GetString("cbExpComp.Items"),
            resources.GetString("cbExpComp.Items1"),
            resources.GetString("cbExpComp.Items2")});
      this.cbExpComp.Name = "cbExpComp";
      this.cbExpComp.SelectedIndexChanged += new System.EventHandler(this.cbExpComp_SelectedIndexChanged);
      // 
      // labelColorTemp
      // 
      resources.ApplyResources(this.labelColorTemp, "labelColorTemp");
      this.labelColorTemp.Name = "labelColorTemp";
      // 
      // tbAeMode
      // 
      resources.ApplyResources(this.tbAeMode, "tbAeMode");
      this.tbAeMode.Name = "tbAeMode";
      this.tbAeMode.ReadOnly = true;
      // 
      // labelEvfAf
      // 
      resources.ApplyResources(this.labelEvfAf, "labelEvfAf");
      this.labelEvfAf.Name = "labelEvfAf";
      // 
      // cbEvfAF
      // 
      resources.ApplyResources(this.cbEvfAF, "cbEvfAF");
      this.cbEvfAF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbEvfAF.FormattingEnabled = true;
      this.cbEvfAF.Name = "cbEvfAF";
      this.cbEvfAF.SelectedIndexChanged += new System.EventHandler(this.cbEvfAF_SelectedIndexChanged);
      // 
      // tbrColorTemp
      // 
      resources.ApplyResources(this.tbrColorTemp, "tbrColorTemp");
      this.tbrColorTemp.LargeChange = 1000;
      this.tbrColorTemp.Maximum = 10000;
      this.tbrColorTemp.Minimum = 2800;
      this.tbrColorTemp.Name = "tbrColorTemp";
      this.tbrColorTemp.SmallChange = 100;
      this.tbrColorTemp.TickFrequency = 1000;
      this.tbrColorTemp.Value = 5200;
      this.tbrColorTemp.ValueChanged += new System.EventHandler(this.tbrColorTemp_ValueChanged);
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.Controls.Add(this.tbWBShift);
      this.flowLayoutPanel1.Controls.Add(this.btnSetShift);
      resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      // 
      // tbWBShift
      // 
      resources.ApplyResources(this.tbWBShift, "tbWBShift");
      this.tbWBShift.Name = "tbWBShift";
      this.tbWBShift.ReadOnly = true;
      // 
      // btnSetShift
      // 
      resources.ApplyResources(this.btnSetShift, "btnSetShift");
      this.btnSetShift.Name = "btnSetShift";
      this.btnSetShift.UseVisualStyleBackColor = true;
      this.btnSetShift.Click += new System.EventHandler(this.btnSetShift_Click);
      // 
      // panelManualFocus
      // 
      this.panelManualFocus.Controls.Add(this.btnFocusFar1);
      this.panelManualFocus.Controls.Add(this.btnFocusNear1);
      this.panelManualFocus.Controls.Add(this.btnFocusFar2);
      this.panelManualFocus.Controls.Add(this.btnFocusNear2);
      this.panelManualFocus.Controls.Add(this.btnFocusFar3);
      this.panelManualFocus.Controls.Add(this.btnFocusNear3);
      resources.ApplyResources(this.panelManualFocus, "panelManualFocus");
      this.panelManualFocus.Name = "panelManualFocus";
      // 
      // btnFocusFar1
      // 
      resources.ApplyResources(this.btnFocusFar1, "btnFocusFar1");
      this.btnFocusFar1.Name = "btnFocusFar1";
      this.btnFocusFar1.UseVisualStyleBackColor = true;
      this.btnFocusFar1.Click += new System.EventHandler(this.btnFocusFar1_Click);
      // 
      // btnFocusNear1
      // 
      resources.ApplyResources(this.btnFocusNear1, "btnFocusNear1");
      this.btnFocusNear1.Name = "btnFocusNear1";
      this.btnFocusNear1.UseVisualStyleBackColor = true;
      this.btnFocusNear1.Click += new System.EventHandler(this.btnFocusNear1_Click);
      // 
      // btnFocusFar2
      // 
      resources.ApplyResources(this.btnFocusFar2, "btnFocusFar2");
      this.btnFocusFar2.Name = "btnFocusFar2";
      this.btnFocusFar2.UseVisualStyleBackColor = true;
      this.btnFocusFar2.Click += new System.EventHandler(this.btnFocusFar2_Click);
      // 
      // btnFocusNear2
      // 
      resources.ApplyResources(this.btnFocusNear2, "btnFocusNear2");
      this.btnFocusNear2.Name = "btnFocusNear2";
      this.btnFocusNear2.UseVisualStyleBackColor = true;
      this.btnFocusNear2.Click += new System.EventHandler(this.btnFocusNear2_Click);
      // 
      // btnFocusFar3
      // 
      resources.ApplyResources(this.btnFocusFar3, "btnFocusFar3");
      this.btnFocusFar3.Name = "btnFocusFar3";
      this.btnFocusFar3.UseVisualStyleBackColor = true;
      this.btnFocusFar3.Click += new System.EventHandler(this.btnFocusFar3_Click);
      // 
      // btnFocusNear3
      // 
      resources.ApplyResources(this.btnFocusNear3, "btnFocusNear3");
      this.btnFocusNear3.Name = "btnFocusNear3";
      this.btnFocusNear3.UseVisualStyleBackColor = true;
      this.btnFocusNear3.Click += new System.EventHandler(this.btnFocusNear3_Click);
      // 
      // chkAutofocus
      // 
      resources.ApplyResources(this.chkAutofocus, "chkAutofocus");
      this.chkAutofocus.Name = "chkAutofocus";
      this.chkAutofocus.UseVisualStyleBackColor = true;
      this.chkAutofocus.CheckedChanged += new System.EventHandler(this.chkAutofocus_CheckedChanged);
      // 
      // CameraSettingsForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "CameraSettingsForm";
      this.ShowInTaskbar = false;
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbrColorTemp)).EndInit();
      this.flowLayoutPanel1.ResumeLayout(false);
      this.flowLayoutPanel1.PerformLayout();
      this.panelManualFocus.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label labelMetType;
    private System.Windows.Forms.ComboBox cbMeteringMode;
    private System.Windows.Forms.Label labelImageQuality;
    private System.Windows.Forms.ComboBox cbImageQuality;
    private System.Windows.Forms.ComboBox cbWhiteBalance;
    private System.Windows.Forms.Label labelWhitebalanceShift;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label labelWB;
    private System.Windows.Forms.Label labelTv;
    private System.Windows.Forms.Label labelAv;
    private System.Windows.Forms.ComboBox cbTv;
    private System.Windows.Forms.ComboBox cbAv;
    private System.Windows.Forms.Label labelExposureComp;
    private System.Windows.Forms.Label labelColorTemp;
    private System.Windows.Forms.ComboBox cbExpComp;
    private System.Windows.Forms.Label labelProgram;
    private System.Windows.Forms.TextBox tbAeMode;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox tbAFMode;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label labelEvfAf;
    private System.Windows.Forms.ComboBox cbEvfAF;
    private System.Windows.Forms.TextBox tbColorTemp;
    private System.Windows.Forms.TrackBar tbrColorTemp;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.TextBox tbWBShift;
    private System.Windows.Forms.Button btnSetShift;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Panel panelManualFocus;
    private System.Windows.Forms.Button btnFocusFar1;
    private System.Windows.Forms.Button btnFocusNear1;
    private System.Windows.Forms.Button btnFocusFar2;
    private System.Windows.Forms.Button btnFocusNear2;
    private System.Windows.Forms.Button btnFocusFar3;
    private System.Windows.Forms.Button btnFocusNear3;
    private System.Windows.Forms.CheckBox chkAutofocus;
    private System.Windows.Forms.TextBox tbCheckAutoState;
    private System.Windows.Forms.Label label4;
  }
}
