/*
 * Keeps the connection settings and the chart curve choices per user between runs, each with a
 * default that holds until a value is saved. The connection entries share their names with
 * MdbsCtrl's properties, and Default is the single shared instance.
 */
using System.Configuration;

namespace CALDAVIA.Properties
{
    /// <summary>
    /// What the program keeps between runs: the connection settings and the curves chosen on the
    /// charts.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that concurrent access goes through one lock.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        [UserScopedSetting, DefaultSettingValue("COM1")]
        public string Port { get { return (string)this["Port"]; } set { this["Port"] = value; } }

        [UserScopedSetting, DefaultSettingValue("115200")]
        public int Bode { get { return (int)this["Bode"]; } set { this["Bode"] = value; } }

        [UserScopedSetting, DefaultSettingValue("1")]
        public int Tout { get { return (int)this["Tout"]; } set { this["Tout"] = value; } }

        [UserScopedSetting, DefaultSettingValue("16")]
        public int Addr { get { return (int)this["Addr"]; } set { this["Addr"] = value; } }

        /// <summary>
        /// 0 picks RTU in MdbsCtrl, which treats only 1 as ASCII.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int Mode { get { return (int)this["Mode"]; } set { this["Mode"] = value; } }

        /// <summary>
        /// False lets MdbsCtrl close the port whenever its queue drains.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Open { get { return (bool)this["Open"]; } set { this["Open"] = value; } }

        [UserScopedSetting, DefaultSettingValue("15")]
        public int CurrChk { get { return (int)this["CurrChk"]; } set { this["CurrChk"] = value; } }

        [UserScopedSetting, DefaultSettingValue("255")]
        public int HrecChk { get { return (int)this["HrecChk"]; } set { this["HrecChk"] = value; } }

        [UserScopedSetting, DefaultSettingValue("15")]
        public int FrecChk { get { return (int)this["FrecChk"]; } set { this["FrecChk"] = value; } }
    }
}
