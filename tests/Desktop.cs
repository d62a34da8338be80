using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

static class Desktop
{
    // Runs a program's exe in this process as it starts; a timer hands each window that opens to answer and logs what it returns.
    public static List<string> Run(string exe, string[] args, Func<Form, string> answer)
    {
        var log = new List<string>();
        Form last = null;
        // A WinForms timer ticks on this thread, so it keeps running while the program's dialogs
        // and main window pump messages.
        using (var timer = new Timer { Interval = 200 })
        {
            timer.Tick += (s, e) =>
            {
                // Only the most recently opened form is answered, and each form only once.
                var form = Application.OpenForms.Count == 0 ? null : Application.OpenForms[Application.OpenForms.Count - 1];
                if (form != null && form != last) log.Add(answer(last = form));
            };
            timer.Start();
            // Blocks until the program's Main returns; its windows open in this process.
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe), args);
        }
        return log;
    }

    // The text of Mono's message box, which it closes by OK; null for any other window.
    public static string MessageText(Form form)
    {
        // A private field of Mono's message box form; any other form lacks it.
        var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        if (text == null) return null;
        form.AcceptButton.PerformClick();
        return (string)text.GetValue(form);
    }
}
