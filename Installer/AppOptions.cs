/*
 * Holds the settings shared by the startup code and both forms: proxy and login values, the
 * default update mode, the package table keyed by id, the install path and a check interval.
 */
using Zennelio.Solutions.Neverlands.Installer;
using System;
using System.Collections.Generic;
using System.Net;

internal sealed class AppOptions
{
    private XmlConfigNode config;
    public string ProxyHost;
    public int ProxyPort;
    public string UserName;
    public string Password;
    public UpdateMode DefaultUpdateMode;
    public Dictionary<int, PackageInfo> Packages;
    public bool UseCache;
    public WebProxy Proxy;
    public string InstallPath;
    public TimeSpan CheckInterval;

    public AppOptions()
    {
        this.ProxyHost = string.Empty;
        this.ProxyPort = 80;
        this.UserName = string.Empty;
        this.Password = string.Empty;
        // Suggest is also used for any package element in packages.xml that has no mode attribute.
        this.DefaultUpdateMode = UpdateMode.Suggest;
        this.InstallPath = string.Empty;
        this.CheckInterval = new TimeSpan(0L);
    }
}
