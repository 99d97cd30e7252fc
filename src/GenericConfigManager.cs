namespace FT.GenericBL
{
    /// <summary>Names of the payment gateway's settings in Web.config.</summary>
    public class GenericConfigManager
    {
        public const string PG_CONN_STRING = "PG";
    }
}
