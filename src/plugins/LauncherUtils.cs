/*
 * Helpers that pull connection details out of a record and split an address into host and port.
 */
namespace SABLauncher.plugins
{
    public static class LauncherUtils
    {
        public static void GetCredentials(IRecord record, out string hostAndPort, out string username, out string password)
        {
            // A record with no template is treated as the account template. Any other template
            // reads the sec- prefixed keys, while the password key is the same either way.
            if (record.GetOr("template", "account").Equals("account"))
            {
                hostAndPort = record.Get("serverAddress");
                username = record.Get("loginName");
            }
            else
            {
                hostAndPort = record.Get("sec-serverAddress");
                username = record.Get("sec-loginName");
            }

            password = record.Get("password");
        }

        public static void ParseHostAndPort(string hostAndPort, out string host, out int port)
        {
            if (hostAndPort.IndexOf(':') != -1)
            {
                // Splits at the first colon only, so "srv:2222" gives srv and 2222. A non-numeric
                // or empty port such as "srv:" makes int.Parse throw, and an address without a
                // colon yields port 0.
                var parts = hostAndPort.Split(new char[] { ':' }, 2);
                host = parts[0];
                port = int.Parse(parts[1]);
            }
            else
            {
                host = hostAndPort;
                port = 0;
            }
        }
    }
}
