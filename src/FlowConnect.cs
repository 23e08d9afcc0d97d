using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace BLSoft
{
    /// <summary>
    /// Reads the preferences document (XML) that a Flow server serves at its URL.
    /// </summary>
    public class FlowConnect
    {
        readonly string m_url;

        public FlowConnect(string url)
        {
            m_url = url;
        }

        /// <summary>
        /// Each element without child elements gives a value under its name. An unreachable URL or a
        /// document that isn't XML is logged and gives no values.
        /// </summary>
        public FlowPreferences GetPreferences()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            try
            {
                foreach (XElement element in XDocument.Load(m_url).Descendants().Where(e => !e.HasElements))
                {
                    values[element.Name.LocalName] = element.Value.Trim();
                }
            }
            catch (Exception ee)
            {
                ErrorLog.Log(ErrorLogType.Error, "Flow preferences from " + m_url + ": " + ee.Message);
            }
            return new FlowPreferences(values);
        }
    }

    public class FlowPreferences
    {
        readonly Dictionary<string, string> m_values;

        public FlowPreferences(Dictionary<string, string> values)
        {
            m_values = values;
        }

        /// <summary>The value of that name, or "" when there is none.</summary>
        public string GetValue(string name)
        {
            string value;
            return m_values.TryGetValue(name, out value) ? value : string.Empty;
        }
    }
}
