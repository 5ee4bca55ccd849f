/*
 * Runs MySQL stored procedures and returns their result sets. Every public method ends up in
 * GetDataSet, which opens a new connection for each call. Callers build SqlClient parameters, and
 * only each parameter's trimmed name and value are copied onto the MySQL command.
 */
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using MySqlConnector;

namespace LanvoVo
{
    public static class Db
    {
        private static string ConnectionString
        {
            // This is read from configuration on every access, so each call uses the current
            // "LanvoVo" entry.
            get { return ConfigurationManager.ConnectionStrings["LanvoVo"].ConnectionString; }
        }

        public static bool Insert(string procedure, SqlParameter[] parameters, out string retValue)
        {
            DataSet ds = GetDataSet(procedure, parameters);
            // The returned value is the first column of the first row of the first table, or empty
            // when no row comes back. The method returns true whenever GetDataSet does not throw.
            retValue = ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0][0].ToString() : string.Empty;
            return true;
        }

        public static bool Insert(string procedure, SqlParameter[] parameters)
        {
            string retValue;
            return Insert(procedure, parameters, out retValue);
        }

        public static DataSet GetDataSet(string procedure, params SqlParameter[] parameters)
        {
            using (MySqlConnection connection = new MySqlConnection(ConnectionString))
            using (MySqlCommand command = new MySqlCommand(procedure, connection))
            {
                command.CommandType = CommandType.StoredProcedure;
                foreach (SqlParameter parameter in parameters)
                    command.Parameters.AddWithValue(parameter.ParameterName.Trim(), parameter.Value);
                DataSet ds = new DataSet();
                new MySqlDataAdapter(command).Fill(ds);
                return ds;
            }
        }

        public static DataSet GetDataSetByParams(string procedure, SqlParameter[] parameters)
        {
            return GetDataSet(procedure, parameters);
        }

        public static DataRow GetDataRow(string procedure, SqlParameter parameter)
        {
            DataSet ds = GetDataSet(procedure, parameter);
            // This is null when the procedure returns no table or no rows.
            return ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0] : null;
        }
    }
}
