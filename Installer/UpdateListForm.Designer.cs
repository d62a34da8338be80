using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class UpdateListForm
{
    private void InitializeComponent()
    {
        this.components = new Container();
        this.dataColumn1 = new DataColumn("Id", typeof(int));
        this.dataColumn2 = new DataColumn("Name");
        this.dataColumn3 = new DataColumn("Mode", typeof(int));
        this.dataTable1 = new DataTable("Packages");
        this.dataTable1.Columns.AddRange(new DataColumn[] { this.dataColumn1, this.dataColumn2, this.dataColumn3 });
        this.dataSet1 = new DataSet("Updates");
        this.dataSet1.Tables.Add(this.dataTable1);
        this.imageList1 = new ImageList(this.components);
        this.backgroundWorker1 = new BackgroundWorker();
        this.backgroundWorker2 = new BackgroundWorker();

        this.dataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn { HeaderText = "", Width = 24 };
        this.dataGridViewImageColumn1 = new DataGridViewImageColumn { HeaderText = "", Width = 24 };
        this.dataGridViewImageColumn1.DefaultCellStyle.NullValue = null;
        this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn { HeaderText = "Пакет", Width = 160, ReadOnly = true };
        this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn { HeaderText = "Категория", ReadOnly = true };
        this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn { HeaderText = "Установлена", Width = 80, ReadOnly = true };
        this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn { HeaderText = "Доступна", Width = 80, ReadOnly = true };
        this.dataGridViewComboBoxColumn1 = new DataGridViewComboBoxColumn { HeaderText = "Режим", Width = 120 };
        this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn { HeaderText = "Размер", Width = 80, ReadOnly = true };
        this.dataGridViewButtonColumn1 = new DataGridViewButtonColumn { HeaderText = "", Text = "Подробнее", UseColumnTextForButtonValue = true };
        this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn { HeaderText = "Автор", ReadOnly = true };
        this.dataGridView1 = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
        this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewCheckBoxColumn1, this.dataGridViewImageColumn1, this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn3, this.dataGridViewTextBoxColumn4, this.dataGridViewComboBoxColumn1, this.dataGridViewTextBoxColumn5, this.dataGridViewButtonColumn1, this.dataGridViewTextBoxColumn6 });

        this.toolStripButton1 = new ToolStripButton("Обновить");
        this.toolStripButton2 = new ToolStripButton("Выбрать все");
        this.toolStripButton3 = new ToolStripButton("Снять выбор");
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.toolStripLabel1 = new ToolStripLabel("Режим:");
        this.toolStripComboBox1 = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        this.toolStripButton4 = new ToolStripButton("Установить");
        this.toolStrip1 = new ToolStrip();
        this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton1, this.toolStripButton2, this.toolStripButton3, this.toolStripSeparator1, this.toolStripLabel1, this.toolStripComboBox1, this.toolStripButton4 });
        this.toolStripContainer1 = new ToolStripContainer { Dock = DockStyle.Fill };
        this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
        this.toolStripContainer1.ContentPanel.Controls.Add(this.dataGridView1);

        this.webBrowser1 = new WebBrowser { Dock = DockStyle.Fill };
        this.toolStripButton5 = new ToolStripButton("Назад");
        this.toolStrip2 = new ToolStrip();
        this.toolStrip2.Items.Add(this.toolStripButton5);
        this.toolStripContainer2 = new ToolStripContainer { Dock = DockStyle.Fill };
        this.toolStripContainer2.TopToolStripPanel.Controls.Add(this.toolStrip2);
        this.toolStripContainer2.ContentPanel.Controls.Add(this.webBrowser1);

        this.splitContainer1 = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
        this.splitContainer1.Panel1.Controls.Add(this.toolStripContainer1);
        this.splitContainer1.Panel2.Controls.Add(this.toolStripContainer2);
        this.toolStripContentPanel1 = new ToolStripContentPanel { Dock = DockStyle.Fill };
        this.toolStripContentPanel1.Controls.Add(this.splitContainer1);
        this.label1 = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        this.panel1 = new Panel { Dock = DockStyle.Bottom, Height = 24 };
        this.panel1.Controls.Add(this.label1);
        this.toolStripPanel1 = new ToolStripPanel { Dock = DockStyle.Top };
        this.toolStripPanel2 = new ToolStripPanel { Dock = DockStyle.Bottom };
        this.toolStripPanel3 = new ToolStripPanel { Dock = DockStyle.Left };
        this.toolStripPanel4 = new ToolStripPanel { Dock = DockStyle.Right };

        this.ClientSize = new Size(760, 520);
        this.Controls.AddRange(new Control[] { this.toolStripContentPanel1, this.panel1, this.toolStripPanel3, this.toolStripPanel4, this.toolStripPanel1, this.toolStripPanel2 });
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Обновления Neverlands";
    }
}
