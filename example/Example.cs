using System;
using System.Collections.Generic;
using System.Linq;
using DLC.Console.ConfigMgr;
using Microsoft.ConfigurationManagement.AdminConsole;
using Microsoft.ConfigurationManagement.ManagementProvider;
using sccmutilities;

/// <summary>
/// Does the console's part: Example.exe USER PASSWORD SKIPCA SKIPCN [KEY=VALUE ...] stores the site's
/// credential record, selects one device made of the pairs (none: nothing selected) and opens its page.
/// </summary>
static class Example
{
    static void Main(string[] args)
    {
        var site = new ConnectionManagerBase();
        site.Put(SCCMProxy.WSManCredentialPath, new ResultObject(new Dictionary<string, string>
        {
            { "UserName", args[0] }, { "Password", args[1] }, { "SkipCACheck", args[2] }, { "SkipCNCheck", args[3] }
        }));
        var selected = new List<IResultObject>();
        if (args.Length > 4)
        {
            selected.Add(new ResultObject(args.Skip(4).Select(pair => pair.Split(new[] { '=' }, 2)).ToDictionary(pair => pair[0], pair => pair[1])));
        }
        var page = new TorritixSmsBasePage(new SmsPageData(selected, site));
        page.InitializePageControl();
        Console.WriteLine("idracHostName: " + page.idracHostName);
        Console.WriteLine("iDRACUserName: " + page.iDRACUserName);
        Console.WriteLine("iDRACPasswd: " + (page.iDRACPasswd == null ? "none" : page.iDRACPasswd.Length + " characters"));
        Console.WriteLine("SkipCAcheck: " + page.SkipCAcheck);
        Console.WriteLine("SkipCNcheck: " + page.SkipCNcheck);
    }
}
