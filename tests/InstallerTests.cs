/*
 * Tests the installer's parts one by one and then the whole program: the string table, package
 * update rules and version formatting, the XML config wrapper, the update list grid, and the order
 * in which windows open at startup. Private grid state is read by reflection, and whole runs go
 * through Desktop.Run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Zennelio.Solutions.Neverlands.Installer;
using Xunit;

public class InstallerTests
{
    static PackageInfo Package(int id, string installed, string available, UpdateMode mode)
    {
        // Only id, installed version, available version and mode matter to these tests; every
        // other field is blank or zero.
        return new PackageInfo(id, "", "", "", 0, "", "", installed, "", available, "", 0, mode);
    }

    static DataGridView Grid(Form form)
    {
        return (DataGridView)typeof(UpdateListForm).GetField("dataGridView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    // The mode shown in each row of the list window's grid.
    static string Modes(Form form)
    {
        // Column 6 is the mode combo box column; its values are joined with commas in row order.
        return string.Join(",", Grid(form).Rows.Cast<DataGridViewRow>().Select(row => row.Cells[6].Value));
    }

    [Fact]
    public void StringTableGivesEachText()
    {
        var texts = new Dictionary<int, string>
        {
            { -1035187586, "." }, { -1035188367, "X" }, { -1035183103, "Скрывать" }, { -1035182880, "Показывать" },
            { -1035182907, "Предлагать" }, { -1035182940, "Автоматически" }, { -1035178973, "D" },
        };
        foreach (var text in texts)
        {
            Assert.Equal(text.Value, StringLookup.Lookup(text.Key));
            // Each key is looked up twice, and the second answer must equal the first.
            Assert.Equal(text.Value, StringLookup.Lookup(text.Key));
        }
    }

    [Fact]
    public void PackageRules()
    {
        var shown = Package(1, "1.0", "1.1", UpdateMode.Show);
        var suggested = Package(2, "1.0", "1.1", UpdateMode.Suggest);
        var current = Package(3, "1.1", "1.1", UpdateMode.Auto);
        var automatic = Package(4, "1.0", "1.1", UpdateMode.Auto);
        var twoDigits = Package(5, "1.9", "1.10", UpdateMode.Auto);
        var notInstalled = Package(6, "", "1.0", UpdateMode.Auto);
        foreach (var package in new[] { shown, suggested, current, automatic, twoDigits, notInstalled }) package.RefreshNeedsUpdate();
        // Show mode gives false even with a newer version; equal versions give false; 1.9 to 1.10
        // counts as newer, so parts compare as numbers; an empty installed version needs an
        // update.
        Assert.Equal(new[] { false, true, false, true, true, true }, new[] { shown.NeedsUpdate, suggested.NeedsUpdate, current.NeedsUpdate, automatic.NeedsUpdate, twoDigits.NeedsUpdate, notInstalled.NeedsUpdate });
        Assert.Equal(UpdateMode.Auto, PackageInfo.HighestUpdateMode);

        Assert.False(PackageInfo.AnyNeedsUpdate(new Dictionary<int, PackageInfo> { { 1, shown }, { 3, current } }));
        Assert.True(PackageInfo.AnyNeedsUpdate(new Dictionary<int, PackageInfo> { { 1, shown }, { 4, automatic } }));
        Assert.False(PackageInfo.AnySuggested(new Dictionary<int, PackageInfo> { { 1, shown }, { 4, automatic } }));
        Assert.True(PackageInfo.AnySuggested(new Dictionary<int, PackageInfo> { { 2, suggested } }));

        shown.AddTag("maps");
        // Adding the same tag twice keeps one copy.
        shown.AddTag("maps");
        Assert.Equal(new[] { "maps" }, shown.GetTags());

        // With true, each part is written as uppercase hex: 10 becomes A and 255 becomes FF.
        Assert.Equal("1.A.FF", PackageInfo.FormatVersion("1.10.255", true));
        Assert.Equal("1.10.255", PackageInfo.FormatVersion("1.10.255", false));
    }

    [Fact]
    public void XmlConfigNodeSavesWhatItChanges()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        File.WriteAllText(path, "<config old=\"1\"><item /><item /><item /><group><item /><keep /></group></config>");
        var document = new XmlDocument();
        document.Load(path);
        var root = new XmlConfigNode(document, path, document.DocumentElement);
        Assert.Equal("1", root.GetAttribute("old", "none"));
        Assert.Equal("none", root.GetAttribute("new", "none"));
        root.SetAttribute("new", "2");
        root.RemoveAttribute("old");
        // //item matches the three top-level items and the one inside group.
        Assert.Equal(4, root.GetNodes("//item").Count);
        root.RemoveNodes("//item");
        // With false, a missing node gives null; the default call creates proxy, and the second
        // call returns that same node, so host lands inside it.
        Assert.Null(root.GetOrCreateNode("proxy", false));
        ((XmlConfigNode)root.GetOrCreateNode("proxy")).SetAttribute("port", "80");
        ((XmlConfigNode)root.GetOrCreateNode("proxy")).AppendNode("host");
        Assert.Equal(Path.GetFileNameWithoutExtension(path), root.GetBaseName());
        root.Save();
        document.Load(path);
        // Save writes the changes to the file, so the reloaded text shows the attribute swap, the
        // removed items and the new proxy.
        Assert.Equal("<config new=\"2\"><group><keep /></group><proxy port=\"80\"><host /></proxy></config>", document.OuterXml);
        Assert.False(new XmlConfigNode(document, path, document.DocumentElement).HasAttribute("old"));
    }

    [Fact]
    public void UpdateListShowsEachPackageWithItsMode()
    {
        var options = new AppOptions { Packages = new Dictionary<int, PackageInfo> { { 1, Package(1, "1.0", "1.1", UpdateMode.Auto) }, { 2, Package(2, "1.0", "1.0", UpdateMode.Hide) } } };
        using (var form = new UpdateListForm(options))
        {
            // Rows follow dictionary order, each showing its mode as text from the combo list,
            // whose items run Hide, Show, Suggest, Auto.
            Assert.Equal("Автоматически,Скрывать", Modes(form));
            Assert.Equal(new[] { "Скрывать", "Показывать", "Предлагать", "Автоматически" }, ((DataGridViewComboBoxColumn)Grid(form).Columns[6]).Items.Cast<string>());
        }
    }

    [Fact]
    public void StartShowsListThenMainWindow()
    {
        // Each window is logged as message text, the list grid's modes, or its type name, then
        // closed so the program goes on.
        Func<Form, string> close = form =>
        {
            string seen = Desktop.MessageText(form) ?? (form is UpdateListForm ? Modes(form) : form.GetType().Name);
            form.Close();
            return seen;
        };
        string target = Path.GetTempPath();
        // A target folder alone opens the update list, then MainForm; /unattended goes straight to
        // MainForm; no arguments shows only the usage message.
        Assert.Equal(new[] { "Автоматически,Предлагать,Показывать", "MainForm" }, Desktop.Run("Installer.exe", new[] { target }, close));
        Assert.Equal(new[] { "MainForm" }, Desktop.Run("Installer.exe", new[] { target, "/unattended" }, close));
        Assert.StartsWith("Запуск только с параметрами: ", Desktop.Run("Installer.exe", new string[0], close).Single());
    }
}
