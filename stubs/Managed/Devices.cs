// Stand-in (not Windows): the battery, power line and screen read from a folder laid out like Linux's
// /sys/class; the environment variable POWERSWITCH_DEVICES names it (default /sys/class).
using System;
using System.Collections.Generic;
using System.IO;

namespace PowerSwitch.Stubs
{
    internal static class Devices
    {
        internal static string Root
        {
            get { return Environment.GetEnvironmentVariable("POWERSWITCH_DEVICES") ?? "/sys/class"; }
        }

        /// <summary>The power_supply folders whose "type" file holds the given type (Mains, Battery).</summary>
        internal static IEnumerable<string> Supplies(string type)
        {
            string folder = Path.Combine(Root, "power_supply");
            if (!Directory.Exists(folder))
            {
                yield break;
            }
            foreach (string supply in Directory.GetDirectories(folder))
            {
                if (Read(supply, "type") == type)
                {
                    yield return supply;
                }
            }
        }

        internal static IEnumerable<string> Backlights()
        {
            string folder = Path.Combine(Root, "backlight");
            return Directory.Exists(folder) ? Directory.GetDirectories(folder) : new string[0];
        }

        /// <summary>The file's text without its line end, or null when there is no such file.</summary>
        internal static string Read(string folder, string name)
        {
            string path = Path.Combine(folder, name);
            return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
        }

        internal static long ReadNumber(string folder, string name, long missing)
        {
            long value;
            return long.TryParse(Read(folder, name), out value) ? value : missing;
        }
    }
}
