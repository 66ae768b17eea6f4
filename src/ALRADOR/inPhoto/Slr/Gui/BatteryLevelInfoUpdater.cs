/*
 * Shows the camera's battery level in the info bar: each camera property change triggers Update,
 * which formats the controller's BatteryLevel and writes it to the battery label. Initialize must
 * run before updates arrive, and SetText is also called directly to blank the label.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using Mars.Common;
using Mars.inPhoto.Core;
using Mars.inPhoto.Core.UI.InfoBar;

namespace ALRADOR.inPhoto.Slr.Gui
{
    [ServiceMeta(RegisterSelf = true)]
    internal class BatteryLevelInfoUpdater : IService
    {
        private readonly IInfoBarControls _controls;
        private readonly ApplicationController _applicationController;
        private readonly IScheduler _scheduler;

        public BatteryLevelInfoUpdater(IInfoBarControls controls, ApplicationController applicationController, IScheduler scheduler)
        {
            _controls = controls;
            _applicationController = applicationController;
            this._scheduler = scheduler;
        }

        public void Initialize()
        {
            // Each call adds another subscription, and ObserveOn moves every label write onto the
            // injected scheduler.
            _applicationController.CameraPropertyChanged
                .ObserveOn(_scheduler)
                .Subscribe(_ => Update());
        }

        public void Update()
        {
            SetText(string.Format("B: {0}", _applicationController.BatteryLevel));
        }

        public void SetText(string text)
        {
            _controls.BatteryLevelStatus.Text = text;
        }
    }
}
