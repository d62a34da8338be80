using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class MainForm
{
    private void InitializeComponent()
    {
        this.components = new Container();
        this.label1 = new Label { Text = "Папка установки:", Location = new Point(12, 15), AutoSize = true };
        this.textBox1 = new TextBox { Location = new Point(120, 12), Size = new Size(270, 20) };
        this.button1 = new Button { Text = "Обзор...", Location = new Point(396, 10), Size = new Size(76, 23) };
        this.groupBox1 = new GroupBox { Text = "Прокси-сервер", Location = new Point(12, 42), Size = new Size(460, 80) };
        this.label3 = new Label { Text = "Адрес:", Location = new Point(10, 22), AutoSize = true };
        this.textBox2 = new TextBox { Location = new Point(100, 19), Size = new Size(160, 20) };
        this.label4 = new Label { Text = "Порт:", Location = new Point(280, 22), AutoSize = true };
        this.textBox3 = new TextBox { Location = new Point(370, 19), Size = new Size(80, 20) };
        this.label5 = new Label { Text = "Пользователь:", Location = new Point(10, 50), AutoSize = true };
        this.textBox4 = new TextBox { Location = new Point(100, 47), Size = new Size(160, 20) };
        this.label6 = new Label { Text = "Пароль:", Location = new Point(280, 50), AutoSize = true };
        this.textBox5 = new TextBox { Location = new Point(370, 47), Size = new Size(80, 20), PasswordChar = '*' };
        this.groupBox1.Controls.AddRange(new Control[] { this.label3, this.textBox2, this.label4, this.textBox3, this.label5, this.textBox4, this.label6, this.textBox5 });
        this.checkBox1 = new CheckBox { Text = "Использовать кэш", Location = new Point(12, 130), AutoSize = true };
        this.label2 = new Label { Location = new Point(12, 160), Size = new Size(460, 20) };
        this.progressBar1 = new ProgressBar { Location = new Point(12, 184), Size = new Size(460, 20) };
        this.button2 = new Button { Text = "Установить", Location = new Point(316, 214), Size = new Size(76, 23) };
        this.button3 = new Button { Text = "Отмена", Location = new Point(396, 214), Size = new Size(76, 23) };
        this.backgroundWorker1 = new BackgroundWorker();
        this.backgroundWorker2 = new BackgroundWorker();
        this.backgroundWorker3 = new BackgroundWorker();
        this.ClientSize = new Size(484, 249);
        this.Controls.AddRange(new Control[] { this.label1, this.textBox1, this.button1, this.groupBox1, this.checkBox1, this.label2, this.progressBar1, this.button2, this.button3 });
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Установка Neverlands";
    }
}
