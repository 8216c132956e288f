/*
 * Gathers battery, power and display information and actions behind static methods, mostly through
 * WMI queries, Win32 power-scheme and messaging calls, and Windows Forms power status. Battery
 * name, status and chemistry are read once by the static constructor on the first use of the class
 * and cached in static fields, while design voltage is cached only after LoadBatteryDesignVoltage
 * is called. Power schemes are handled as GUIDs that can be read back, named and activated. It
 * also offers speech output, a web-service update check with message boxes, and a SHA-1 based
 * signature of a string.
 */
using Microsoft.Win32;
using PowerSwitch.CaltaLixSVC;
using System;
using System.Diagnostics;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Speech.Synthesis;
using System.Text;
using System.Windows.Forms;

namespace Power.Control
{
    internal sealed class PowerController
    {
        private static string batteryName;

        private static string batteryChemistry;

        /// <summary>
        /// Stays null until LoadBatteryDesignVoltage runs, because the static constructor does not
        /// read it.
        /// </summary>
        private static string batteryDesignVoltage;

        private static string batteryStatus;

        /// <summary>
        /// Both values are set in the static constructor and read only by TurnOffMonitor.
        /// </summary>
        private static int sysCommandMessage;

        private static int monitorPowerCommand;

        private static SpeechSynthesizer speechSynthesizer;

        [DllImport("powrprof.dll", EntryPoint = "PowerSetActiveScheme")]
        private static extern uint PowerSetActiveScheme(IntPtr userRootPowerKey, ref Guid schemeGuid);

        [DllImport("powrprof.dll", EntryPoint = "PowerGetActiveScheme")]
        private static extern uint PowerGetActiveScheme(IntPtr userRootPowerKey, ref IntPtr activeSchemeGuid);

        [DllImport("powrprof.dll", EntryPoint = "PowerReadFriendlyName")]
        private static extern uint PowerReadFriendlyName(IntPtr rootPowerKey, ref Guid schemeGuid, IntPtr subGroupGuid, IntPtr powerSettingGuid, IntPtr buffer, ref uint bufferSize);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int windowHandle, int message, int wParam, int lParam);

        public static string GetBatteryName()
        {
            return batteryName;
        }

        public static void SetBatteryName(string value)
        {
            batteryName = value;
        }

        public static string GetBatteryChemistry()
        {
            return batteryChemistry;
        }

        public static void SetBatteryChemistry(string value)
        {
            batteryChemistry = value;
        }

        public static string GetBatteryDesignVoltage()
        {
            return batteryDesignVoltage;
        }

        public static void SetBatteryDesignVoltage(string value)
        {
            batteryDesignVoltage = value;
        }

        public static string GetBatteryStatus()
        {
            return batteryStatus;
        }

        public static void SetBatteryStatus(string value)
        {
            batteryStatus = value;
        }

        /// <summary>
        /// Queries every Win32_Battery instance. With several batteries, each later instance
        /// overwrites the cached values, so the last one enumerated wins. With no battery, the loop
        /// does not run and the fields stay null.
        /// </summary>
        static PowerController()
        {
            sysCommandMessage = 274;
            monitorPowerCommand = 61808;

            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("select * from Win32_Battery");
            foreach (ManagementObject managementObject in managementObjectSearcher.Get())
            {
                SetBatteryName(managementObject["Name"].ToString());
                SetBatteryStatus(managementObject["Status"].ToString());
                // A code outside 1 to 8 matches no case, so the chemistry keeps its earlier value,
                // which is null if none was set.
                switch (Convert.ToInt32(managementObject["Chemistry"]))
                {
                    case 1:
                        SetBatteryChemistry("Other");
                        break;
                    case 2:
                        SetBatteryChemistry("Unknown");
                        break;
                    case 3:
                        SetBatteryChemistry("Lead Acid");
                        break;
                    case 4:
                        SetBatteryChemistry("Nickel Cadmium");
                        break;
                    case 5:
                        SetBatteryChemistry("Nickel Metal Hydride");
                        break;
                    case 6:
                        SetBatteryChemistry("Lithium-ion");
                        break;
                    case 7:
                        SetBatteryChemistry("Zinc air");
                        break;
                    case 8:
                        SetBatteryChemistry("Lithium Polymer");
                        break;
                }
            }

            managementObjectSearcher.Dispose();
        }

