/*
 * Exposes order-entry settings from appSettings, with each property passing its own name as the
 * key, so renaming a property changes which setting it reads. All values are raw strings except
 * one boolean.
 */
using System;
using System.Configuration;
using System.Runtime.CompilerServices;

namespace FTBl
{
    public static class MFConfigManager
    {
        /// <summary>
        /// CallerMemberName fills key with the calling property's name. A key that is absent from
        /// the config yields null.
        /// </summary>
        private static string Setting([CallerMemberName] string key = null)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// Convert.ToBoolean takes "true" or "false" in any case and turns null into false. Any
        /// other text throws FormatException.
        /// </summary>
        public static bool IS_RTA_PAYMENT_MODE_DIRECT_TRANSFER { get { return Convert.ToBoolean(Setting()); } }
        public static string MF_SEBI_COLOR_CODE { get { return Setting(); } }
        public static string MF_EUIN_OPTIONS { get { return Setting(); } }
        public static string MF_INDEXTRIGGER { get { return Setting(); } }
        public static string MF_EXCHNSE { get { return Setting(); } }
        public static string MF_EXCHBSE { get { return Setting(); } }
        public static string MF_EUIN_ADVISORY_TEXT { get { return Setting(); } }
        public static string MF_EUIN_EXECUTION_TEXT { get { return Setting(); } }
        public static string MF_OEPANEL_CHOICE { get { return Setting(); } }
    }
}
