/*
 * Mirrors the settings of an SlrCamera's device into the form's controls and sends the user's
 * changes back through the device's setters. SetCamera swaps which camera the form listens to, and
 * the camera's PropertyChanged and PlayingFinished events reach the form through SyncInvoke,
 * either to refresh everything or to detach. UpdateUI rebuilds every control from the device and
 * decides which controls are enabled. SetLocked disables a fixed set of controls, and unlocking
 * re-runs UpdateUI so that the camera-based enabling comes back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Mars.Common.Core;
using Mars.Common.Tools;
using Mars.inPhoto.Core;
using Mars.inPhoto.Core.UI.HotKeys;

namespace ALRADOR.inPhoto.Slr.Gui
{
  public partial class CameraSettingsForm : Form, ICameraSettingsForm
  {
    /// <summary>
    /// Shared by UpdateUI and the trackbar handler, so both show the temperature the same way, e.g.
    /// 5200 becomes "5200 K".
    /// </summary>
    private const string ColorTempFormat = "{0} K";
    private readonly IHotKeyManager hotKeyManager;
    /// <summary>
    /// Null while no camera is attached; UpdateUI then blanks and disables the controls.
    /// </summary>
    private SlrCamera camera;

    /// <summary>
    /// Leaves hotKeyManager null, so ProcessCmdKey passes every key straight to the base form.
    /// </summary>
    public CameraSettingsForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Chained to this() so the controls exist before the owner is assigned.
    /// </summary>
    public CameraSettingsForm(Form owner, IHotKeyManager hotKeyManager)
      : this()
    {
      this.hotKeyManager = hotKeyManager;
      Owner = owner;
    }

    public void SetCamera(SlrCamera camera)
    {
      // Unsubscribes from the previous camera first, so its events stop reaching this form.
      // Passing the same camera again unsubscribes and then resubscribes, so its handlers are
      // never attached twice.
      if (this.camera != null)
      {
        this.camera.PropertyChanged -= Camera_PropertyChanged;
        this.camera.PlayingFinished -= CameraDisposed;
      }

      this.camera = camera;

      if (this.camera != null)
      {
        this.camera.PlayingFinished += CameraDisposed;
        this.camera.PropertyChanged += Camera_PropertyChanged;
      }

      UpdateUI();
    }

    private void Camera_PropertyChanged(object sender, uint e)
    {
      // The uint argument is ignored, so any property change refreshes the whole form.
      this.SyncInvoke(UpdateUI);
    }

    private void CameraDisposed(object sender, EventArgs e)
    {
      // When the camera finishes, the form detaches itself, which clears and disables the
      // controls.
      this.SyncInvoke(() => SetCamera(null));
    }

    private void UpdateUI()
    {
      var isCameraNotNull = camera != null;
      if (!isCameraNotNull)
      {
        tbAeMode.Text = "";
        tbAFMode.Text = "";
        tbColorTemp.Text = "";
        tbWBShift.Text = "";
        tbCheckAutoState.Text = "";
        // Clearing the items makes their counts 0, so the Enabled checks below switch these combo
        // boxes off.
        cbImageQuality.Items.Clear();
        cbWhiteBalance.Items.Clear();
        cbMeteringMode.Items.Clear();
        cbTv.Items.Clear();
        cbAv.Items.Clear();
        cbExpComp.Items.Clear();
        cbEvfAF.Items.Clear();
      }
      else
      {
        // If the active value differs from the current selection, selecting it raises
        // SelectedIndexChanged, whose handler sends that value back to the device.
        UpdateComboBox(cbImageQuality, camera.Device.SupportedImageQuality, camera.Device.ImageQuality);
        UpdateComboBox(cbWhiteBalance, camera.Device.SupportedWhiteBalance, camera.Device.WhiteBalance);
        UpdateComboBox(cbMeteringMode, camera.Device.SupportedMeteringMode, camera.Device.MeteringMode);
        UpdateComboBox(cbTv, camera.Device.SupportedTV, camera.Device.TV);
        UpdateComboBox(cbAv, camera.Device.SupportedAV, camera.Device.AV);
        UpdateComboBox(cbExpComp, camera.Device.SupportedExposureCompensation, camera.Device.ExposureCompensation);
        UpdateComboBox(cbEvfAF, camera.Device.SupportedEvfAfMode, camera.Device.EvfAFmode);

        // A change to Checked raises CheckedChanged, which calls SetAutofocus with the same value.
        chkAutofocus.Checked = camera.Device.Autofocus;
        tbCheckAutoState.Text = camera.Device.CheckAutoState.ToString();
        tbAeMode.Text = camera.Device.AEMode;
        tbAFMode.Text = camera.Device.AFMode;

        // A temperature of 0 counts as no value: the text stays blank and the trackbar is disabled
        // further down.
        if (camera.Device.ColorTemperature == 0)
        {
          tbColorTemp.Text = "";
        }
        else
        {
          tbColorTemp.Text = string.Format(ColorTempFormat, camera.Device.ColorTemperature);
          // TrackBar.Value must lie within the designer range 2800–10000, or it throws
          // ArgumentOutOfRangeException, so a temperature outside it leaves the trackbar where it
          // is. A changed value also raises ValueChanged, which writes the temperature back to the
          // camera.
          if (camera.Device.ColorTemperature >= tbrColorTemp.Minimum && camera.Device.ColorTemperature <= tbrColorTemp.Maximum)
            tbrColorTemp.Value = (int)camera.Device.ColorTemperature;
        }

        tbWBShift.Text = camera.Device.WhiteBalanceShift.Fmt();
      }

      chkAutofocus.Enabled = isCameraNotNull;
      tbAeMode.Enabled = isCameraNotNull;
      tbAFMode.Enabled = isCameraNotNull;
      tbColorTemp.Enabled = isCameraNotNull;
      tbrColorTemp.Enabled = isCameraNotNull && camera.Device.ColorTemperature != 0;
      tbWBShift.Enabled = isCameraNotNull;

      // A combo box is usable only if UpdateComboBox kept items, which means the device supplied
      // both a list and an active value.
      cbImageQuality.Enabled = isCameraNotNull && cbImageQuality.Items.Count > 0;
      cbWhiteBalance.Enabled = isCameraNotNull && cbWhiteBalance.Items.Count > 0;
      cbMeteringMode.Enabled = isCameraNotNull && cbMeteringMode.Items.Count > 0;
      cbTv.Enabled = isCameraNotNull && cbTv.Items.Count > 0;
      cbAv.Enabled = isCameraNotNull && cbAv.Items.Count > 0;
      cbExpComp.Enabled = isCameraNotNull && cbExpComp.Items.Count > 0;
      cbEvfAF.Enabled = isCameraNotNull && cbEvfAF.Items.Count > 0;
      tbCheckAutoState.Enabled = isCameraNotNull;

      btnSetShift.Enabled = isCameraNotNull;
      btnFocusNear1.Enabled = isCameraNotNull;
      btnFocusNear2.Enabled = isCameraNotNull;
      btnFocusNear3.Enabled = isCameraNotNull;
      btnFocusFar1.Enabled = isCameraNotNull;
      btnFocusFar2.Enabled = isCameraNotNull;
      btnFocusFar3.Enabled = isCameraNotNull;
    }

    /// <summary>
    /// Mirrors one camera option list into a combo box and selects the active value. A null value
    /// or a null or empty list clears the box, which UpdateUI then leaves disabled.
    /// </summary>
    private static void UpdateComboBox(ComboBox cb, string[] opts, string activeVal)
    {
      if ((activeVal == null) || ((opts == null) || (opts.Length == 0)))
      {
        cb.Items.Clear();
        return;
      }

      var isNeedReloadItems = false;
      // Items are reloaded only when the count differs or an item differs at the same position.
      // For example, ["A","B"] against ["A","C"] differs at index 1 and triggers a reload, while
      // an identical list keeps the current items.
      if (cb.Items.Count != opts.Length)
      {
        isNeedReloadItems = true;
      }
      else if (cb.Items.Cast<string>().Where((t, i) => t != opts[i]).Any())
      {
        isNeedReloadItems = true;
      }

      if (isNeedReloadItems)
      {
        cb.Items.Clear();
        cb.Items.AddRange(opts.ToObjectArray());
      }

      // This runs after any reload, so the selection is restored even when Clear has reset it.
      cb.SelectedItem = activeVal;
    }

    private void btnSetShift_Click(object sender, EventArgs e)
    {
      // The dialog is disposed on exit. The shift is written only on OK, so Cancel leaves the
      // camera unchanged.
      using (var form = new WhiteBalanceShiftForm())
      {
        form.Shift = camera.Device.WhiteBalanceShift;
        if (form.ShowDialog(this) == DialogResult.OK)
        {
          camera.Device.SetWhiteBalanceShift(form.Shift);
        }
      }
    }

    private void cbMeteringMode_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Each combo handler sends the selected option's text to the matching device setter.
      camera.Device.SetMeteringMode(cbMeteringMode.SelectedItem.ToString());
    }

    private void cbImageQuality_SelectedIndexChanged(object sender, EventArgs e)
    {
      camera.Device.SetImageQuality(cbImageQuality.SelectedItem.ToString());
    }

    private void cbWhiteBalance_SelectedIndexChanged(object sender, EventArgs e)
    {
      camera.Device.SetWhiteBalance(cbWhiteBalance.SelectedItem.ToString());
    }

    private void cbExpComp_SelectedIndexChanged(object sender, EventArgs e)
    {
      camera.Device.SetExposureCompensation(cbExpComp.SelectedItem.ToString());
    }

    private void cbTv_SelectedIndexChanged(object sender, EventArgs e)
    {
      camera.Device.SetTV(cbTv.SelectedItem.ToString());
    }

    private void cbAv_SelectedIndexChanged(object sender, EventArgs e)
    {
      camera.Device.SetAV(cbAv.SelectedItem.ToString());
    }

    private void chkAutofocus_CheckedChanged(object sender, EventArgs e)
    {
      camera.Device.SetAutofocus(chkAutofocus.Checked);
    }

    private void cbEvfAF_SelectedIndexChanged(object sender, EventArgs e)
    {
      camera.Device.SetEvfAfMode(cbEvfAF.SelectedItem.ToString());
    }

    private void tbrColorTemp_ValueChanged(object sender, EventArgs e)
    {
      // Updates the text before sending, so the display follows the trackbar even while the camera
      // has not yet reported back.
      tbColorTemp.Text = string.Format(ColorTempFormat, tbrColorTemp.Value);
      // The cast is non-negative because the trackbar's range starts at 2800.
      camera.Device.SetColorTemperature((uint)tbrColorTemp.Value);
    }

    public void SetLocked(bool locked)
    {
      // cbEvfAF and tbCheckAutoState are not in this list, so locking leaves them as they are.
      var ctrls = new Control[]
      {
        cbWhiteBalance, cbMeteringMode, cbImageQuality,
        tbAeMode, cbTv, cbAv,
        tbAFMode, chkAutofocus,
        tbColorTemp, tbrColorTemp,
        tbWBShift, btnSetShift,
        cbExpComp, btnFocusNear3,
        btnFocusNear2, btnFocusNear1,
        btnFocusFar1, btnFocusFar2,
        btnFocusFar3
      };

      foreach (var ctrl in ctrls)
      {
        ctrl.Enabled = !locked;
      }

      // Unlocking enables everything in the list, then UpdateUI disables again whatever the camera
      // state does not support, such as empty combo boxes or a temperature of 0.
      if (!locked)
        UpdateUI();
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // The hot key manager sees each key first; true means it consumed the key, so the form does
      // not process it.
      if ((hotKeyManager != null) && hotKeyManager.ProcessKey(keyData))
        return true;
      return base.ProcessCmdKey(ref msg, keyData);
    }

    private void btnFocusNear3_Click(object sender, EventArgs e)
    {
      // The Near buttons pass -3 to -1 and the Far buttons pass 1 to 3, so the sign gives the
      // direction and the button gives the step size.
      camera.Device.MoveDriveLens(-3);
    }

    private void btnFocusNear2_Click(object sender, EventArgs e)
    {
      camera.Device.MoveDriveLens(-2);
    }

    private void btnFocusNear1_Click(object sender, EventArgs e)
    {
      camera.Device.MoveDriveLens(-1);
    }

    private void btnFocusFar1_Click(object sender, EventArgs e)
    {
      camera.Device.MoveDriveLens(1);
    }

    private void btnFocusFar2_Click(object sender, EventArgs e)
    {
      camera.Device.MoveDriveLens(2);
    }

    private void btnFocusFar3_Click(object sender, EventArgs e)
    {
      camera.Device.MoveDriveLens(3);
    }

    #region ICameraSettingsForm implementation

    /// <summary>
    /// These explicit members only forward to the inherited Form members, so callers that use the
    /// interface get plain Form behaviour.
    /// </summary>
    event FormClosedEventHandler ICameraSettingsForm.FormClosed
    {
      add { FormClosed += value; }
      remove { FormClosed -= value; }
    }

    System.Drawing.Point ICameraSettingsForm.Location
    {
      get { return Location; }
      set { Location = value; }
    }

    bool ICameraSettingsForm.Visible
    {
      get { return Visible; }
      set { Visible = value; }
    }

    void ICameraSettingsForm.Show()
    {
      // Calls Form.Show directly.
      base.Show();
    }

    void ICameraSettingsForm.Close()
    {
      Close();
    }

    #endregion
  }
}
