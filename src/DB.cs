using System.Data;
using System.Data.SqlClient;

/// <summary>
/// Runs every statement, selects and non-queries alike, on the database named by the config's
/// DBCONFIG.
/// </summary>
public class DB
{
    public static DataTable GetData(string query)
    {
        DataTable dt = new DataTable();
        using (SqlConnection con = new SqlConnection(ClsGeneral.DecodePassword(ClsConfig.ConfigList["DBCONFIG"].ToString())))
        {
            SqlDataAdapter da = new SqlDataAdapter(query, con);
            da.Fill(dt);
        }
        return dt;
    }
}
