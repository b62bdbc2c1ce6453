/*
 * The user's settings, kept between runs in the framework's per-user settings store (user.config):
 * the main window's size and position, written when it closes, and the recently opened projects
 * (paths, newest first), written each time a project is opened or saved. Save() writes them.
 */
using System.Collections;
using System.Configuration;
using System.Drawing;

namespace Renrorio.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("1024, 768")]
        public Size Form1Size
        {
            get { return (Size)this["Form1Size"]; }
            set { this["Form1Size"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0, 0")]
        public Point Form1Point
        {
            get { return (Point)this["Form1Point"]; }
            set { this["Form1Point"] = value; }
        }

        [UserScopedSetting]
        public ArrayList alRecentPrograms
        {
            get { return (ArrayList)this["alRecentPrograms"]; }
            set { this["alRecentPrograms"] = value; }
        }
    }
}
