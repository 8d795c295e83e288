/*
 * Process-wide static holder for a user name and SecureString, initially empty and null.
 */
using System;
using System.Security;
using DLC.ConfigUtility.Common;
using sccmutilities;

namespace DLC.Console.ConfigMgr
{
    internal static class iDRACCredential
    {
        public static string userName = "";
        public static SecureString pin = null;
    }
}
