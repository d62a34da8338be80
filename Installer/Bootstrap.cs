/*
 * Program entry point. It needs the install directory as its first argument and reads packages.xml
 * from the executable's folder into a table of packages keyed by id. It then shows the update list
 * dialog, unless the run is unattended, and after that runs the main form. Each package's update
 * flag is worked out as the package is read, so both forms see it already set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Zennelio.Solutions.Neverlands.Installer;

internal sealed class Bootstrap
{
    [STAThread]
    static void Main(string[] args)
    {
        if (args.Length == 0)
        {
            MessageBox.Show("Запуск только с параметрами: " + Application.ExecutablePath + " <путь к директории установки> [/unattended]");
            return;
        }
        // The test is > 0, so the flag is noticed only after the first argument, because args[0]
        // is always taken as the install directory.
        bool unattended = Array.IndexOf(args, "/unattended") > 0;
        AppOptions options = new AppOptions();
        options.Packages = new Dictionary<int, PackageInfo>();
        string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "packages.xml");
        XmlDocument document = new XmlDocument();
        document.Load(path);
        // Each package element under the root becomes one PackageInfo. A missing numeric attribute
        // falls back to "0", but a value that is not a number makes Parse throw.
        foreach (XmlConfigNode node in new XmlConfigNode(document, path, document.DocumentElement).GetNodes("package"))
        {
            PackageInfo package = new PackageInfo(
                int.Parse(node.GetAttribute("id", "0")), node.GetAttribute("name", string.Empty), node.GetAttribute("title", string.Empty),
                node.GetAttribute("category", string.Empty), int.Parse(node.GetAttribute("priority", "0")), node.GetAttribute("description", string.Empty),
                node.GetAttribute("url", string.Empty), node.GetAttribute("installedVersion", string.Empty), node.GetAttribute("author", string.Empty),
                node.GetAttribute("availableVersion", string.Empty), node.GetAttribute("notes", string.Empty), long.Parse(node.GetAttribute("size", "0")),
                (UpdateMode)Enum.Parse(typeof(UpdateMode), node.GetAttribute("mode", options.DefaultUpdateMode.ToString())));
            package.RefreshNeedsUpdate();
            // Dictionary.Add throws on a duplicate id, so each package id in the file must be
            // unique.
            options.Packages.Add(package.Id, package);
        }
        if (!unattended)
        {
            using (UpdateListForm form = new UpdateListForm(options))
            {
                form.ShowDialog();
            }
        }
        // The first argument is handed to MainForm as its target directory.
        Application.Run(new MainForm(options, args[0], unattended));
    }
}
