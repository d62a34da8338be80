/*
 * Describes one installable package read from the package list: its versions, size, update mode,
 * selection state and a private tag list. Static helpers scan a package table to ask whether any
 * package needs an update, or whether any pending update has Suggest mode. The constructor does
 * not compute NeedsUpdate, so RefreshNeedsUpdate must be called after the versions or the mode
 * change.
 */
using Zennelio.Solutions.Neverlands.Installer;
using System;
using System.Collections.Generic;
using System.Drawing;

internal sealed class PackageInfo
{
    private List<string> tags;
    /// <summary>
    /// Shared by all instances; only the constructor changes it, and only by raising it to the
    /// largest mode seen.
    /// </summary>
    public static UpdateMode HighestUpdateMode;
    public int Id;
    public string Name;
    public string Title;
    public string Category;
    public string Description;
    public string Url;
    public string InstalledVersion;
    public string Author;
    public string AvailableVersion;
    public int Priority;
    public string Notes;
    public UpdateMode Mode;
    public bool NeedsUpdate;
    public bool IsSelected;
    public Image Icon;
    public long Size;

    internal PackageInfo(int id, string name, string title, string category, int priority, string description, string url, string installedVersion, string author, string availableVersion, string notes, long size, UpdateMode mode)
    {
        this.tags = new List<string>();
        this.Id = id;
        this.Name = name;
        this.Title = title;
        this.Category = category;
        this.Priority = priority;
        this.Description = description;
        this.Url = url;
        this.InstalledVersion = installedVersion;
        this.Author = author;
        this.AvailableVersion = availableVersion;
        this.Notes = notes;
        this.Size = size;
        this.Mode = mode;
        this.IsSelected = false;
        if (mode > HighestUpdateMode)
        {
            HighestUpdateMode = mode;
        }
    }

    internal List<string> GetTags()
    {
        return this.tags;
    }
    internal void AddTag(string tag)
    {
        // Skips a tag that is already present, so each tag appears at most once.
        if (!this.tags.Contains(tag))
        {
            this.tags.Add(tag);
        }
    }

    internal void RemoveTag(string tag)
    {
        this.tags.Remove(tag);
    }

    internal void ClearTags()
    {
        this.tags.Clear();
    }

    internal string GetTitle()
    {
        return this.Title;
    }

    internal void RefreshNeedsUpdate()
    {
        // True only for Suggest or Auto when AvailableVersion is newer than InstalledVersion. An
        // empty installed version is compared as null, which Version ranks lower, so a package
        // with no installed version needs an update. Parts compare as numbers: available 1.10
        // against installed 1.2 gives true. An empty or badly formed AvailableVersion makes the
        // Version constructor throw.
        this.NeedsUpdate = ((this.Mode > UpdateMode.Show) && (new Version(this.AvailableVersion).CompareTo(this.InstalledVersion.Length == 0 ? null : new Version(this.InstalledVersion)) > 0));
    }

    internal static bool AnyNeedsUpdate(Dictionary<int, PackageInfo> packages)
    {
        foreach (PackageInfo package in packages.Values)
        {
            if (package.NeedsUpdate)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Counts only pending updates whose mode is Suggest, so a table whose pending updates are all
    /// Auto gives false.
    /// </summary>
    internal static bool AnySuggested(Dictionary<int, PackageInfo> packages)
    {
        foreach (PackageInfo package in packages.Values)
        {
            if (package.NeedsUpdate && (package.Mode == UpdateMode.Suggest))
            {
                return true;
            }
        }
        return false;
    }

    internal static string FormatVersion(string version, bool hex)
    {
        string result = string.Empty;
        foreach (string part in version.Split('.'))
        {
            // Each dot-separated part is parsed as an integer and formatted with one of two
            // looked-up format strings, chosen by hex, after a looked-up separator. Substring(1)
            // then drops the first character of the joined result. A part that is not a number
            // makes int.Parse throw.
            result = result + StringLookup.Lookup(-1035187586) + int.Parse(part).ToString(hex ? StringLookup.Lookup(-1035188367) : StringLookup.Lookup(-1035178973));
        }
        return result.Substring(1);
    }
}
