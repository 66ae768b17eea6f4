/*
 * Dialog for editing zoom step sizes and six zoom hot keys, backed by Settings.Default. The
 * parameterless constructor builds the controls, hooks the buttons and loads stored values, and
 * the validator constructor then stores the validator that closing relies on. Every close passes
 * through OnClosing, which validates the hot keys and, if they pass, copies the control values
 * into settings; otherwise the close is cancelled. Cancel reloads the stored values first, so the
 * save on close writes back what was already stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Mars.Common.Controls;
using Mars.inPhoto.Core;
using Mars.inPhoto.Core.UI.HotKeys;
using ALRADOR.inPhoto.Slr.Gui.Properties;

namespace Mars.inPhoto.Slr.Gui
{
    [ServiceMeta(RegisterSelf = true, PropertiesAutowired = false)]
    public class ZoomOptionsForm : Form, IService
    {
        private readonly IHotKeyValidator _hotKeyValidator;

        private IContainer components;

        private Label label3;
        private Label label5;
        private Label label6;
        private NumericUpDown udStep;
        private NumericUpDown udStepLarge;
        private GroupBox groupShortcuts;
        private Label label8;
        private Label label9;
        private HotKeyEdit hotKeyZoomMax;
        private HotKeyEdit hotKeyZoomMin;
        private Label label7;
        private Label label4;
        private Label label2;
        private Label label1;
        private HotKeyEdit hotKeyZoomPlusLarge;
        private HotKeyEdit hotKeyZoomPlus;
        private HotKeyEdit hotKeyZoomMinusLarge;
        private HotKeyEdit hotKeyZoomMinus;
        private Button btnCancel;
        private Button btnOK;
        
        public ZoomOptionsForm()
        {
            InitializeComponent();

            // Both buttons also carry a DialogResult, which closes the form when it is shown
            // modally; these handlers add the reload and close steps.
            btnOK.Click += btnOK_Click;
            btnCancel.Click += btnCancel_Click;

            LoadSettings();
        }

        public ZoomOptionsForm(IHotKeyValidator hotKeyValidator) : this()
        {
            _hotKeyValidator = hotKeyValidator;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            // Setting Cancel after the base call overrides any decision made by Closing handlers,
            // so an invalid hot key keeps the dialog open whichever button was used.
            var hotKeyValidated = ValidateHotKeys();
            
            e.Cancel = !hotKeyValidated;

            if (hotKeyValidated)
            {
                SaveSettings();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Resets the controls to the stored values, so the validation and save in OnClosing
            // leave settings unchanged.
            LoadSettings();
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private Boolean ValidateHotKeys()
        {
            // All stops at the first key the validator rejects, so later keys are not checked.
            return
                CollectHotKeys().All(hotKey => _hotKeyValidator.Validate(hotKey));
        }

        private IEnumerable<HotKey> CollectHotKeys()
        {
            // The order matches LoadSettings and SaveSettings: minus, minus large, plus, plus
            // large, min, max.
            yield return hotKeyZoomMinus.HotKey;
            yield return hotKeyZoomMinusLarge.HotKey;
            yield return hotKeyZoomPlus.HotKey;
            yield return hotKeyZoomPlusLarge.HotKey;
            yield return hotKeyZoomMin.HotKey;
            yield return hotKeyZoomMax.HotKey;
        }
        
        private void LoadSettings()
        {
            // Stored hot keys are strings converted through HotKey's explicit casts; SaveSettings
            // converts back the other way.
            hotKeyZoomMinus.HotKey = (HotKey) Settings.Default.ZoomMinusHotKey;
            hotKeyZoomMinusLarge.HotKey = (HotKey) Settings.Default.ZoomMinusLargeHotKey;
            hotKeyZoomPlus.HotKey = (HotKey) Settings.Default.ZoomPlusHotKey;
            hotKeyZoomPlusLarge.HotKey = (HotKey) Settings.Default.ZoomPlusLargeHotKey;
            hotKeyZoomMin.HotKey = (HotKey) Settings.Default.ZoomMinHotKey;
            hotKeyZoomMax.HotKey = (HotKey) Settings.Default.ZoomMaxHotKey;

            // NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside Minimum
            // to Maximum, so stored steps must fit the controls' range.
            udStep.Value = Settings.Default.ZoomStep;
            udStepLarge.Value = Settings.Default.ZoomStepLarge;
        }

        private void SaveSettings()
        {
           Settings.Default.ZoomMinusHotKey = (String) hotKeyZoomMinus.HotKey;
           Settings.Default.ZoomMinusLargeHotKey = (String) hotKeyZoomMinusLarge.HotKey;
           Settings.Default.ZoomPlusHotKey = (String) hotKeyZoomPlus.HotKey;
           Settings.Default.ZoomPlusLargeHotKey = (String) hotKeyZoomPlusLarge.HotKey;
           Settings.Default.ZoomMinHotKey = (String) hotKeyZoomMin.HotKey;
           Settings.Default.ZoomMaxHotKey = (String) hotKeyZoomMax.HotKey;
           
           // Casting decimal to Int32 drops any fractional part.
           Settings.Default.ZoomStep = (Int32) udStep.Value;
           Settings.Default.ZoomStepLarge = (Int32) udStepLarge.Value;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoomOptionsForm));
            HotKey hotKey1 = new HotKey();
            HotKey hotKey2 = new HotKey();
            HotKey hotKey3 = new HotKey();
            HotKey hotKey4 = new HotKey();
            HotKey hotKey5 = new HotKey();
            HotKey hotKey6 = new HotKey();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.udStep = new System.Windows.Forms.NumericUpDown();
            this.udStepLarge = new System.Windows.Forms.NumericUpDown();
            this.groupShortcuts = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.hotKeyZoomMax = new Mars.Common.Controls.HotKeyEdit();
            this.hotKeyZoomMin = new Mars.Common.Controls.HotKeyEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.hotKeyZoomPlusLarge = new Mars.Common.Controls.HotKeyEdit();
            this.hotKeyZoomPlus = new Mars.Common.Controls.HotKeyEdit();
            this.hotKeyZoomMinusLarge = new Mars.Common.Controls.HotKeyEdit();
            this.hotKeyZoomMinus = new Mars.Common.Controls.HotKeyEdit();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.udStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStepLarge)).BeginInit();
            this.groupShortcuts.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // udStep
            // 
            resources.ApplyResources(this.udStep, "udStep");
            this.udStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udStep.Name = "udStep";
            this.udStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // udStepLarge
            // 
            resources.ApplyResources(this.udStepLarge, "udStepLarge");
            this.udStepLarge.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udStepLarge.Name = "udStepLarge";
            this.udStepLarge.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupShortcuts
            // 
            resources.ApplyResources(this.groupShortcuts, "groupShortcuts");
            this.groupShortcuts.Controls.Add(this.label8);
            this.groupShortcuts.Controls.Add(this.label9);
            this.groupShortcuts.Controls.Add(this.hotKeyZoomMax);
            this.groupShortcuts.Controls.Add(this.hotKeyZoomMin);
            this.groupShortcuts.Controls.Add(this.label7);
            this.groupShortcuts.Controls.Add(this.label4);
            this.groupShortcuts.Controls.Add(this.label2);
            this.groupShortcuts.Controls.Add(this.label1);
            this.groupShortcuts.Controls.Add(this.hotKeyZoomPlusLarge);
            this.groupShortcuts.Controls.Add(this.hotKeyZoomPlus);
            this.groupShortcuts.Controls.Add(this.hotKeyZoomMinusLarge);
            this.groupShortcuts.Controls.Add(this.hotKeyZoomMinus);
            this.groupShortcuts.Name = "groupShortcuts";
            this.groupShortcuts.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // hotKeyZoomMax
            // 
            resources.ApplyResources(this.hotKeyZoomMax, "hotKeyZoomMax");
            hotKey1.Alt = false;
            hotKey1.Control = false;
            hotKey1.Key = System.Windows.Forms.Keys.None;
            hotKey1.Shift = false;
            this.hotKeyZoomMax.HotKey = hotKey1;
            this.hotKeyZoomMax.Name = "hotKeyZoomMax";
            // 
            // hotKeyZoomMin
            // 
            resources.ApplyResources(this.hotKeyZoomMin, "hotKeyZoomMin");
            hotKey2.Alt = false;
            hotKey2.Control = false;
            hotKey2.Key = System.Windows.Forms.Keys.None;
            hotKey2.Shift = false;
            this.hotKeyZoomMin.HotKey = hotKey2;
            this.hotKeyZoomMin.Name = "hotKeyZoomMin";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // hotKeyZoomPlusLarge
            // 
            resources.ApplyResources(this.hotKeyZoomPlusLarge, "hotKeyZoomPlusLarge");
            hotKey3.Alt = false;
            hotKey3.Control = false;
            hotKey3.Key = System.Windows.Forms.Keys.None;
            hotKey3.Shift = false;
            this.hotKeyZoomPlusLarge.HotKey = hotKey3;
            this.hotKeyZoomPlusLarge.Name = "hotKeyZoomPlusLarge";
            // 
            // hotKeyZoomPlus
            // 
            resources.ApplyResources(this.hotKeyZoomPlus, "hotKeyZoomPlus");
            hotKey4.Alt = false;
            hotKey4.Control = false;
            hotKey4.Key = System.Windows.Forms.Keys.None;
            hotKey4.Shift = false;
            this.hotKeyZoomPlus.HotKey = hotKey4;
            this.hotKeyZoomPlus.Name = "hotKeyZoomPlus";
            // 
            // hotKeyZoomMinusLarge
            // 
            resources.ApplyResources(this.hotKeyZoomMinusLarge, "hotKeyZoomMinusLarge");
            hotKey5.Alt = false;
            hotKey5.Control = false;
            hotKey5.Key = System.Windows.Forms.Keys.None;
            hotKey5.Shift = false;
            this.hotKeyZoomMinusLarge.HotKey = hotKey5;
            this.hotKeyZoomMinusLarge.Name = "hotKeyZoomMinusLarge";
            // 
            // hotKeyZoomMinus
            // 
            resources.ApplyResources(this.hotKeyZoomMinus, "hotKeyZoomMinus");
            hotKey6.Alt = false;
            hotKey6.Control = false;
            hotKey6.Key = System.Windows.Forms.Keys.None;
            hotKey6.Shift = false;
            this.hotKeyZoomMinus.HotKey = hotKey6;
            this.hotKeyZoomMinus.Name = "hotKeyZoomMinus";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // ZoomOptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupShortcuts);
            this.Controls.Add(this.udStepLarge);
            this.Controls.Add(this.udStep);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZoomOptionsForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.udStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStepLarge)).EndInit();
            this.groupShortcuts.ResumeLayout(false);
            this.groupShortcuts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
