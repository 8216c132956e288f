// Stand-in (not Windows): Mono's SystemInformation.PowerStatus throws, so this global class, which wins
// over the System.Windows.Forms import, reads the power status from the device folder (Devices) and hands
// WorkingArea on to Windows Forms.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PowerSwitch.Stubs;

public static class SystemInformation
{
    public static Rectangle WorkingArea
    {
        get { return System.Windows.Forms.SystemInformation.WorkingArea; }
    }

    public static PowerStatus PowerStatus
    {
        get { return new PowerStatus(); }
    }
}

public sealed class PowerStatus
{
    private readonly string adapter = Devices.Supplies("Mains").FirstOrDefault();

    private readonly string battery = Devices.Supplies("Battery").FirstOrDefault();

    public PowerLineStatus PowerLineStatus
    {
        get
        {
            if (adapter == null)
            {
                return PowerLineStatus.Unknown;
            }
            return Devices.Read(adapter, "online") == "1" ? PowerLineStatus.Online : PowerLineStatus.Offline;
        }
    }

    public float BatteryLifePercent
    {
        get { return battery == null ? 0f : Devices.ReadNumber(battery, "capacity", 0) / 100f; }
    }

    /// <summary>Seconds left, or -1 when unknown.</summary>
    public int BatteryLifeRemaining
    {
        get { return battery == null ? -1 : (int)Devices.ReadNumber(battery, "time_to_empty_now", -1); }
    }
}
