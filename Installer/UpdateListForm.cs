/*
 * Dialog that lists every package in a grid with its selection, icon, title, category, versions,
 * update mode, size and author. The constructor first fills the mode names, then builds the
 * controls, then adds the rows; rows need both the names and the columns. Each row's mode cell
 * shows the name found at the index of the package's UpdateMode value.
 */
using Microsoft.VisualBasic.CompilerServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

internal sealed partial class UpdateListForm : Form
{
    private AppOptions options;
    private Dictionary<int, PackageInfo> packages;
    public bool HasChanges;
    public bool IsBusy;
    private IContainer components;
    private DataSet dataSet1;
    private DataTable dataTable1;
    private DataColumn dataColumn1;
    private DataColumn dataColumn2;
    private DataColumn dataColumn3;
    private ImageList imageList1;
    private ToolStripPanel toolStripPanel1;
    private ToolStripPanel toolStripPanel2;
    private ToolStripPanel toolStripPanel3;
    private ToolStripPanel toolStripPanel4;
    private ToolStripContentPanel toolStripContentPanel1;
    private SplitContainer splitContainer1;
    private Label label1;
    private Panel panel1;
    private ToolStripContainer toolStripContainer1;
    private DataGridView dataGridView1;
    private ToolStrip toolStrip1;
    private ToolStripContainer toolStripContainer2;
    private ToolStripButton toolStripButton1;
    private ToolStripButton toolStripButton2;
    private ToolStripButton toolStripButton3;
    private ToolStripButton toolStripButton4;
    private ToolStripLabel toolStripLabel1;
    private ToolStripComboBox toolStripComboBox1;
    private ToolStripSeparator toolStripSeparator1;
    private BackgroundWorker backgroundWorker1;
    private BackgroundWorker backgroundWorker2;
    private ToolStrip toolStrip2;
    private ToolStripButton toolStripButton5;
    private WebBrowser webBrowser1;
    private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
    private DataGridViewImageColumn dataGridViewImageColumn1;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
    private DataGridViewButtonColumn dataGridViewButtonColumn1;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;

    public UpdateListForm(AppOptions appOptions)
    {
        // Four names, one for each UpdateMode value from 0 to 3, so (int)package.Mode can index
        // this list.
        this.statusNames.AddRange(new string[] { StringLookup.Lookup(-1035183103), StringLookup.Lookup(-1035182880), StringLookup.Lookup(-1035182907), StringLookup.Lookup(-1035182940) });
        this.options = appOptions;
        this.packages = appOptions.Packages;
        this.InitializeComponent();
        // Must follow InitializeComponent, because the grid and its columns are created there.
        this.InitializeData();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeData()
    {
        // The mode column's items are these same names, so each row's mode text is a valid choice
        // in the combo cell.
        this.dataGridViewComboBoxColumn1.Items.AddRange(this.statusNames.ToArray());
        foreach (PackageInfo package in this.packages.Values)
        {
            // The ten values are placed by position, so they must stay in line with the column
            // order set up in InitializeComponent; rows follow the dictionary's enumeration order.
            this.dataGridView1.Rows.Add(package.IsSelected, package.Icon, package.Title, package.Category, package.InstalledVersion, package.AvailableVersion, this.statusNames[(int)package.Mode], package.Size, null, package.Author);
        }
    }

    /// <summary>
    /// Field initializers run before the constructor body, so this list exists when the constructor
    /// fills it.
    /// </summary>
    private List<string> statusNames = new List<string>();
}
