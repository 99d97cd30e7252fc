/*
 * Builds a status message from the bank's reply fields, logs it to the PG log with LogWriter, and
 * returns it.
 */
using System.Collections.Specialized;
using System.Web;

namespace FT.iNetNet
{
    /// <summary>Turns a bank's decrypted reply into the status shown.</summary>
    public class CommonMethods
    {
        public static string ProcessBankResponse(string strPage, string strBank, NameValueCollection nvcBank, string strReferrer)
        {
            string strPRN = HttpUtility.HtmlEncode(nvcBank["PRN"]);
            // Only PAID exactly "Y" counts as paid; a missing or other value gives the failure
            // text.
            string strStatus = nvcBank["PAID"] == "Y"
                ? "Transaction successful: PRN " + strPRN + ", amount " + HttpUtility.HtmlEncode(nvcBank["AMT"])
                : "Transaction failed: PRN " + strPRN;
            LogWriter.WriteLog(strPage, "ProcessBankResponse", strBank + " " + strStatus + " " + strReferrer, "PG");
            return strStatus;
        }
    }
}
