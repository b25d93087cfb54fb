using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ElmeTroSrv;
using QProductBrowse.Properties;

namespace QProductBrowse.Common
{
    /// <summary>
    /// Helpers shared by the browser and the properties dialogs: registry names, logging, language
    /// codes, identifiers sent with telemetry and process names.
    /// </summary>
    internal static class CCommonUtils
    {
        /// <summary>
        /// The registry key (under HKEY_CURRENT_USER) that holds the browser's settings.
        /// </summary>
        public static string mainRegistryKey()
        {
            return @"Software\QProductBrowse";
        }

        /// <summary>
        /// The value under mainRegistryKey that switches telemetry on or off.
        /// </summary>
        public static string telemetrySwRegistryValue()
        {
            return "Telemetry";
        }

        /// <summary>
        /// Appends the exception to the browser's log file in the temp folder.
        /// </summary>
        public static void logException(Exception ex)
        {
            string text = string.Format("{0:u} {1}{2}", DateTime.Now, ex, Environment.NewLine);
            System.Diagnostics.Trace.WriteLine(text);
            try
            {
                File.AppendAllText(Path.Combine(Path.GetTempPath(), "QProductBrowse.log"), text);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// The culture name of a language id. Language ids are Windows locale ids; an unknown id
        /// gives English.
        /// </summary>
        public static string getLanguageCode(short languageId)
        {
            try
            {
                return new CultureInfo(languageId).Name;
            }
            catch (ArgumentException)
            {
                return "en-US";
            }
        }

        public static string currentUserId()
        {
            return Environment.UserDomainName + "\\" + Environment.UserName;
        }

        /// <summary>
        /// SHA-256 of the text as a lower-case hex string, so that ids leave the machine only hashed.
        /// </summary>
        public static string createHash(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        public static string partClassNonLocalizedIdentifier(partClassId pcId)
        {
            return pcId.ToString();
        }

        public static string disciplineNonLocalizedIdentifier(disciplineId discipline)
        {
            return discipline.ToString();
        }

        public static string localizedProcessName(processId process)
        {
            switch (process)
            {
                case 0:
                    return Resources.Process_None;
                case processId.processCooling:
                    return Resources.Process_Cooling;
                case processId.processHeating:
                    return Resources.Process_Heating;
                case processId.processSupplyAir:
                    return Resources.System_SupplyAir;
                case processId.processExtractAir:
                    return Resources.System_Exhaust;
                case processId.processAirTerminal:
                case processId.proc_fan:
                    return Resources.Process_Ventilation;
                default:
                    return Resources.Process_General;
            }
        }
    }
}
