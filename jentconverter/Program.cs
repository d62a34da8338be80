/*
 * Imports profile settings from an older client installation into the directory given as the sole
 * command-line argument. Main checks the argument and shows any exception as one generic error
 * message. DoWork asks for the old installation folder, re-prompting until it is valid or
 * cancelled, then copies each top-level profile XML with password storing switched off.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace jentconverter {
	static class Program {
		[STAThread]
		static void Main(string[] args) {
			try {
				// Any other argument count only shows the usage message, and nothing is imported.
				if ( args.Length != 1 ) {
					MessageBox.Show("Запуск только с параметрами: " + Application.ExecutablePath + " <путь к директории установки NLClient>");
				}
				else {
					MessageBox.Show("Если у вас был установлен клиент NeverZennelio - укажите путь к директории его установки для импорта настроек после нажатия кнопки \"Ок\", для пропуска данного шага, отмените следующее окно.");
					DoWork(args[0]);
				}
			}
			catch (Exception ex) {
				// Errors from DoWork, such as a missing source profiles folder, end up here.
				MessageBox.Show("Ошибка конвертации");
				return;
			}
		}

		static void DoWork(string newpath) {
			using (FolderBrowserDialog fbd = new FolderBrowserDialog()) {
				fbd.Description = "Укажите директорию, в которой установлен NeverZennelio";
				fbd.ShowNewFolderButton = false;
				fbd.RootFolder = Environment.SpecialFolder.MyComputer;
				// Cancelling the dialog skips the import without any message.
				if (fbd.ShowDialog() == DialogResult.OK) {
					string oldpath = Path.Combine(fbd.SelectedPath, "data");
					if (!Directory.Exists(oldpath) || !File.Exists(Path.Combine(oldpath, "settings.xml"))) {
						MessageBox.Show("В указанной директории нет файлов NeverZennelio, укажите директорию, в которой находится файл NeverZennelio.exe.");
						// Recursing re-opens the dialog, so the user can retry until a folder with
						// data/settings.xml is chosen or the dialog is cancelled.
						DoWork(newpath);
						return;
					}
					else {
						//copy profiles
						if ( !Directory.Exists(Path.Combine(newpath, "profiles")) ) {
							Directory.CreateDirectory(Path.Combine(newpath, "profiles"));
						}
						oldpath = Path.Combine(fbd.SelectedPath, "profiles");
						string [] oldfiles = System.IO.Directory.GetFiles (oldpath, "*.xml", System.IO.SearchOption.TopDirectoryOnly);
						string text;
						foreach ( string fl in oldfiles ) {
							text = System.IO.File.ReadAllText(fl);
							// The match is exact text, so storePassword="true" or extra spacing
							// stays unchanged.
							text = text.Replace("passwords storePassword=\"True\"", "passwords storePassword=\"False\"");
							// A file with the same name in the target profiles folder is
							// overwritten.
							System.IO.File.WriteAllText(Path.Combine(newpath, "profiles", System.IO.Path.GetFileName(fl)), text);
						}
						MessageBox.Show("Настройки успешно импортированы.");
						return;
					}
				}
			}
		}
	}
}
