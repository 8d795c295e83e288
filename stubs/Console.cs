// Stand-in for the Configuration Manager console SDK and its site connection (the SMS Provider),
// a host that can't be had here: the site's objects live in memory, by path.
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.ConfigurationManagement.ManagementProvider;

namespace Microsoft.ConfigurationManagement.ManagementProvider
{
    public interface IResultObject
    {
        void Get();
        Dictionary<string, string> PropertyList { get; }
    }

    public class ResultObject : IResultObject
    {
        public ResultObject(Dictionary<string, string> properties) { PropertyList = properties; }

        // Held in memory, so always current: nothing to load.
        public void Get() { }

        public Dictionary<string, string> PropertyList { get; }
    }

    public class ConnectionManagerBase
    {
        readonly Dictionary<string, IResultObject> objects = new Dictionary<string, IResultObject>();

        public void Put(string path, IResultObject instance) { objects[path] = instance; }

        public IResultObject GetInstance(string path) { return objects[path]; }
    }
}

namespace Microsoft.ConfigurationManagement.AdminConsole
{
    public class SmsPageData
    {
        public SmsPageData(IEnumerable<IResultObject> selected, ConnectionManagerBase connection)
        {
            Selected = selected;
            Connection = connection;
        }

        public IEnumerable<IResultObject> Selected { get; }
        public ConnectionManagerBase Connection { get; }
    }

    public class SmsPageControl : UserControl
    {
        public SmsPageControl() { }

        public SmsPageControl(SmsPageData pageData)
        {
            PropertyManager = pageData.Selected;
            ConnectionManager = pageData.Connection;
        }

        public IEnumerable<IResultObject> PropertyManager { get; }
        public ConnectionManagerBase ConnectionManager { get; }

        // The console lays out the page's controls here; this stand-in has none to lay out.
        public virtual void InitializePageControl() { }
    }
}
