/*
 * Main installer window, whose controls include a progress bar, text boxes, buttons, a check box
 * and three background workers. The constructor stores the shared options, their package table,
 * the target directory and the unattended flag before InitializeComponent. Because of that order,
 * these values are already set when control setup runs.
 */
using Microsoft.VisualBasic;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Ionic.Zip;

internal sealed partial class MainForm : Form
{
    private AppOptions options;
    private Dictionary<int, PackageInfo> packages;
    private ProgressBar progressBar1;
    private BackgroundWorker backgroundWorker1;
    private Exception lastError;
    private string target;
    private long progressValue;
    private long progressMax;
    private bool finished;
    private PackageInfo currentPackage;
    private bool unattended;
    public bool Cancelled;
    private IContainer components;
    private Label label1;
    private TextBox textBox1;
    private Button button1;
    private Button button2;
    private Button button3;
    private Label label2;
    private GroupBox groupBox1;
    private TextBox textBox2;
    private Label label3;
    private TextBox textBox3;
    private Label label4;
    private TextBox textBox4;
    private Label label5;
    private TextBox textBox5;
    private Label label6;
    private CheckBox checkBox1;
    private BackgroundWorker backgroundWorker2;
    private BackgroundWorker backgroundWorker3;
    private string statusText;

    public MainForm(AppOptions appOptions, string targetValue, bool unattendedMode)
    {
        this.statusText = string.Empty;
        this.options = appOptions;
        // Same dictionary instance as options.Packages, so a change made through either reference
        // is seen through the other.
        this.packages = appOptions.Packages;
        // The install directory, which the entry point takes from the first command-line argument.
        this.target = targetValue;
        this.unattended = unattendedMode;
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        // Designer components are freed only on explicit disposal; components stays null when no
        // designer component was registered.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Static, so one value is shared by every MainForm instance.
    /// </summary>
    private static double fadeStep = 0.3;
}
