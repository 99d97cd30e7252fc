/*
 * Appends one timestamped line per call to a per-category log file under App_Data.
 */
using System;
using System.IO;
using System.Web;

namespace FT
{
    /// <summary>Appends lines to App_Data/(category).log in the site's folder.</summary>
    public class LogWriter
    {
        public static void WriteLog(string strPage, string strMethod, string strMessage, string strCategory)
        {
            string strFolder = Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data");
            // CreateDirectory does nothing if the folder exists, so the first write also works on
            // a fresh site.
            Directory.CreateDirectory(strFolder);
            File.AppendAllText(Path.Combine(strFolder, strCategory + ".log"), DateTime.Now + " " + strPage + " " + strMethod + " " + strMessage + Environment.NewLine);
        }
    }
}
