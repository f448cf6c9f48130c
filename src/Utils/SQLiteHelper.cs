/*
 * Every call takes one lock, opens a fresh connection to the file, binds the dictionary as
 * parameters, runs one command and disposes both, so calls never overlap and no connection
 * outlives a call. The first Instance access creates the folder and runs the embedded schema
 * script, so that script runs again at each program start.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

namespace BreadDesktop.Utils
{
    /// <summary>
    /// The program's one SQLite file, in the user's application-data folder under the program's name. The
    /// tables of Data/schema.sql are created on first use. Calls may come from any thread; they run one at a
    /// time.
    /// </summary>
    public class SQLiteHelper
    {
        /// <summary>
        /// Lazy's default mode runs the constructor once even when threads race on Instance; if it
        /// throws, later accesses rethrow the same exception.
        /// </summary>
        private static readonly Lazy<SQLiteHelper> instance = new Lazy<SQLiteHelper>(() => new SQLiteHelper());
        private readonly object sync = new object();
        private readonly string connectionString;

        public static SQLiteHelper Instance
        {
            get { return instance.Value; }
        }

        private SQLiteHelper()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BreadDesktop");
            Directory.CreateDirectory(folder);
            connectionString = "Data Source=" + Path.Combine(folder, "BreadDesktop.db");

            // A resource name that matches nothing gives a null stream, and the StreamReader then
            // throws, so Instance fails.
            using (Stream stream = typeof(SQLiteHelper).Assembly.GetManifestResourceStream("BreadDesktop.Data.schema.sql"))
            using (StreamReader reader = new StreamReader(stream))
            {
                exec(reader.ReadToEnd(), null);
            }
        }

        public void exec(string query, Dictionary<string, string> param)
        {
            run(query, param, command => command.ExecuteNonQuery());
        }

        public int execLastInsertRowid(string query, Dictionary<string, string> param)
        {
            return run(query, param, command =>
            {
                command.ExecuteNonQuery();
                // Read on the same connection inside the lock, so it belongs to this command's
                // insert; a command that inserts nothing gives 0, because the connection is new.
                return (int)command.Connection.LastInsertRowId;
            });
        }

        public List<Dictionary<string, string>> query(string query, Dictionary<string, string> param)
        {
            return run(query, param, command =>
            {
                List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Dictionary<string, string> row = new Dictionary<string, string>();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // Each value becomes text (an integer 5 gives "5") and SQL NULL gives
                            // null; when column names repeat, the last one wins.
                            row[reader.GetName(i)] = reader.IsDBNull(i) ? null : Convert.ToString(reader.GetValue(i));
                        }
                        rows.Add(row);
                    }
                }
                return rows;
            });
        }

        private T run<T>(string query, Dictionary<string, string> param, Func<SQLiteCommand, T> work)
        {
            lock (sync)
            {
                using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                using (SQLiteCommand command = new SQLiteCommand(query, connection))
                {
                    connection.Open();
                    if (param != null)
                    {
                        foreach (KeyValuePair<string, string> p in param)
                        {
                            // A null value is bound as DBNull, so it is stored as SQL NULL.
                            command.Parameters.AddWithValue(p.Key, (object)p.Value ?? DBNull.Value);
                        }
                    }
                    // work runs before the using blocks dispose the command and connection, so
                    // readers and LastInsertRowId still see them open.
                    return work(command);
                }
            }
        }
    }
}
