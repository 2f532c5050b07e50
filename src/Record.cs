using System.Collections.Generic;

namespace SABLauncher
{
    /// <summary>
    /// A record read from a link's parameters: each parameter is a field.
    /// </summary>
    class Record : IRecord
    {
        private readonly IDictionary<string, string> fields;

        public Record(IDictionary<string, string> fields)
        {
            this.fields = fields;
        }

        public string Get(string key)
        {
            return GetOr(key, null);
        }

        public string GetOr(string key, string defaultValue)
        {
            return fields.TryGetValue(key, out string value) ? value : defaultValue;
        }
    }
}
