// Stand-in for the SLR camera and its driver, which these machines lack: not the real device.
// It keeps a believable camera's state in memory, prints one line for each command it receives,
// and raises its events on threads of its own, as a camera driver does. The environment variable
// SLR_STUB_FAULTS, a comma-separated list, chooses its faults: "open" fails the first session
// open, "capture" fails the first capture, "drop" loses the connection some seconds after the
// first session opens.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;

namespace SlrSdk
{
    public class CameraDevice
    {
        public const UInt32 PropImageQuality = 1, PropWhiteBalance = 2, PropMeteringMode = 3, PropTV = 4,
            PropAV = 5, PropExposureCompensation = 6, PropEvfAfMode = 7, PropAutofocus = 8,
            PropColorTemperature = 9, PropWhiteBalanceShift = 10, PropBatteryLevel = 11, PropBodyLcd = 12,
            PropFlash = 13, PropLensPosition = 14;

        public static readonly UInt32[] PropertyIds = Enumerable.Range(1, 14).Select(i => (UInt32) i).ToArray();

        private const Int32 MaxLensPosition = 100;
        private const Int32 MaxShift = 9;
        private const UInt32 MinColorTemperature = 2500, MaxColorTemperature = 10000;

        private readonly List<String> faults =
            (Environment.GetEnvironmentVariable("SLR_STUB_FAULTS") ?? "").Split(',').ToList();

        private String imageQuality = "Large Fine", whiteBalance = "Auto", meteringMode = "Evaluative",
            tv = "1/125", av = "5.6", exposureCompensation = "0", evfAfMode = "Live";
        private Boolean autofocus = true, bodyLcd = true, flashUp, open;
        private UInt32 colorTemperature = 5200;
        private Point whiteBalanceShift;
        private Int32 batteryLevel = 80, lensPosition = MaxLensPosition / 2;
        private Timer dropTimer;

        public event EventHandler<UInt32> PropertyChanged;
        public event EventHandler CaptureError;
        public event EventHandler ConnectionLost;

        public String[] SupportedImageQuality { get; } =
            { "RAW", "RAW + Large Fine", "Large Fine", "Large Normal", "Medium Fine", "Small Fine" };
        public String[] SupportedWhiteBalance { get; } =
            { "Auto", "Daylight", "Shade", "Cloudy", "Tungsten", "Fluorescent", "Flash", "Color Temperature" };
        public String[] SupportedMeteringMode { get; } = { "Evaluative", "Partial", "Spot", "Center-weighted" };
        public String[] SupportedTV { get; } =
            { "1/4000", "1/1000", "1/500", "1/250", "1/125", "1/60", "1/30", "1/15", "1/4", "1\"" };
        public String[] SupportedAV { get; } = { "2.8", "4", "5.6", "8", "11", "16", "22" };
        public String[] SupportedExposureCompensation { get; } =
            { "-2", "-1 2/3", "-1 1/3", "-1", "-2/3", "-1/3", "0", "+1/3", "+2/3", "+1", "+1 1/3", "+1 2/3", "+2" };
        public String[] SupportedEvfAfMode { get; } = { "Quick", "Live", "Live face" };

        public String ImageQuality => imageQuality;
        public String WhiteBalance => whiteBalance;
        public String MeteringMode => meteringMode;
        public String TV => tv;
        public String AV => av;
        public String ExposureCompensation => exposureCompensation;
        public String EvfAFmode => evfAfMode;
        public Boolean Autofocus => autofocus;
        public String AEMode => "P";
        public String AFMode => autofocus ? "One-Shot AF" : "Manual focus";
        public Boolean CheckAutoState => autofocus && whiteBalance == "Auto";
        public UInt32 ColorTemperature => colorTemperature;
        public Point WhiteBalanceShift => whiteBalanceShift;
        public Int32 BatteryLevel => batteryLevel;
        public Boolean BodyLcdEnabled => bodyLcd;

