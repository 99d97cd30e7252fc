// Stand-in for IKVM's java.net.URLDecoder: hands on to System.Web.HttpUtility.
namespace java.net
{
    /// <summary>URL-decodes text in a named encoding.</summary>
    public class URLDecoder
    {
        public static string decode(string str, string strEncoding)
        {
            return System.Web.HttpUtility.UrlDecode(str, System.Text.Encoding.GetEncoding(strEncoding));
        }
    }
}
