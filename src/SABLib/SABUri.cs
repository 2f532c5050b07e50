using System;
using System.Collections.Generic;

namespace SABLib
{
    /// <summary>
    /// A parsed sab: link. Action is the link's host, such as "launch"; Parameters holds the query
    /// parameters, percent-decoded.
    /// </summary>
    public class SABUri
    {
        public SABUri(Uri uri)
        {
            Action = uri.Host;
            foreach (var parameter in uri.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = parameter.Split(new[] { '=' }, 2);
                Parameters[Uri.UnescapeDataString(parts[0])] = parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : string.Empty;
            }
        }

        public string Action { get; }

        public IDictionary<string, string> Parameters { get; } = new Dictionary<string, string>();
    }
}
