/*
 * Serves the program's bitmaps from one resource set embedded in this assembly. Each getter asks
 * the shared ResourceManager for one named object under resourceCulture and casts the result to
 * Bitmap. GetResourceManager creates that manager on first use and caches it in a static field, so
 * every later call reuses it and any resource sets it has already loaded. No getter needs a setup
 * call first, because whichever one runs first triggers the creation.
 */
namespace Images {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal sealed class ImageLibrary {
        
        /// <summary>
        /// Null until the first GetResourceManager call, then kept for the life of the process and
        /// shared by every getter.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Passed to every GetObject call. Nothing here assigns it, so it stays null and the lookup
        /// uses the current thread's UI culture, falling back to the neutral resources when no
        /// culture-specific set holds the name.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Returns the cached manager and builds it on the first call. The base name must match the
        /// embedded resource's name: a mismatch does not fail here, but the first GetObject throws
        /// MissingManifestResourceException.
        /// </summary>
        internal static global::System.Resources.ResourceManager GetResourceManager() {
            if (object.ReferenceEquals(resourceMan, null)) {
                // The manager is built in a local and only then stored, so the field never holds a
                // partly constructed object.
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Images.ImageLibrary", typeof(ImageLibrary).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
        
        /// <summary>
        /// Every getter works this way: a key that is not in the resources makes GetObject return
        /// null, and the cast passes that through as a null Bitmap, while a resource of another
        /// type makes the cast throw InvalidCastException.
        /// </summary>
        internal static global::System.Drawing.Bitmap GetAboutBlue() {
            object obj = GetResourceManager().GetObject("AboutBlue", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetAboutGray() {
            object obj = GetResourceManager().GetObject("AboutGray", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetAboutGreen() {
            object obj = GetResourceManager().GetObject("AboutGreen", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetAboutYellow() {
            object obj = GetResourceManager().GetObject("AboutYellow", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBattery() {
            // Keys are case-sensitive, because the manager's IgnoreCase stays false, so "battery"
            // and "Battery" are different keys.
            object obj = GetResourceManager().GetObject("battery", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBatteryBk1() {
            object obj = GetResourceManager().GetObject("BatteryBk1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetGlyph() {
            object obj = GetResourceManager().GetObject("glyph", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetMin() {
            object obj = GetResourceManager().GetObject("Min", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetMin1() {
            object obj = GetResourceManager().GetObject("Min1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetPlugged() {
            object obj = GetResourceManager().GetObject("plugged", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        /// The About, PowerSwitch, Register and Switcher images each come in Blue, Gray, Green and
        /// Yellow variants, and each variant is a separately named resource.
        /// </summary>
        internal static global::System.Drawing.Bitmap GetPowerSwitchBlue() {
            object obj = GetResourceManager().GetObject("PowerSwitchBlue", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetPowerSwitchGray() {
            object obj = GetResourceManager().GetObject("PowerSwitchGray", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetPowerSwitchGreen() {
            object obj = GetResourceManager().GetObject("PowerSwitchGreen", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetPowerSwitchYellow() {
            object obj = GetResourceManager().GetObject("PowerSwitchYellow", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetProgress() {
            object obj = GetResourceManager().GetObject("progress", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetPsIcon() {
            // The key is "PSIcon" although the method says "Ps"; only the string decides which
            // resource is loaded.
            object obj = GetResourceManager().GetObject("PSIcon", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetQuestionButton() {
            // The key includes the underscore and is passed exactly as written.
            object obj = GetResourceManager().GetObject("question_button", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetRegisterBlue() {
            object obj = GetResourceManager().GetObject("RegisterBlue", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetRegisterGray() {
            object obj = GetResourceManager().GetObject("RegisterGray", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetRegisterGreen() {
            object obj = GetResourceManager().GetObject("RegisterGreen", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetRegisterYellow() {
            object obj = GetResourceManager().GetObject("RegisterYellow", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetSwitcherBlue() {
            object obj = GetResourceManager().GetObject("SwitcherBlue", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetSwitcherGray() {
            object obj = GetResourceManager().GetObject("SwitcherGray", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetSwitcherGreen() {
            object obj = GetResourceManager().GetObject("SwitcherGreen", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetSwitcherYellow() {
            object obj = GetResourceManager().GetObject("SwitcherYellow", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetTick() {
            object obj = GetResourceManager().GetObject("tick", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetTrial4() {
            // To add an image, write another getter with this same lookup-and-cast pattern and an
            // exact key string.
            object obj = GetResourceManager().GetObject("Trial4", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
}
