/*
 * Builds a MySQL connection string from two app settings and runs SQL with positional parameters,
 * returning every result set filled into a DataSet.
 */
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace MVPClassLib.DataAccess
{
    public class DataAccess
    {
        string connectionString;

        public DataAccess(string serverKey, string credentialKey)
        {
            // The two settings are joined with a semicolon, so each must hold whole key=value
            // pairs.
            connectionString = ConfigurationManager.AppSettings[serverKey] + ";" + ConfigurationManager.AppSettings[credentialKey];
        }

        // The values stand in the SQL as @p0, @p1, ... in the order they are passed.
        public DataSet ExecuteDataSet(string sql, params object[] values)
        {
            MySqlCommand cmd = new MySqlCommand(sql, new MySqlConnection(connectionString));
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            DataSet ds = new DataSet();
            // Fill opens and closes the connection itself.
            new MySqlDataAdapter(cmd).Fill(ds);
            return ds;
        }
    }
}
