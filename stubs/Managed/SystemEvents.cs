// Stand-in (not Windows): Mono never raises SystemEvents.PowerModeChanged, so this global class, which wins
// over the Microsoft.Win32 import, watches the adapter's "online" file of the device folder and raises
// PowerModeChanged on the subscriber's UI thread when it changes.
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

public static class SystemEvents
{
    private static PowerModeChangedEventHandler handlers;

    private static SynchronizationContext context;

    private static System.Threading.Timer watcher;

    private static PowerLineStatus lastStatus;

    public static event PowerModeChangedEventHandler PowerModeChanged
    {
        add
        {
            lock (typeof(SystemEvents))
            {
                handlers += value;
                context = SynchronizationContext.Current;
                if (watcher == null)
                {
                    lastStatus = SystemInformation.PowerStatus.PowerLineStatus;
                    watcher = new System.Threading.Timer(Watch, null, 500, 500);
                }
            }
        }
        remove
        {
            lock (typeof(SystemEvents))
            {
                handlers -= value;
            }
        }
    }

    private static void Watch(object state)
    {
        PowerLineStatus status = SystemInformation.PowerStatus.PowerLineStatus;
        PowerModeChangedEventHandler handler = handlers;
        if (status == lastStatus || handler == null)
        {
            return;
        }
        lastStatus = status;
        PowerModeChangedEventArgs args = new PowerModeChangedEventArgs(PowerModes.StatusChange);
        if (context == null)
        {
            handler(null, args);
            return;
        }
        context.Post(delegate { handler(null, args); }, null);
    }
}
