// Stand-in for Enterprise Library's Data block, on PostgreSQL through Npgsql.
using System.Configuration;
using System.Data;
using Npgsql;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>Makes a Database for a connection string named in Web.config.</summary>
    public class DatabaseFactory
    {
        public static Database CreateDatabase(string strName, bool blnUnused)
        {
            return new Database { strConnection = ConfigurationManager.ConnectionStrings[strName].ConnectionString };
        }
    }

    /// <summary>A database whose functions are the stored procedures.</summary>
    public class Database
    {
        public string strConnection;

        public DataSet ExecuteDataSet(string strProcedure, params object[] objValues)
        {
            DataSet ds = new DataSet();
            NpgsqlDataAdapter da = new NpgsqlDataAdapter(null, strConnection);
            string strParameters = string.Empty;
            for (int i = 0; i < objValues.Length; i++)
            {
                strParameters += (i > 0 ? ", @p" : "@p") + i;
                da.SelectCommand.Parameters.AddWithValue("p" + i, objValues[i]);
            }
            da.SelectCommand.CommandText = "SELECT * FROM " + strProcedure + "(" + strParameters + ")";
            da.Fill(ds);
            return ds;
        }
    }
}
