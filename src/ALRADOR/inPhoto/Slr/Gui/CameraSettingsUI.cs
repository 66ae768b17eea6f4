/*
 * Owns the single camera settings window. Show creates it on first use or points an existing one
 * at the current camera, and FormVisible reports true on creation and false when the user closes
 * it. The form's Disposed event saves its location and clears the reference, so the next Show
 * builds a new form at the saved spot. Close raises closingFromCode around its call so FormClosed
 * can tell the two kinds of close apart.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Forms;
using Mars.inPhoto.Core;
using Mars.inPhoto.Core.Services;
using ALRADOR.inPhoto.Slr.Gui.Properties;

namespace ALRADOR.inPhoto.Slr.Gui
{
    internal class CameraSettingsUI : ICameraSettingsUI, IService
    {
        private ICameraSettingsForm form;
        private readonly ApplicationController applicationController;
        private readonly Func<ICameraSettingsForm> createForm;
        /// <summary>
        /// Pushes true only from CreateForm; SetVisible and Show on an existing form push nothing.
        /// </summary>
        private readonly Subject<bool> formVisible = new Subject<bool>();
        private bool closingFromCode;
        
        public CameraSettingsUI(ApplicationController applicationController, Func<ICameraSettingsForm> createForm)
        {
            this.applicationController = applicationController;
            this.createForm = createForm;
        }

        public IObservable<Boolean> FormVisible
        {
            get { return formVisible; }
        }

        public void Show()
        {
            if (form == null)
            {
                CreateForm();
            }
            else
            {
                form.SetCamera(applicationController.Camera);
            }
        }

        public void Close()
        {
            // FormClosed runs during Close, and the flag is reset afterwards so that later user
            // closes still report.
            closingFromCode = true;
            form?.Close();
            closingFromCode = false;
        }

        public void SetLocked(Boolean locked)
        {
            form?.SetLocked(locked);
        }

        public void SetVisible(Boolean visible)
        {
            if (form != null)
            {
                form.Visible = visible;
            }
        }

        private void CreateForm()
        {
            form = createForm();

            Observable
                .FromEventPattern<FormClosedEventArgs>(form, "FormClosed")
                .Subscribe(e => FormClosed(e.EventArgs));
            Observable
                .FromEventPattern(form, "Disposed")
                .Subscribe(e => FormDisposed());

            // The location comes from the value that FormDisposed saved for the previous form.
            form.Location = Settings.Default.CameraControlsLocation;
            form.SetCamera(applicationController.Camera);
            form.Show();

            formVisible.OnNext(true);
        }

        private void FormDisposed()
        {
            // Reads form before clearing it; after this Show takes the CreateForm path again.
            Settings.Default.CameraControlsLocation = form.Location;
            Settings.Default.Save();

            form = null;
        }

        private void FormClosed(FormClosedEventArgs e)
        {
            // Closes from code report UserClosing too, so Close marks its own. They and closes at
            // shutdown push nothing, so the last reported visibility stays.
            if (e.CloseReason == CloseReason.UserClosing && !closingFromCode)
            {
                formVisible.OnNext(false);
            }
        }
    }
}
