/*
 * Tests open pages on in-memory sites with selected device records, then check the fields each
 * page fills and the text it appends to the shared temp-folder log. The credential assertions
 * expect the fixed Site's root, secret, True and False, even where a test opens a different site.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DLC.Console.ConfigMgr;
using Microsoft.ConfigurationManagement.AdminConsole;
using Microsoft.ConfigurationManagement.ManagementProvider;
using sccmutilities;
using Xunit;

public class PageTests
{
    static readonly ConnectionManagerBase Site = SiteWith("root", "secret", "True", "False");

    // The proxy is process-wide and set once: every test stores this site's first, whatever runs first.
    public PageTests()
    {
        ExecutionContext.Instance.SCCMProxy = new SCCMProxy(Site);
    }

    static ConnectionManagerBase SiteWith(string user, string password, string skipCA, string skipCN)
    {
        var site = new ConnectionManagerBase();
        site.Put(SCCMProxy.WSManCredentialPath, Record("UserName", user, "Password", password, "SkipCACheck", skipCA, "SkipCNCheck", skipCN));
        return site;
    }

    static IResultObject Record(params string[] keysAndValues)
    {
        var properties = new Dictionary<string, string>();
        // Reads the arguments two at a time, so Record("Name", "idrac-01") yields one property,
        // Name = idrac-01. A repeated key keeps its later value, and an odd-length argument list
        // throws when reading i + 1.
        for (int i = 0; i < keysAndValues.Length; i += 2)
        {
            properties[keysAndValues[i]] = keysAndValues[i + 1];
        }
        return new ResultObject(properties);
    }

    static TorritixSmsBasePage Open(ConnectionManagerBase site, params IResultObject[] selected)
    {
        return new TorritixSmsBasePage(new SmsPageData(selected, site));
    }

    static string LogOf(Action act)
    {
        string log = Path.Combine(Path.GetTempPath(), "commonServices.log");
        // Notes the log's length before acting, so only the text that act appends is returned.
        // With no prior file it counts from zero, and if act writes nothing to a missing file the
        // read below throws.
        int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
        act();
        return File.ReadAllText(log).Substring(before);
    }

    static void AssertDefaults(TorritixSmsBasePage page)
    {
        Assert.Equal("", page.idracHostName);
        Assert.Equal("", page.iDRACUserName);
        Assert.Null(page.iDRACPasswd);
        Assert.False(page.SkipCAcheck || page.SkipCNcheck);
    }

    [Fact]
    public void PageReadsSelectedDeviceAndSiteCredentials()
    {
        TorritixSmsBasePage page = null;
        // Two devices are selected, and the assertions below show that the page takes its host
        // name from the first.
        string log = LogOf(() => page = Open(Site, Record("Name", "idrac-01"), Record("Name", "idrac-02")));
        page.InitializePageControl();
        Assert.Equal("idrac-01", page.idracHostName);
        Assert.Equal("root", page.iDRACUserName);
        // The stored password secret is six characters long, and the page's copy must be
        // read-only.
        Assert.Equal(6, page.iDRACPasswd.Length);
        Assert.True(page.iDRACPasswd.IsReadOnly());
        Assert.True(page.SkipCAcheck);
        Assert.False(page.SkipCNcheck);
        Assert.Contains("Verbose Key: Name , Value: idrac-01", log);
    }

    [Fact]
    public void NothingSelectedKeepsDefaultsAndLogsError()
    {
        TorritixSmsBasePage page = null;
        Assert.Contains("Error retDictionary == null", LogOf(() => page = Open(Site)));
        AssertDefaults(page);
    }

    [Fact]
    public void NoPageDataKeepsDefaults()
    {
        AssertDefaults(new TorritixSmsBasePage());
    }

    [Fact]
    public void RecordWithoutNameLeavesHostNameEmpty()
    {
        TorritixSmsBasePage page = Open(Site, Record("Model", "R640"));
        Assert.Equal("", page.idracHostName);
        Assert.Equal("root", page.iDRACUserName);
    }

    [Fact]
    public void FirstProxyServesLaterPagesAndNullIsIgnored()
    {
        // Nulling the proxy and then opening a different site still yields root and a true
        // SkipCAcheck, so neither the null nor the other site's credentials replace the first
        // proxy.
        ExecutionContext.Instance.SCCMProxy = null;
        TorritixSmsBasePage page = Open(SiteWith("other", "x", "False", "True"), Record("Name", "idrac-02"));
        Assert.Equal("root", page.iDRACUserName);
        Assert.True(page.SkipCAcheck);
    }
}
