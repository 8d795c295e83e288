/*
 * Reads the site's stored WS-Man credential record through the connection given at construction
 * and returns its four fields as out parameters: the password is copied into a read-only
 * SecureString and the two skip flags are parsed as booleans.
 */
using System.Collections.Generic;
using System.Security;
using Microsoft.ConfigurationManagement.ManagementProvider;

namespace sccmutilities
{
    /// <summary>
    /// Reads the site's settings through one connection to its SMS Provider.
    /// </summary>
    public class SCCMProxy
    {
        /// <summary>Path of the site's stored remote-management (WS-Man) credential record.</summary>
        public const string WSManCredentialPath = "WSManCredential";

        readonly ConnectionManagerBase connection;

        public SCCMProxy(ConnectionManagerBase connection)
        {
            this.connection = connection;
        }

        public void getWSManCredentials(out string userName, out SecureString password, out bool skipCAcheck, out bool skipCNcheck)
        {
            Dictionary<string, string> record = connection.GetInstance(WSManCredentialPath).PropertyList;
            userName = record["UserName"];
            password = new SecureString();
            foreach (char c in record["Password"])
            {
                password.AppendChar(c);
            }
            password.MakeReadOnly();
            // bool.Parse accepts True or False in any letter case and throws FormatException on
            // anything else, while a missing key throws KeyNotFoundException from the dictionary
            // indexer.
            skipCAcheck = bool.Parse(record["SkipCACheck"]);
            skipCNcheck = bool.Parse(record["SkipCNCheck"]);
        }
    }
}
