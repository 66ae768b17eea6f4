/*
 * Shows the capture error dialog on the injected scheduler when a camera error is reported.
 */
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using Mars.Common;
using Mars.Common.Tools;
using Mars.inPhoto.Core;
using Mars.inPhoto.Slr.Gui;

namespace ALRADOR.inPhoto.Slr.Gui
{
    public class CameraErrorHanlder : ICameraErrorHanlder, IService
    {
        private readonly IScheduler uiScheduler;

        public CameraErrorHanlder(IScheduler uiScheduler)
        {
            this.uiScheduler = uiScheduler;
        }

        public void HandleError()
        {
            Languages.AdjustCurrentThreadCulture();
            // First blocks the calling thread until the action has run on the scheduler, and
            // ShowDialog returns only when the dialog closes.
            Observable.Start(ShowCaptureErrorDialog, uiScheduler)
                .First();
        }

        private static void ShowCaptureErrorDialog()
        {
            var dialog = new CaptureErrorDialog();
            dialog.ShowDialog();
        }
    }
}
