/*
 * Runs SQL against the program's SQLite file and returns either a filled DataSet or a count of
 * changed rows. Both public methods build their command through Command on a new connection that
 * is disposed when the call ends, so no connection stays open between calls. Errors are written to
 * the console and turned into a return value instead of being thrown.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace WelsaTro
{
    /// <summary>
    /// The program's SQLite database, one file in the working directory. A value passed in
    /// parameters binds to the SQL's ? marks in order.
    /// </summary>
    public class TGMTsqlite
    {
        public const string FileName = "database.db";
        private static TGMTsqlite m_instance;

        public static TGMTsqlite GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new TGMTsqlite();
            }
            return m_instance;
        }

        private SqliteCommand Command(SqliteConnection connection, string sql, object[] parameters)
        {
            var command = new SqliteCommand(sql, connection);
            foreach (object value in parameters)
            {
                // A null argument is bound as DBNull.Value, so it is stored as SQL NULL;
                // Person.Save relies on this for a person with no group.
                command.Parameters.Add(new SqliteParameter { Value = value ?? DBNull.Value });
            }
            return command;
        }

        /// <summary>
        /// Null when the query fails.
        /// </summary>
        public DataSet LoadData(string sql, params object[] parameters)
        {
            try
            {
                using (var connection = new SqliteConnection("Data Source=" + FileName))
                using (SqliteCommand command = Command(connection, sql, parameters))
                using (var adapter = new SqliteDataAdapter(command))
                {
                    var ds = new DataSet();
                    // Fill opens the closed connection itself and closes it again, so no Open call
                    // is needed here.
                    adapter.Fill(ds);
                    return ds;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The number of rows changed, or -1 when the statement fails.
        /// </summary>
        public int ExecuteNonQuery(string sql, params object[] parameters)
        {
            try
            {
                using (var connection = new SqliteConnection("Data Source=" + FileName))
                using (SqliteCommand command = Command(connection, sql, parameters))
                {
                    // Open is needed here because ExecuteNonQuery, unlike Fill, requires an open
                    // connection.
                    connection.Open();
                    return command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return -1;
            }
        }
    }
}
