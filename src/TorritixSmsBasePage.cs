/*
 * Base admin console page that, on construction, reads the first result object from its property
 * manager and takes that object's Name property as the iDRAC host name. It then loads WS-Man
 * credentials and both certificate-check flags from the shared SCCMProxy. Derived pages read these
 * values through the helper properties, and the two skip flags can be changed afterwards through
 * their setters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security;
using DLC.ConfigUtility.Types;
using System.Security.Cryptography.X509Certificates;

namespace DLC.Console.ConfigMgr
{
    using DLC.ConfigUtility.Common;
    using wsmanutilities;
    using Microsoft.ConfigurationManagement;
    using Microsoft.ConfigurationManagement.ManagementProvider;
    using Microsoft.ConfigurationManagement.AdminConsole;
    using sccmutilities;

    public class TorritixSmsBasePage : Microsoft.ConfigurationManagement.AdminConsole.SmsPageControl
    {
        private string smsCollectionName = string.Empty;
        private string _idracHostName = string.Empty;
        private string _siDRACUserName = string.Empty;
        private SecureString _siDRACPassword = null;
        private bool _skipCAcheck = false;
        private bool _skipCNcheck = false;

        public bool SkipCAcheck
        {
            get
            {
                return _skipCAcheck;
            }
            set
            {
                _skipCAcheck = value;
            }
        }
        public bool SkipCNcheck
        {
            get
            {
                return _skipCNcheck;
            }
            set
            {
                _skipCNcheck = value;
            }
        }
        #region constructors
        public TorritixSmsBasePage()
        {
            Initialize();
        }

        public TorritixSmsBasePage(SmsPageData pagedata)
            : base(pagedata)
        {
            Initialize();
        }
        /// <summary>
        /// Both constructors run this. When PropertyManager is null or yields no item, every field
        /// keeps its default: empty strings, a null password and false flags.
        /// </summary>
        private void Initialize()
        {
            Dictionary<string, string> dict = null;

            if (PropertyManager != null)
            {
                // Only the first record is used: Get() is called before PropertyList is read, and
                // the loop breaks after one pass.
                foreach (IResultObject recordAssociation in PropertyManager)
                {
                    recordAssociation.Get();

                    dict = recordAssociation.PropertyList;
                    break;
                }

                if (dict == null)
                {
                    commonServices.Utilities.WriteLog(commonServices.Utilities.LogLevels.Error, "retDictionary == null");
                    return;
                }

                foreach (string key in dict.Keys)
                {
                    commonServices.Utilities.WriteLog(commonServices.Utilities.LogLevels.Verbose, string.Format("Key: {0} , Value: {1}", key, dict[key]));
                }
                commonServices.Utilities.WriteLog(commonServices.Utilities.LogLevels.Verbose, "Initializing base class properties");
                // Without a Name key the host name stays empty, but credentials are still loaded.
                if (dict.ContainsKey("Name"))
                {
                    _idracHostName = dict["Name"];
                }

                // The setter keeps any proxy that is already stored, so this new one is dropped if
                // an earlier page set one. The next line then queries whichever proxy is stored.
                ExecutionContext.Instance.SCCMProxy = new SCCMProxy(ConnectionManager);
                // The out arguments fill the user name, the password and both skip flags in one
                // call.
                ExecutionContext.Instance.SCCMProxy.getWSManCredentials(out _siDRACUserName, out _siDRACPassword, out _skipCAcheck, out _skipCNcheck);
            }
        }

        #endregion

        #region HelperProperties
        public string idracHostName
        {
            get
            {
                return _idracHostName;
            }
        }

        public string iDRACUserName
        {
            get
            {
                return _siDRACUserName;
            }
        }

        public SecureString iDRACPasswd
        {
            get
            {
                return _siDRACPassword;
            }
        }

        #endregion

        public override void InitializePageControl()
        {
            base.InitializePageControl();
        }
    }
}