        public void SetImageQuality(String value) => Set("SetImageQuality", PropImageQuality, ref imageQuality, value, SupportedImageQuality.Contains(value));
        public void SetWhiteBalance(String value) => Set("SetWhiteBalance", PropWhiteBalance, ref whiteBalance, value, SupportedWhiteBalance.Contains(value));
        public void SetMeteringMode(String value) => Set("SetMeteringMode", PropMeteringMode, ref meteringMode, value, SupportedMeteringMode.Contains(value));
        public void SetTV(String value) => Set("SetTV", PropTV, ref tv, value, SupportedTV.Contains(value));
        public void SetAV(String value) => Set("SetAV", PropAV, ref av, value, SupportedAV.Contains(value));
        public void SetExposureCompensation(String value) => Set("SetExposureCompensation", PropExposureCompensation, ref exposureCompensation, value, SupportedExposureCompensation.Contains(value));
        public void SetEvfAfMode(String value) => Set("SetEvfAfMode", PropEvfAfMode, ref evfAfMode, value, SupportedEvfAfMode.Contains(value));
        public void SetAutofocus(Boolean value) => Set("SetAutofocus", PropAutofocus, ref autofocus, value, true);
        public void SetColorTemperature(UInt32 value) => Set("SetColorTemperature", PropColorTemperature, ref colorTemperature, value, value >= MinColorTemperature && value <= MaxColorTemperature);
        public void SetWhiteBalanceShift(Point value) => Set("SetWhiteBalanceShift", PropWhiteBalanceShift, ref whiteBalanceShift, value, Math.Abs(value.X) <= MaxShift && Math.Abs(value.Y) <= MaxShift);
        public void SetBodyLcd(Boolean value) => Set("SetBodyLcd", PropBodyLcd, ref bodyLcd, value, true);
        public void PopUpFlash() => Set("PopUpFlash", PropFlash, ref flashUp, true, true);

        public void MoveDriveLens(Int32 step)
        {
            Set("MoveDriveLens " + step, PropLensPosition, ref lensPosition,
                Math.Max(0, Math.Min(MaxLensPosition, lensPosition + step)), true);
        }

        public void OpenSession()
        {
            Log("OpenSession");
            if (faults.Remove("open"))
            {
                throw new InvalidOperationException("The camera did not answer: the session could not be opened.");
            }
            open = true;
            if (faults.Remove("drop"))
            {
                dropTimer = new Timer(_ => Drop(), null, 5000, Timeout.Infinite);
            }
        }

        public void CloseSession()
        {
            Log("CloseSession");
            open = false;
        }

        /// <summary>
        /// A picture drawn from the current settings; null after raising CaptureError.
        /// </summary>
        public Bitmap TakePicture()
        {
            Log("TakePicture");
            if (faults.Remove("capture"))
            {
                Raise(() => CaptureError?.Invoke(this, EventArgs.Empty));
                return null;
            }
            batteryLevel--;
            Raise(() => PropertyChanged?.Invoke(this, PropBatteryLevel));

            var picture = new Bitmap(640, 480);
            using (var graphics = Graphics.FromImage(picture))
            {
                var warmth = (Int32) (colorTemperature - MinColorTemperature) * 255 / (Int32) (MaxColorTemperature - MinColorTemperature);
                graphics.Clear(Color.FromArgb(255 - warmth / 2, 200, 128 + warmth / 2));
                graphics.DrawString(String.Join("  ", imageQuality, tv, "f/" + av, exposureCompensation, whiteBalance),
                    SystemFonts.DefaultFont, Brushes.Black, 10, 10);
            }
            return picture;
        }

        private void Drop()
        {
            if (open)
            {
                Log("connection lost");
                open = false;
                ConnectionLost?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Takes the value when it is supported and new, and reports the change.
        /// </summary>
        private void Set<T>(String command, UInt32 id, ref T field, T value, Boolean supported)
        {
            Log(command + " " + value);
            if (!supported || Equals(field, value))
            {
                return;
            }
            field = value;
            Raise(() => PropertyChanged?.Invoke(this, id));
        }

        private static void Raise(Action raise)
        {
            new Thread(() => raise()) { IsBackground = true }.Start();
        }

        private static void Log(String line)
        {
            Console.WriteLine("camera: " + line);
        }
    }
}
