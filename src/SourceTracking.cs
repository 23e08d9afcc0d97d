using MySql.Data.MySqlClient;

namespace BLSoft
{
    /// <summary>
    /// Looks up the id of a data source by name on an open connection, inserting it on first use.
    /// </summary>
    public class SourceTracking
    {
        public enum SourceType
        {
            DataFile
        }

        readonly MySqlConnection m_conn;
        readonly string m_table;

        /// <param name="tablePrefix">prefix of the source table's name; empty for "source"</param>
        public SourceTracking(MySqlConnection connection, string tablePrefix)
        {
            m_conn = connection;
            m_table = tablePrefix + "source";
        }

        /// <summary>
        /// A failure throws.
        /// </summary>
        public int GetSourceId(string name, string description, SourceType type, string url, string details)
        {
            using (MySqlCommand cmd = m_conn.CreateCommand())
            {
                cmd.CommandText = string.Format("SELECT id FROM `{0}` WHERE name = @name", m_table);
                cmd.Parameters.AddWithValue("@name", name);
                object id = cmd.ExecuteScalar();
                if (id != null)
                {
                    return System.Convert.ToInt32(id);
                }

                cmd.CommandText = string.Format("INSERT INTO `{0}` (name, description, type, url, details) VALUES (@name, @description, @type, @url, @details)", m_table);
                cmd.Parameters.AddWithValue("@description", description);
                cmd.Parameters.AddWithValue("@type", type.ToString());
                cmd.Parameters.AddWithValue("@url", url);
                cmd.Parameters.AddWithValue("@details", details);
                cmd.ExecuteNonQuery();
                return (int)cmd.LastInsertedId;
            }
        }
    }
}
