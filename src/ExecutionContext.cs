/*
 * Exposes one process-wide instance, created by the static initializer, through which pages share
 * a single SCCMProxy. The proxy is write-once: the first non-null value assigned is kept and later
 * assignments are ignored.
 */
using System;
using System.Security;
using DLC.ConfigUtility.Common;
using sccmutilities;

namespace DLC.Console.ConfigMgr
{
    /// <summary>
    /// Context singleton for maintain System data and shared settings in session context
    /// </summary>
    public sealed class ExecutionContext
    {
        //Static instance. http://msdn.microsoft.com/en-us/library/ff650316.aspx
        static SCCMProxy _sccmproxy = null;
        static readonly ExecutionContext ecInstance = new ExecutionContext();
        private ExecutionContext(){}

        public static ExecutionContext Instance
        {
            get
            {
                return ecInstance;
            }
        }

        public SCCMProxy SCCMProxy
        {
            get
            {
                return _sccmproxy;
            }
            set
            {
                // Assigning null leaves the field unset, so a later non-null value can still take
                // effect.
                if(_sccmproxy == null)
                {
                    _sccmproxy = value;
                }
            }
        }
    }
}
