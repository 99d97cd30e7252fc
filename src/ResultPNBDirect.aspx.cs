/*
 * Handles a bank's return to the payment gateway. On first load, when a query string is present,
 * it looks up a decryption key for the product id held in session, then URL-decodes and
 * AES-decrypts the whole query string. It parses the result as name-value pairs and shows the
 * status HTML from the shared bank-response handler. Any exception is logged and the user is sent
 * to Error.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using FT.GenericBL;

public class PaymentGateway_ResultPNBDirect : System.Web.UI.Page
{
    protected HtmlGenericControl divTransactionStatus;
    protected HtmlForm frmPNBDirect;

    public string strResponse = String.Empty;
    public string strEncResponse = String.Empty;
    public string strProductId = String.Empty;
    protected string strDecryptionKey = String.Empty;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Database PGDataBase = DatabaseFactory.CreateDatabase(GenericConfigManager.PG_CONN_STRING, true);
            DataSet dsBankProductMappingDetails = new DataSet();
            System.Collections.Specialized.NameValueCollection nvcBank = new System.Collections.Specialized.NameValueCollection();
            try
            {
                FT.LogWriter.WriteLog("ResultPNBDirect.aspx", "Page_Load", Convert.ToString(Request.UrlReferrer), "PG");
                FT.LogWriter.WriteLog("ResultPNBDirect.aspx", "Page_Load", "Product id in Session: " + Session["PNBDIRECT_ProductId"] + " ", "PG");
                // With no query parameters nothing is processed and the status div keeps its
                // markup.
                if (Request.QueryString.Keys.Count > 0)
                {
                    // The entire raw query string, not one named parameter, is treated as the
                    // encrypted payload.
                    strEncResponse = Convert.ToString(Request.QueryString);
                    FT.LogWriter.WriteLog("ResultPNBDirect.aspx", "Page_Load", "Encrypted response: " + strEncResponse, "PG");
                    if (Session["PNBDIRECT_ProductId"] != null)
                    {
                        strProductId = Convert.ToString(Session["PNBDIRECT_ProductId"]);
                    }
                    // Without the session value, the mapping lookup runs with strProductId still
                    // empty.
                    dsBankProductMappingDetails = PGDataBase.ExecuteDataSet("stp_GetBankProductMappingDetails", "PNBDIRECT", strProductId, "");
                    // The key is used only if a first row exists, has the column and holds a
                    // non-empty value; otherwise strDecryptionKey keeps its initial value.
                    if ((dsBankProductMappingDetails.Tables[0].Rows.Count > 0) && (dsBankProductMappingDetails.Tables[0].Columns.Contains("sATOMRequestHASHKey")) && (Convert.ToString(dsBankProductMappingDetails.Tables[0].Rows[0]["sATOMRequestHASHKey"]).Length > 0))
                    {
                        strDecryptionKey = Convert.ToString(dsBankProductMappingDetails.Tables[0].Rows[0]["sATOMRequestHASHKey"]);
                    }
                    // Decoding must come before decryption because the payload arrives
                    // URL-encoded.
                    strResponse = java.net.URLDecoder.decode(strEncResponse, "UTF-8");
                    strResponse = com.infosys.feba.tools.shoppingmallencryption.ShoppingMallSymmetricCipherHelper.decrypt(strResponse, strDecryptionKey, "AES");
                    FT.LogWriter.WriteLog("ResultPNBDirect.aspx", "Page_Load", "Bank response: " + strResponse, "PG");
                    nvcBank = HttpUtility.ParseQueryString(strResponse);
                    divTransactionStatus.InnerHtml = FT.iNetNet.CommonMethods.ProcessBankResponse("ResultPNBDirect.aspx", "PNBDIRECT", nvcBank, Convert.ToString(Request.UrlReferrer));

                }
            }
            catch (Exception Ex)
            {
                FT.LogWriter.WriteLog("ResultPNBDirect.aspx", "Page_Load", Ex.Message, "PG");
                // Passing false skips Response.End, so no thread-abort exception is raised inside
                // this catch.
                Response.Redirect("Error.aspx", false);
            }
        }
    }
}
