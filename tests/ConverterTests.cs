/*
 * Drives the converter program end to end. Each test builds folders under its own temp directory,
 * runs the exe in this process through Desktop.Run with the folders the folder dialog should
 * receive, and checks the logged window answers and the files written. Message boxes are logged by
 * their text and closed; folder dialogs are answered from a queue and cancelled once it is empty,
 * so every run ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ConverterTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own empty folder.
    /// </summary>
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

    // Answers the folder dialog by the next folder given, else by Cancel, and logs the answer.
    static List<string> Run(string[] args, params string[] folders)
    {
        var answers = new Queue<string>(folders);
        return Desktop.Run("jentconverter.exe", args, form =>
        {
            string text = Desktop.MessageText(form);
            if (text != null) return text;
            // The dialog is taken from the form's private owner field; SelectedPath is set before
            // OK is clicked, so that folder becomes the dialog's answer.
            var dialog = (FolderBrowserDialog)form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            // Once the queue is empty the dialog is cancelled and the log gets Cancel instead of a
            // path.
            bool cancel = answers.Count == 0;
            text = cancel ? "Cancel" : dialog.SelectedPath = answers.Dequeue();
            (cancel ? form.CancelButton : form.AcceptButton).PerformClick();
            return text;
        });
    }

    string Old(bool profiles)
    {
        // Builds an old install with data/settings.xml; with profiles, a.xml stores its password
        // and b.xml does not.
        string old = Path.Combine(dir, "old");
        Directory.CreateDirectory(Path.Combine(old, "data"));
        File.WriteAllText(Path.Combine(old, "data", "settings.xml"), "<settings />");
        if (profiles)
        {
            Directory.CreateDirectory(Path.Combine(old, "profiles"));
            File.WriteAllText(Path.Combine(old, "profiles", "a.xml"), "<profile name=\"a\"><passwords storePassword=\"True\" /></profile>");
            File.WriteAllText(Path.Combine(old, "profiles", "b.xml"), "<profile name=\"b\"><passwords storePassword=\"False\" /></profile>");
        }
        return old;
    }

    [Fact]
    public void WithoutArgumentTellsHowToStart()
    {
        var log = Run(new string[0]);
        Assert.Single(log);
        Assert.StartsWith("Запуск только с параметрами: ", log[0]);
    }

    [Fact]
    public void ImportsProfilesWithoutStoredPasswords()
    {
        string old = Old(true), target = Path.Combine(dir, "new");
        var log = Run(new[] { target }, old);
        // The first log entry is skipped; the dialog answer and the success message follow, and
        // a.xml's True is written back as False.
        Assert.Equal(new[] { old, "Настройки успешно импортированы." }, log.GetRange(1, 2));
        Assert.Equal("<profile name=\"a\"><passwords storePassword=\"False\" /></profile>", File.ReadAllText(Path.Combine(target, "profiles", "a.xml")));
        Assert.Equal("<profile name=\"b\"><passwords storePassword=\"False\" /></profile>", File.ReadAllText(Path.Combine(target, "profiles", "b.xml")));
    }

    [Fact]
    public void FolderWithoutSettingsAsksAgain()
    {
        var log = Run(new[] { Path.Combine(dir, "new") }, dir);
        // The empty temp folder has no data/settings.xml, so a message follows and the dialog
        // opens again, which the empty queue cancels.
        Assert.Equal(new[] { dir, "В указанной директории нет файлов NeverZennelio, укажите директорию, в которой находится файл NeverZennelio.exe.", "Cancel" }, log.GetRange(1, 3));
    }

    [Fact]
    public void CancelWritesNothing()
    {
        string target = Path.Combine(dir, "new");
        Assert.Equal("Cancel", Run(new[] { target })[1]);
        Assert.False(Directory.Exists(target));
    }

    [Fact]
    public void FailureShowsConversionError()
    {
        var log = Run(new[] { Path.Combine(dir, "new") }, Old(false));
        // An old folder without profiles makes the conversion error the last window logged.
        Assert.Equal("Ошибка конвертации", log[log.Count - 1]);
    }
}