        /// <summary>
        /// Reads DesignVoltage from each battery and appends the unit, so a reported 11100 is
        /// cached as "11100 mV". As in the static constructor, the last battery enumerated wins.
        /// </summary>
        public static void LoadBatteryDesignVoltage()
        {
            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("select * from Win32_Battery");
            foreach (ManagementObject managementObject in managementObjectSearcher.Get())
            {
                SetBatteryDesignVoltage(managementObject["DesignVoltage"].ToString() + " mV");
            }

            managementObjectSearcher.Dispose();
        }

        /// <summary>
        /// Creates one synthesizer on first use and reuses it afterwards. SpeakAsync queues the
        /// text and returns without waiting for speech to end.
        /// </summary>
        internal static void Speak(string text)
        {
            (speechSynthesizer ?? (speechSynthesizer = new SpeechSynthesizer())).SpeakAsync(text);
        }

        /// <summary>
        /// Sets brightness through the WmiMonitorBrightnessMethods class in the root\WMI namespace.
        /// Any exception is swallowed, so a display without this WMI support just leaves the
        /// brightness unchanged.
        /// </summary>
        internal static void SetScreenBrightness(byte brightness)
        {
            try
            {
                ManagementScope managementScope = new ManagementScope("root\\WMI");
                SelectQuery selectQuery = new SelectQuery("WmiMonitorBrightnessMethods");
                ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(managementScope, selectQuery);
                ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementObjectCollection.GetEnumerator())
                {
                    // Only the first monitor instance returned is changed, and any others are
                    // skipped.
                    if (enumerator.MoveNext())
                    {
                        ManagementObject managementObject = (ManagementObject)enumerator.Current;
                        // The two arguments are passed in order as the method's timeout and
                        // brightness level.
                        managementObject.InvokeMethod("WmiSetBrightness", new object[]
                        {
                            uint.MaxValue,
                            brightness
                        });
                    }
                }

                managementObjectCollection.Dispose();
                managementObjectSearcher.Dispose();
            } catch
            {
            }
        }

        /// <summary>
        /// Asks the service for product details and compares them with the running version. The
        /// result is shown to the user in a message box in each case, including any failure.
        /// </summary>
        internal static void CheckForUpdates()
        {
            try
            {
                ProductDetails productDetails = new CaltaLixServices().UpdateCheck(3);
                string versionId = productDetails.VersionID;
                string versionString = productDetails.VersionString;
                string size = productDetails.Size;
                string detail = productDetails.Detail;
                string releaseDate = productDetails.ReleaseDate;
                if (Convert.ToInt32(versionId) > Convert.ToInt32(Application.ProductVersion.Replace(".", "")))
                {
                    // Any '#' in Detail is turned into a line break so release notes appear as
                    // separate lines. The browser opens only if the user answers Yes.
                    if (MessageBox.Show("New version of Power Switch " + versionString + " is available. \n\nVersion " + versionString + " (" + releaseDate + ")\nSize: " + size + ".\n\nWhats new in this version?\n" + detail.Replace("#", Environment.NewLine) + " \n\nClick \"Yes\" to download latest version(" + versionString + ").", Application.ProductName + " Update", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        Process.Start("https://downloads.example/PowerSwitch-Setup.zip");
                    }
                }
                else
                {
                    MessageBox.Show("You are using Power Switch version " + Application.ProductVersion + ", this is the latest version!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, Application.ProductName + " Update", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Hashes with SHA-1 the UTF-8 bytes of a slice of each fixed string, interleaved with the
        /// value twice. Each of the 20 hash bytes is written as two hex digits, giving a
        /// 40-character uppercase string.
        /// </summary>
        internal static string ComputeSignature(string value)
        {
            string saltPrefix = "";
            string saltSuffix = " ‼‼ⁿ●с• c‹Ѕ ё●с•c‹Ѕέ ?  ξyλΔΘΖ źО–‗|‾ї÷Ĥzĳ ·ΔΘΖ t:·ĳ ·ΔΘΖQΩ‼ ss   с•cv‹Ѕ •oc‹|Ѕ‼cⁿ●b с•c‹Ѕl έξλθ źО‼ⁿ●©®έIξ λθĳ ·ΔΘΖźО–‗‾θźО‼ⁿ●с•c‹Ѕ–‗‾ї— …‰†ı·ƒſ";
            SHA1Managed sha1 = new SHA1Managed();
            StringBuilder stringBuilder = new StringBuilder();
            byte[] hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(saltPrefix.Substring(29, 50) + value + saltSuffix.Substring(31, 49) + value));
            for (int i = 0; i < hash.Length; i++)
            {
                stringBuilder.Append(hash[i].ToString("x2"));
            }
            sha1.Clear();
            return stringBuilder.ToString().ToUpper();
        }

        /// <summary>
        /// Sends the system-command message to the given window with the monitor-power command and
        /// 2 as lParam.
        /// </summary>
        internal static void TurnOffMonitor(int windowHandle)
        {
            SendMessage(windowHandle, sysCommandMessage, monitorPowerCommand, 2);
        }

        /// <summary>
        /// A zero root key means the scheme is taken from the default power settings. The returned
        /// status code is ignored.
        /// </summary>
        internal static void SetActivePowerScheme(Guid schemeGuid)
        {
            PowerSetActiveScheme(IntPtr.Zero, ref schemeGuid);
        }

        internal static bool IsOnAcPower()
        {
            return SystemInformation.PowerStatus.PowerLineStatus == PowerLineStatus.Online;
        }

        /// <summary>
        /// BatteryLifePercent is a fraction, and the cast truncates it, so 0.579 becomes 57.
        /// </summary>
        internal static int GetBatteryPercent()
        {
            return (int)(SystemInformation.PowerStatus.BatteryLifePercent * 100f);
        }

        /// <summary>
        /// Returns Guid.Empty when the call reports a nonzero error code. Otherwise the GUID is
        /// copied out of the memory the API allocated, and that memory is then freed.
        /// </summary>
        internal static Guid GetActivePowerScheme()
        {
            Guid result = Guid.Empty;
            IntPtr schemePointer = IntPtr.Zero;
            if (PowerGetActiveScheme(IntPtr.Zero, ref schemePointer) == 0U)
            {
                result = (Guid)Marshal.PtrToStructure(schemePointer, typeof(Guid));
                Marshal.FreeHGlobal(schemePointer);
            }
            return result;
        }

        /// <summary>
        /// Uses a two-call pattern. The first call passes no buffer only to learn the needed size
        /// in bytes, and the second fills a buffer of that size.
        /// </summary>
        internal static string GetPowerSchemeName(Guid schemeGuid)
        {
            string name = string.Empty;
            IntPtr buffer = IntPtr.Zero;
            uint bufferSize = 0U;
            PowerReadFriendlyName(IntPtr.Zero, ref schemeGuid, IntPtr.Zero, IntPtr.Zero, buffer, ref bufferSize);
            if (bufferSize > 0U)
            {
                buffer = Marshal.AllocHGlobal((int)bufferSize);
                if (PowerReadFriendlyName(IntPtr.Zero, ref schemeGuid, IntPtr.Zero, IntPtr.Zero, buffer, ref bufferSize) == 0U)
                {
                    // The friendly name is UTF-16, so it is read as a Unicode string.
                    name = Marshal.PtrToStringUni(buffer);
                }
                if (!buffer.Equals(IntPtr.Zero))
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }
            // Returns an empty string if no size was reported or the second read failed.
            return name;
        }

        internal static void OpenPowerOptions()
        {
            // Hands the Control Panel applet name to the shell, which opens the Power Options
            // window.
            Process.Start("powercfg.cpl");
        }
    }
}
