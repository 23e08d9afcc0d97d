using System;

using MySql.Data.MySqlClient;

namespace BLSoft
{
    /// <summary>
    /// Reports the agent's state, one row a module in agent_status. Without a database it does nothing.
    /// </summary>
    public class AgentStatus
    {
        readonly string m_connStr;

        public string ModuleName { get; set; }

        public AgentStatus()
        {
        }

        public AgentStatus(string server, int port, string database, string user, string password)
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            builder.Server = server;
            builder.Port = (uint)port;
            builder.Database = database;
            builder.UserID = user;
            builder.Password = password;
            m_connStr = builder.ConnectionString;
        }

        /// <summary>
        /// Records the module's current state with the time. A failure is logged, not thrown.
        /// </summary>
        public void HeartBeat(bool active, string message, int intervalMinutes)
        {
            if (m_connStr == null)
            {
                return;
            }

            try
            {
                using (MySqlConnection conn = new MySqlConnection(m_connStr))
                using (MySqlCommand cmd = conn.CreateCommand())
                {
                    conn.Open();
                    cmd.CommandText = "INSERT INTO agent_status (module, active, message, intervalMinutes, updated) VALUES (@module, @active, @message, @interval, NOW()) " +
                        "ON DUPLICATE KEY UPDATE active = VALUES(active), message = VALUES(message), intervalMinutes = VALUES(intervalMinutes), updated = VALUES(updated)";
                    cmd.Parameters.AddWithValue("@module", ModuleName ?? string.Empty);
                    cmd.Parameters.AddWithValue("@active", active);
                    cmd.Parameters.AddWithValue("@message", message);
                    cmd.Parameters.AddWithValue("@interval", intervalMinutes);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ee)
            {
                ErrorLog.Log(ErrorLogType.Error, "Heartbeat failed: " + ee.Message);
            }
        }
    }
}
