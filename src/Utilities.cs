using System;
using System.IO;

namespace commonServices
{
    public static class Utilities
    {
        public enum LogLevels { Error, Verbose }

        /// <summary>Appends one line (time, level, message) to commonServices.log in the temp folder.</summary>
        public static void WriteLog(LogLevels level, string message)
        {
            File.AppendAllText(Path.Combine(Path.GetTempPath(), "commonServices.log"),
                string.Format("{0:o} {1} {2}{3}", DateTime.Now, level, message, Environment.NewLine));
        }
    }
}

// Named in usings only; nothing in them is used.
namespace DLC.ConfigUtility.Common { }
namespace DLC.ConfigUtility.Types { }
namespace wsmanutilities { }
