/*
 * Main search window: the toolbar's query, match-mode and range controls are copied into the
 * AppState settings object, a search runs with ReportProgress as its progress and cancel callback,
 * and FillResults rebuilds the results ListView from settings.ih. Column 6 of each row holds the
 * record's Category text, which is the key for launching, for showing a row in the embedded
 * browser or a DetailForm, and for finding its mark entry in session.uy. Marks are FileEntry
 * objects whose Path prefix picks a row's background colour and whose Path suffix turns its text
 * red; SetMark, OnClearMarkClick and OnEditCommentsClick edit them and FillResults reapplies them.
 * A one-second timer calls StartSearch, which refills the list only when settings.AutoSearch
 * returns true. State lives in AppState.GetInstance(), which the constructor loads and OnClosing
 * saves, so every handler reads and writes the same settings, session and options objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

/// <summary>
/// The window can be minimized to the tray: OnFormResize hides it, and the tray icon's double-click
/// or open item restores it.
/// </summary>
public sealed class MainForm : Form
{
    /// <summary>
    /// Holds the context menus, tray icon, tooltips and image list created in InitializeComponent;
    /// Dispose releases them.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button searchButton;
    private System.Windows.Forms.ListView resultsListView;
    private System.Windows.Forms.ColumnHeader nameColumn;
    private System.Windows.Forms.ColumnHeader idColumn;
    private System.Windows.Forms.ColumnHeader dateColumn;
    private System.Windows.Forms.Label searchLabel;
    private System.Windows.Forms.TextBox searchTextBox;
    private System.Windows.Forms.Button viewInBrowserButton;
    private System.Windows.Forms.Button openButton;
    private System.Windows.Forms.ColumnHeader notesColumn;
    private System.Windows.Forms.CheckedListBox listsCheckedListBox;
    private System.Windows.Forms.WebBrowser webBrowser;
    private System.Windows.Forms.ListBox sourcesListBox;
    private System.Windows.Forms.NotifyIcon notifyIcon;
    private System.Windows.Forms.ContextMenuStrip trayContextMenu;
    private System.Windows.Forms.ToolStripMenuItem trayOpenMenuItem;
    private System.Windows.Forms.ToolStripMenuItem trayExitMenuItem;
    /// <summary>
    /// Maximum is set from settings.iq / 10 before each search, and ReportProgress writes each
    /// reported value here.
    /// </summary>
    public System.Windows.Forms.ProgressBar progressBar;
    private System.Windows.Forms.CheckBox namesOnlyCheckBox;
    private System.Windows.Forms.RadioButton exactPhraseRadioButton;
    private System.Windows.Forms.RadioButton anyWordRadioButton;
    private System.Windows.Forms.RadioButton allWordsRadioButton;
    private System.Windows.Forms.TextBox countTextBox;
    private System.Windows.Forms.ColumnHeader titleColumn;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.ToolTip secondToolTip;
    private System.Windows.Forms.Button toggleAllButton;
    private System.Windows.Forms.PictureBox logoPictureBox;
    private System.Windows.Forms.Label statusLabel;
    private System.Windows.Forms.MenuStrip mainMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem fileMenu;
    private System.Windows.Forms.ToolStripMenuItem resetMenuItem;
    private System.Windows.Forms.ToolStripMenuItem openFolderMenuItem;
    private System.Windows.Forms.ToolStripSeparator fileSeparator1;
    private System.Windows.Forms.ToolStripMenuItem optionsForm2MenuItem;
    private System.Windows.Forms.ToolStripMenuItem optionsForm2SecondMenuItem;
    private System.Windows.Forms.ToolStripSeparator fileSeparator2;
    private System.Windows.Forms.ToolStripMenuItem printMenuItem;
    private System.Windows.Forms.ToolStripMenuItem printPreviewMenuItem;
    private System.Windows.Forms.ToolStripSeparator fileSeparator3;
    private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
    private System.Windows.Forms.ToolStripMenuItem listsMenu;
    private System.Windows.Forms.ToolStripMenuItem optionsMenu;
    private System.Windows.Forms.ToolStripMenuItem helpMenu;
    private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
    private System.Windows.Forms.ToolStripMenuItem helpIndexMenuItem;
    private System.Windows.Forms.ToolStripMenuItem helpSearchMenuItem;
    private System.Windows.Forms.ToolStripSeparator helpSeparator1;
    private System.Windows.Forms.ToolStripMenuItem licenseMenuItem;
    private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
    private System.Windows.Forms.ToolStripMenuItem statsMenuItem;
    private System.Windows.Forms.ToolStripMenuItem examplesMenuItem;
    private System.Windows.Forms.ToolStripSeparator helpSeparator2;
    private System.Windows.Forms.ColumnHeader categoryColumn;
    private System.Windows.Forms.ColumnHeader descriptionColumn;
    private System.Windows.Forms.ContextMenuStrip resultsContextMenu;
    private System.Windows.Forms.ToolStripMenuItem yellowMarkMenuItem;
    private System.Windows.Forms.ToolStripMenuItem grayMarkMenuItem;
    private System.Windows.Forms.ToolStripMenuItem clearMarkMenuItem;
    private System.Windows.Forms.ToolStripSeparator contextSeparator1;
    private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
    private System.Drawing.Printing.PrintDocument printDocument;
    private System.Windows.Forms.ToolStripMenuItem browserPrintMenuItem;
    private System.Windows.Forms.ToolStripMenuItem printMarkedMenuItem;
    private System.Windows.Forms.SplitContainer mainSplitContainer;
    private System.Windows.Forms.Panel statusPanel;
    private System.Windows.Forms.SplitContainer listsSplitContainer;
    private System.Windows.Forms.Panel resultsPanel;
    private System.Windows.Forms.Panel toolbarPanel;
    private System.Windows.Forms.ToolStripMenuItem settingsPageOneMenuItem;
    private System.Windows.Forms.Label maxLabel;
    private System.Windows.Forms.Label minLabel;
    private System.Windows.Forms.TextBox maxTextBox;
    private System.Windows.Forms.TextBox minTextBox;
    private System.Windows.Forms.Label rangeLabel;
    private System.Windows.Forms.ToolStripMenuItem displayMenu;
    private System.Windows.Forms.ToolStripMenuItem displayMenuItem;
    private System.Windows.Forms.ToolStripMenuItem settingsPageTwoMenuItem;
    private System.Windows.Forms.ToolStripSeparator optionsSeparator;
    private System.Windows.Forms.ToolStripMenuItem autoFindsMenuItem;
    private System.Windows.Forms.ToolStripMenuItem autoFindToggleMenuItem;
    private System.Windows.Forms.ToolStripMenuItem locationsMenuItem;
    private System.Windows.Forms.ColumnHeader artistColumn;
    private System.Windows.Forms.ToolStripMenuItem editCommentsMenuItem;
    private System.Windows.Forms.ToolStripMenuItem findLinksMenuItem;
    private System.Windows.Forms.ToolStripSeparator contextSeparator2;
    private System.Windows.Forms.ToolStripMenuItem enlargeFontMenuItem;
    private System.Windows.Forms.ToolStripMenuItem shrinkFontMenuItem;
    private System.Windows.Forms.CheckBox caseSensitiveCheckBox;
    private System.Windows.Forms.LinkLabel optionsLinkLabel;
    /// <summary>
    /// Filled from Environment.GetCommandLineArgs, so index 0 is the program path and OnFormLoad
    /// reads the first user argument at index 1.
    /// </summary>
    public string[] commandLineArgs;
    public int pendingCount = 0;
    /// <summary>
    /// Created in the constructor with a 1000 ms interval; each Tick goes through OnRefreshTick to
    /// StartSearch.
    /// </summary>
    private System.Windows.Forms.Timer refreshTimer;
    /// <summary>
    /// Set as the ListView's sorter; it starts on column 3 descending, and OnColumnClick changes
    /// its column and order before each Sort.
    /// </summary>
    private ColumnSorter columnSorter = new();
    /// <summary>
    /// Flipped by OnToggleAllClick to choose between checking and unchecking every list; the
    /// constructor and OnResetClick set it to false.
    /// </summary>
    private bool allChecked = false;
    /// <summary>
    /// ReportProgress returns this to the running search, and ReloadItems sets it back to false
    /// once the search returns.
    /// </summary>
    private bool cancelRequested = false;
    public string[] extraArgs;
    /// <summary>
    /// Runs ShowAbout while the constructor waits, then is ended by the constructor.
    /// </summary>
    public System.Threading.Thread splashThread;
    /// <summary>
    /// Set by ShowDetail when it finds no DetailForm among the open forms, then used to show the
    /// selected record's page.
    /// </summary>
    private DetailForm detailForm;

    public MainForm()
    {
        // Must run first: every following line sets properties on controls that
        // InitializeComponent creates.
        this.InitializeComponent();
        this.commandLineArgs = Environment.GetCommandLineArgs();
        // ShowAbout opens the splash form with ShowDialog, which runs its own message loop on this
        // separate thread while the UI thread is busy below.
        this.splashThread = new System.Threading.Thread(this.ShowAbout);
        this.splashThread.Start();

        // The UI thread sleeps for two seconds with the splash on screen, then the splash thread
        // is ended.
        System.Threading.Thread.Sleep(new System.TimeSpan(0, 0, 2));
        this.splashThread.Abort();

        // Load has to run before Settings and Session are read, since every value restored below
        // comes from them.
        AppState.GetInstance().Load();
        AppSettings settings = AppState.GetInstance().Settings;
        // Integer division: for example iq = 2000 gives a Maximum of 200, and iq below 10 gives 0.
        this.progressBar.Maximum = settings.iq / 10;

        // These menu items and the status label are hidden at startup; the designer still builds
        // them.
        this.optionsSeparator.Visible = false;
        this.locationsMenuItem.Visible = false;
        this.autoFindsMenuItem.Visible = false;
        // Clearing settings.it here means the statusLabel.Visible = settings.it assignment further
        // down leaves the label hidden.
        settings.it = false;
        settings.ig = false;
        this.statusLabel.Visible = false;
        this.printMarkedMenuItem.Visible = false;
        this.printPreviewMenuItem.Visible = false;
        this.printMenuItem.Visible = false;
        this.displayMenu.Visible = false;
        this.examplesMenuItem.Visible = false;
        this.helpSeparator2.Visible = false;

        // Column 3 holds record.CreatedOn as text, so the first list is ordered on that column,
        // descending.
        this.resultsListView.ListViewItemSorter = this.columnSorter;
        this.columnSorter.SetColumn(3);
        this.columnSorter.SetOrder(SortOrder.Descending);
        this.allChecked = false;

        SessionData session = AppState.GetInstance().Session;
        // The list font size comes from session.ux, which the enlarge and shrink handlers move by
        // one point so the size carries over to the next start.
        this.resultsListView.Font = new Font(StringTable.xg(-772142425), session.ux);

        // Restores the controls from the loaded settings, the reverse of ApplyControlsToSettings;
        // SyncControlsFromSettings does the same later at run time.
        this.sourcesListBox.SelectedItem = settings.hz;
        this.searchTextBox.Text = settings.hx;
        this.namesOnlyCheckBox.Checked = settings.id;
        this.caseSensitiveCheckBox.Checked = settings.ie;
        this.anyWordRadioButton.Checked = settings.il;
        this.allWordsRadioButton.Checked = settings.im;
        this.exactPhraseRadioButton.Checked = settings.io;
        this.statusLabel.Visible = settings.it;

        // session.uk gets the same string the designer used for the browser's Url, and the browser
        // is then pointed at it.
        session.uk = StringTable.xg(-772137893);
        this.webBrowser.Url = new Uri(session.uk);
        this.minTextBox.Text = settings.ia.ToString();
        this.maxTextBox.Text = settings.ib.ToString();

        // A Windows Forms timer raises Tick on the UI thread through the message loop, so the
        // first tick comes about a second after the form starts running.
        this.refreshTimer = new System.Windows.Forms.Timer();
        this.refreshTimer.Enabled = true;
        this.refreshTimer.Interval = 1000;
        this.refreshTimer.Tick += new System.EventHandler(this.OnRefreshTick);
    }

    /// <summary>
    /// The result rows are cleared before the container and the base form are disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        this.resultsListView.Items.Clear();
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.resultsListView = new System.Windows.Forms.ListView();
        this.nameColumn = new System.Windows.Forms.ColumnHeader();
        this.idColumn = new System.Windows.Forms.ColumnHeader();
        this.artistColumn = new System.Windows.Forms.ColumnHeader();
        this.dateColumn = new System.Windows.Forms.ColumnHeader();
        this.notesColumn = new System.Windows.Forms.ColumnHeader();
        this.titleColumn = new System.Windows.Forms.ColumnHeader();
        this.categoryColumn = new System.Windows.Forms.ColumnHeader(StringTable.xg(-772112691));
        this.descriptionColumn = new System.Windows.Forms.ColumnHeader();
        this.resultsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.yellowMarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editCommentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.grayMarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.clearMarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contextSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.findLinksMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contextSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.enlargeFontMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.shrinkFontMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.searchButton = new System.Windows.Forms.Button();
        this.searchLabel = new System.Windows.Forms.Label();
        this.searchTextBox = new System.Windows.Forms.TextBox();
        this.viewInBrowserButton = new System.Windows.Forms.Button();
        this.openButton = new System.Windows.Forms.Button();
        this.listsCheckedListBox = new System.Windows.Forms.CheckedListBox();
        this.webBrowser = new System.Windows.Forms.WebBrowser();
        this.sourcesListBox = new System.Windows.Forms.ListBox();
        this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
        this.trayContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.trayOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trayExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.progressBar = new System.Windows.Forms.ProgressBar();
        this.namesOnlyCheckBox = new System.Windows.Forms.CheckBox();
        this.exactPhraseRadioButton = new System.Windows.Forms.RadioButton();
        this.anyWordRadioButton = new System.Windows.Forms.RadioButton();
        this.allWordsRadioButton = new System.Windows.Forms.RadioButton();
        this.countTextBox = new System.Windows.Forms.TextBox();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.secondToolTip = new System.Windows.Forms.ToolTip(this.components);
        this.toggleAllButton = new System.Windows.Forms.Button();
        this.logoPictureBox = new System.Windows.Forms.PictureBox();
        this.statusLabel = new System.Windows.Forms.Label();
        this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
        this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.resetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.openFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.optionsForm2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.optionsForm2SecondMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.printPreviewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.browserPrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.printMarkedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.listsMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.settingsPageOneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.optionsMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.settingsPageTwoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.statsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.optionsSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.autoFindsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.autoFindToggleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.locationsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.displayMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.displayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpIndexMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpSearchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.examplesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.licenseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
        this.printDocument = new System.Drawing.Printing.PrintDocument();
        this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
        this.resultsPanel = new System.Windows.Forms.Panel();
        this.listsSplitContainer = new System.Windows.Forms.SplitContainer();
        this.statusPanel = new System.Windows.Forms.Panel();
        this.toolbarPanel = new System.Windows.Forms.Panel();
        this.optionsLinkLabel = new System.Windows.Forms.LinkLabel();
        this.caseSensitiveCheckBox = new System.Windows.Forms.CheckBox();
        this.rangeLabel = new System.Windows.Forms.Label();
        this.maxLabel = new System.Windows.Forms.Label();
        this.minLabel = new System.Windows.Forms.Label();
        this.maxTextBox = new System.Windows.Forms.TextBox();
        this.minTextBox = new System.Windows.Forms.TextBox();
        this.resultsContextMenu.SuspendLayout();
        this.trayContextMenu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.logoPictureBox).BeginInit();
        this.mainMenuStrip.SuspendLayout();
        this.mainSplitContainer.Panel1.SuspendLayout();
        this.mainSplitContainer.Panel2.SuspendLayout();
        this.mainSplitContainer.SuspendLayout();
        this.resultsPanel.SuspendLayout();
        this.listsSplitContainer.Panel1.SuspendLayout();
        this.listsSplitContainer.Panel2.SuspendLayout();
        this.listsSplitContainer.SuspendLayout();
        this.statusPanel.SuspendLayout();
        this.toolbarPanel.SuspendLayout();
        this.SuspendLayout();

        // Define the ListView columns
        this.resultsListView.Anchor =
            AnchorStyles.Top |
            AnchorStyles.Bottom |
            AnchorStyles.Left |
            AnchorStyles.Right;
        this.resultsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.nameColumn, this.idColumn, this.artistColumn, this.dateColumn, this.notesColumn, this.titleColumn, this.categoryColumn, this.descriptionColumn });
        this.resultsListView.ContextMenuStrip = this.resultsContextMenu;
        this.resultsListView.Font = new System.Drawing.Font(StringTable.xg(-772142425), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.resultsListView.FullRowSelect = true;
        this.resultsListView.GridLines = true;
        this.resultsListView.HideSelection = false;
        this.resultsListView.Location = new Point(188, 3);
        this.resultsListView.Name = StringTable.xg(-772112702);
        this.resultsListView.ShowItemToolTips = true;
        this.resultsListView.Size = new Size(656, 272);
        this.resultsListView.TabIndex = 0;
        this.secondToolTip.SetToolTip(this.resultsListView, StringTable.xg(-772112686));
        this.toolTip.SetToolTip(this.resultsListView, StringTable.xg(-772112734));
        this.resultsListView.UseCompatibleStateImageBehavior = false;
        this.resultsListView.View = View.Details;
        this.resultsListView.SelectedIndexChanged += this.OnResultsSelectedIndexChanged;
        this.resultsListView.DoubleClick += this.OnResultsDoubleClick;
        this.resultsListView.MouseUp += this.OnResultsMouseUp;
        this.resultsListView.ColumnClick += this.OnColumnClick;
        this.nameColumn.Text = StringTable.xg(-772112716);
        this.nameColumn.Width = 388;
        this.idColumn.Text = StringTable.xg(-772112760);
        this.idColumn.Width = 74;
        this.artistColumn.Text = StringTable.xg(-772112740);
        this.artistColumn.Width = 100;
        this.dateColumn.Text = StringTable.xg(-772112749);
        this.dateColumn.Width = 100;
        this.notesColumn.Text = StringTable.xg(-772112538);
        this.notesColumn.Width = 100;
        this.titleColumn.Text = StringTable.xg(-772112522);
        this.titleColumn.Width = 70;
        this.categoryColumn.Text = StringTable.xg(-772112559);
        this.descriptionColumn.Text = string.Empty;

        this.resultsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.yellowMarkMenuItem, this.editCommentsMenuItem, this.grayMarkMenuItem, this.clearMarkMenuItem, this.contextSeparator1, this.findLinksMenuItem, this.exportMenuItem, this.contextSeparator2, this.enlargeFontMenuItem, this.shrinkFontMenuItem });
        this.resultsContextMenu.Name = StringTable.xg(-772112607);
        this.resultsContextMenu.Size = new Size(201, 192);

        this.yellowMarkMenuItem.Name = StringTable.xg(-772112590);
        this.yellowMarkMenuItem.Size = new Size(200, 22);
        this.yellowMarkMenuItem.Text = StringTable.xg(-772112622);
        this.yellowMarkMenuItem.Click += this.OnYellowMarkClick;

        this.editCommentsMenuItem.Name = StringTable.xg(-772112411);
        this.editCommentsMenuItem.Size = new Size(200, 22);
        this.editCommentsMenuItem.Text = StringTable.xg(-772112443);
        this.editCommentsMenuItem.Click += this.OnEditCommentsClick;

        this.grayMarkMenuItem.Name = StringTable.xg(-772112471);
        this.grayMarkMenuItem.Size = new Size(200, 22);
        this.grayMarkMenuItem.Text = StringTable.xg(-772112503);
        this.grayMarkMenuItem.Click += this.OnGrayMarkClick;

        this.clearMarkMenuItem.Name = StringTable.xg(-772112486);
        this.clearMarkMenuItem.Size = new Size(200, 22);
        this.clearMarkMenuItem.Text = StringTable.xg(-772113285);
        this.clearMarkMenuItem.Click += this.OnClearMarkClick;
        this.contextSeparator1.Name = StringTable.xg(-772113340);
        this.contextSeparator1.Size = new Size(197, 6);

        this.findLinksMenuItem.Name = StringTable.xg(-772113362);
        this.findLinksMenuItem.Size = new Size(200, 22);
        this.findLinksMenuItem.Text = StringTable.xg(-772113405);
        this.findLinksMenuItem.Click += this.OnFindLinksClick;

        this.exportMenuItem.Name = StringTable.xg(-772113183);
        this.exportMenuItem.Size = new Size(200, 22);
        this.exportMenuItem.Text = StringTable.xg(-772113190);
        this.exportMenuItem.Click += this.OnExportClick;
        this.contextSeparator2.Name = StringTable.xg(-772113218);
        this.contextSeparator2.Size = new Size(197, 6);

        this.enlargeFontMenuItem.Name = StringTable.xg(-772113273);
        this.enlargeFontMenuItem.Size = new Size(200, 22);
        this.enlargeFontMenuItem.Text = StringTable.xg(-772113055);
        this.enlargeFontMenuItem.Click += this.OnEnlargeFontClick;

        this.shrinkFontMenuItem.Name = StringTable.xg(-772113037);
        this.shrinkFontMenuItem.Size = new Size(200, 22);
        this.shrinkFontMenuItem.Text = StringTable.xg(-772113106);
        this.shrinkFontMenuItem.Click += this.OnShrinkFontClick;

        this.searchButton.Anchor = AnchorStyles.Top;
        this.searchButton.Location = new Point(609, 7);
        this.searchButton.Name = StringTable.xg(-772143282);
        this.searchButton.Size = new Size(75, 23);
        this.searchButton.TabIndex = 0;
        this.searchButton.Text = StringTable.xg(-772144799);
        this.searchButton.UseVisualStyleBackColor = true;
        this.searchButton.Click += this.OnSearchClick;

        this.searchLabel.Anchor = AnchorStyles.Top;
        this.searchLabel.AutoSize = true;
        this.searchLabel.Location = new Point(247, 8);
        this.searchLabel.Name = StringTable.xg(-772131704);
        this.searchLabel.Size = new Size(62, 13);
        this.searchLabel.TabIndex = 7;
        this.searchLabel.Text = StringTable.xg(-772131683);
        this.searchLabel.TextAlign = ContentAlignment.MiddleCenter;

        this.searchTextBox.Anchor = AnchorStyles.Top;
        this.searchTextBox.Location = new Point(315, 3);
        this.searchTextBox.Name = StringTable.xg(-772144806);
        this.searchTextBox.Size = new Size(203, 20);
        this.searchTextBox.TabIndex = 8;
        this.searchTextBox.KeyPress += this.OnSearchKeyPress;

        this.viewInBrowserButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.viewInBrowserButton.Location = new Point(769, 1);
        this.viewInBrowserButton.Name = StringTable.xg(-772143165);
        this.viewInBrowserButton.Size = new Size(80, 20);
        this.viewInBrowserButton.TabIndex = 10;
        this.viewInBrowserButton.Text = StringTable.xg(-772113095);
        this.viewInBrowserButton.UseVisualStyleBackColor = true;
        this.viewInBrowserButton.Click += this.OnViewInBrowserClick;

        this.openButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.openButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.openButton.Location = new Point(769, 21);
        this.openButton.Name = StringTable.xg(-772113147);
        this.openButton.Size = new Size(80, 20);
        this.openButton.TabIndex = 11;
        this.openButton.Text = StringTable.xg(-772113125);
        this.openButton.UseVisualStyleBackColor = true;
        this.openButton.Click += this.OnOpenClick;

        this.listsCheckedListBox.CheckOnClick = true;
        this.listsCheckedListBox.Dock = DockStyle.Fill;
        this.listsCheckedListBox.FormattingEnabled = true;
        this.listsCheckedListBox.HorizontalScrollbar = true;
        this.listsCheckedListBox.Location = new Point(0, 0);
        this.listsCheckedListBox.Margin = new Padding(0);
        this.listsCheckedListBox.Name = StringTable.xg(-772112921);
        this.listsCheckedListBox.ScrollAlwaysVisible = true;
        this.listsCheckedListBox.Size = new Size(167, 124);
        this.listsCheckedListBox.Sorted = true;
        this.listsCheckedListBox.TabIndex = 13;
        this.listsCheckedListBox.SelectedIndexChanged += this.OnListCheckChanged;

        this.webBrowser.CausesValidation = false;
        this.webBrowser.Dock = DockStyle.Fill;
        this.webBrowser.Location = new Point(0, 0);
        this.webBrowser.MinimumSize = new Size(20, 20);
        this.webBrowser.Name = StringTable.xg(-772112909);
        this.webBrowser.ScriptErrorsSuppressed = true;
        this.webBrowser.Size = new Size(853, 265);
        this.webBrowser.TabIndex = 14;
        this.webBrowser.Url = new Uri(StringTable.xg(-772137893), UriKind.Absolute);

        this.sourcesListBox.Dock = DockStyle.Fill;
        this.sourcesListBox.FormattingEnabled = true;
        this.sourcesListBox.HorizontalScrollbar = true;
        this.sourcesListBox.Location = new Point(0, 0);
        this.sourcesListBox.Margin = new Padding(0);
        this.sourcesListBox.Name = StringTable.xg(-772112931);
        this.sourcesListBox.ScrollAlwaysVisible = true;
        this.sourcesListBox.Size = new Size(167, 121);
        this.sourcesListBox.TabIndex = 15;
        this.sourcesListBox.SelectedIndexChanged += this.OnSourceChanged;

        this.notifyIcon.ContextMenuStrip = this.trayContextMenu;
        this.notifyIcon.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.xg(-772112978));
        this.notifyIcon.Text = StringTable.xg(-772142691);
        this.notifyIcon.Visible = true;
        this.notifyIcon.DoubleClick += this.OnTrayDoubleClick;

        this.trayContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.trayOpenMenuItem, this.trayExitMenuItem });
        this.trayContextMenu.Name = StringTable.xg(-772112971);
        this.trayContextMenu.Size = new Size(131, 48);
        this.trayOpenMenuItem.Font = new Font(StringTable.xg(-772112995), 8.25F, FontStyle.Bold);
        this.trayOpenMenuItem.Name = StringTable.xg(-772113006);
        this.trayOpenMenuItem.Size = new Size(130, 22);
        this.trayOpenMenuItem.Text = StringTable.xg(-772115850);
        this.trayOpenMenuItem.Click += this.OnTrayOpenClick;
        this.trayExitMenuItem.Name = StringTable.xg(-772115900);
        this.trayExitMenuItem.Size = new Size(130, 22);
        this.trayExitMenuItem.Text = StringTable.xg(-772115928);
        this.trayExitMenuItem.Click += this.OnTrayExitClick;

        this.progressBar.Location = new Point(18, 4);
        this.progressBar.Maximum = 200;
        this.progressBar.MaximumSize = new Size(320, 19);
        this.progressBar.Name = StringTable.xg(-772115933);
        this.progressBar.Size = new Size(320, 19);
        this.progressBar.Step = 5;
        this.progressBar.Style = ProgressBarStyle.Continuous;
        this.progressBar.TabIndex = 16;
        this.progressBar.UseWaitCursor = true;

        this.namesOnlyCheckBox.Anchor = AnchorStyles.Top;
        this.namesOnlyCheckBox.AutoSize = true;
        this.namesOnlyCheckBox.Location = new Point(528, 6);
        this.namesOnlyCheckBox.Name = StringTable.xg(-772131754);
        this.namesOnlyCheckBox.Size = new Size(75, 17);
        this.namesOnlyCheckBox.TabIndex = 17;
        this.namesOnlyCheckBox.Text = StringTable.xg(-772115954);
        this.namesOnlyCheckBox.UseVisualStyleBackColor = true;

        this.exactPhraseRadioButton.AutoSize = true;
        this.exactPhraseRadioButton.Location = new Point(413, 29);
        this.exactPhraseRadioButton.Name = StringTable.xg(-772130891);
        this.exactPhraseRadioButton.Size = new Size(109, 17);
        this.exactPhraseRadioButton.TabIndex = 18;
        this.exactPhraseRadioButton.TabStop = true;
        this.exactPhraseRadioButton.Text = StringTable.xg(-772130940);
        this.exactPhraseRadioButton.UseVisualStyleBackColor = true;

        this.anyWordRadioButton.AutoSize = true;
        this.anyWordRadioButton.Location = new Point(330, 29);
        this.anyWordRadioButton.Name = StringTable.xg(-772130833);
        this.anyWordRadioButton.Size = new Size(77, 17);
        this.anyWordRadioButton.TabIndex = 19;
        this.anyWordRadioButton.TabStop = true;
        this.anyWordRadioButton.Text = StringTable.xg(-772130845);
        this.anyWordRadioButton.UseVisualStyleBackColor = true;

        this.allWordsRadioButton.AutoSize = true;
        this.allWordsRadioButton.Location = new Point(243, 29);
        this.allWordsRadioButton.Name = StringTable.xg(-772130980);
        this.allWordsRadioButton.Size = new Size(84, 17);
        this.allWordsRadioButton.TabIndex = 20;
        this.allWordsRadioButton.TabStop = true;
        this.allWordsRadioButton.Text = StringTable.xg(-772130992);
        this.allWordsRadioButton.UseVisualStyleBackColor = true;

        this.countTextBox.BackColor = SystemColors.ScrollBar;
        this.countTextBox.Location = new Point(339, 3);
        this.countTextBox.Name = StringTable.xg(-772115944);
        this.countTextBox.Size = new Size(44, 20);
        this.countTextBox.TabIndex = 23;
        this.countTextBox.Text = StringTable.xg(-772115730);
        this.countTextBox.TextAlign = HorizontalAlignment.Center;

        this.toggleAllButton.BackColor = SystemColors.ActiveBorder;
        this.toggleAllButton.Font = new Font(StringTable.xg(-772115738), 5.4F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.toggleAllButton.Location = new Point(1, 5);
        this.toggleAllButton.Name = StringTable.xg(-772115727);
        this.toggleAllButton.Size = new Size(14, 58);
        this.toggleAllButton.TabIndex = 26;
        this.toggleAllButton.Text = StringTable.xg(-772115773);
        this.toggleAllButton.TextImageRelation = TextImageRelation.TextAboveImage;
        this.toggleAllButton.UseVisualStyleBackColor = false;
        this.toggleAllButton.Click += this.OnToggleAllClick;

        this.logoPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.logoPictureBox.Image = ImageResources.Logo();
        this.logoPictureBox.Location = new Point(735, 7);
        this.logoPictureBox.Name = StringTable.xg(-772115755);
        this.logoPictureBox.Size = new Size(112, 45);
        this.logoPictureBox.TabIndex = 27;
        this.logoPictureBox.TabStop = false;

        this.statusLabel.Font = new Font(StringTable.xg(-772142425), 8.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.statusLabel.ForeColor = System.Drawing.Color.Red;
        this.statusLabel.Location = new Point(389, 10);
        this.statusLabel.Name = StringTable.xg(-772115801);
        this.statusLabel.Size = new Size(116, 14);
        this.statusLabel.TabIndex = 28;
        this.statusLabel.Text = StringTable.xg(-772115789);
        this.statusLabel.TextAlign = ContentAlignment.MiddleCenter;

        this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.fileMenu, this.listsMenu, this.optionsMenu, this.displayMenu, this.helpMenu });
        this.mainMenuStrip.Location = new Point(0, 0);
        this.mainMenuStrip.Name = StringTable.xg(-772115816);
        this.mainMenuStrip.Size = new Size(853, 24);
        this.mainMenuStrip.TabIndex = 29;
        this.mainMenuStrip.Text = StringTable.xg(-772115816);

        this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.resetMenuItem, this.openFolderMenuItem, this.fileSeparator1, this.optionsForm2MenuItem, this.optionsForm2SecondMenuItem, this.fileSeparator2, this.printMenuItem, this.printPreviewMenuItem, this.browserPrintMenuItem, this.printMarkedMenuItem, this.fileSeparator3, this.exitMenuItem });
        this.fileMenu.Name = StringTable.xg(-772115607);
        this.fileMenu.Size = new Size(35, 20);
        this.fileMenu.Text = StringTable.xg(-772115634);

        this.resetMenuItem.Image = (Image)resources.GetObject(StringTable.xg(-772115646));
        this.resetMenuItem.ImageTransparentColor = Color.Magenta;
        this.resetMenuItem.Name = StringTable.xg(-772115677);
        this.resetMenuItem.Size = new Size(196, 22);
        this.resetMenuItem.Text = StringTable.xg(-772115706);
        this.resetMenuItem.Click += this.OnResetClick;

        this.openFolderMenuItem.Image = (Image)resources.GetObject(StringTable.xg(-772115696));
        this.openFolderMenuItem.ImageTransparentColor = Color.Magenta;
        this.openFolderMenuItem.Name = StringTable.xg(-772115469);
        this.openFolderMenuItem.Size = new Size(196, 22);
        this.openFolderMenuItem.Text = StringTable.xg(-772115504);
        this.openFolderMenuItem.Click += this.OnOpenFolderClick;

        this.fileSeparator1.Name = StringTable.xg(-772115549);
        this.fileSeparator1.Size = new Size(193, 6);

        this.optionsForm2MenuItem.Image = (Image)resources.GetObject(StringTable.xg(-772115580));
        this.optionsForm2MenuItem.ImageTransparentColor = Color.Magenta;
        this.optionsForm2MenuItem.Name = StringTable.xg(-772116378);
        this.optionsForm2MenuItem.Size = new Size(196, 22);
        this.optionsForm2MenuItem.Text = StringTable.xg(-772116406);
        this.optionsForm2MenuItem.Click += this.OnOptionsForm2Click;

        this.optionsForm2SecondMenuItem.Name = StringTable.xg(-772116395);
        this.optionsForm2SecondMenuItem.Size = new Size(196, 22);
        this.optionsForm2SecondMenuItem.Text = StringTable.xg(-772116421);
        this.optionsForm2SecondMenuItem.Click += this.OnOptionsForm2SecondClick;

        this.fileSeparator2.Name = StringTable.xg(-772116470);
        this.fileSeparator2.Size = new Size(193, 6);

        this.printMenuItem.Image = (Image)resources.GetObject(StringTable.xg(-772116244));
        this.printMenuItem.ImageTransparentColor = Color.Magenta;
        this.printMenuItem.Name = StringTable.xg(-772116273);
        this.printMenuItem.Size = new Size(196, 22);
        this.printMenuItem.Text = StringTable.xg(-772116308);
        this.printMenuItem.Click += this.OnPrintClick;

        this.printPreviewMenuItem.Image = (Image)resources.GetObject(StringTable.xg(-772116295));
        this.printPreviewMenuItem.ImageTransparentColor = Color.Magenta;
        this.printPreviewMenuItem.Name = StringTable.xg(-772116333);
        this.printPreviewMenuItem.Size = new Size(196, 22);
        this.printPreviewMenuItem.Text = StringTable.xg(-772116145);
        this.printPreviewMenuItem.Click += this.OnPrintPreviewClick;

        this.browserPrintMenuItem.Name = StringTable.xg(-772116180);
        this.browserPrintMenuItem.Size = new Size(196, 22);
        this.browserPrintMenuItem.Text = StringTable.xg(-772116217);
        this.browserPrintMenuItem.Click += this.OnBrowserPrintClick;

        this.printMarkedMenuItem.Name = StringTable.xg(-772115994);
        this.printMarkedMenuItem.Size = new Size(196, 22);
        this.printMarkedMenuItem.Text = StringTable.xg(-772116008);
        this.printMarkedMenuItem.Click += this.OnPrintMarkedClick;

        this.fileSeparator3.Name = StringTable.xg(-772116036);
        this.fileSeparator3.Size = new Size(193, 6);

        this.exitMenuItem.Name = StringTable.xg(-772116090);
        this.exitMenuItem.Size = new Size(196, 22);
        this.exitMenuItem.Text = StringTable.xg(-772114837);
        this.exitMenuItem.Click += this.OnExitClick;

        this.listsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.optionsMenuItem, this.settingsPageOneMenuItem });
        this.listsMenu.Name = StringTable.xg(-772114817);
        this.listsMenu.Size = new Size(37, 20);
        this.listsMenu.Text = StringTable.xg(-772114852);

        this.optionsMenuItem.Name = StringTable.xg(-772114864);
        this.optionsMenuItem.Size = new Size(189, 22);
        this.optionsMenuItem.Text = StringTable.xg(-772114930);
        this.optionsMenuItem.Click += this.OnOptionsClick;

        this.settingsPageOneMenuItem.Name = StringTable.xg(-772114926);
        this.settingsPageOneMenuItem.Size = new Size(189, 22);
        this.settingsPageOneMenuItem.Text = StringTable.xg(-772114738);
        this.settingsPageOneMenuItem.Click += this.OnSettingsPageOneClick;

        this.optionsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.settingsPageTwoMenuItem, this.statsMenuItem, this.optionsSeparator, this.autoFindsMenuItem, this.locationsMenuItem });
        this.optionsMenu.Name = StringTable.xg(-772114727);
        this.optionsMenu.Size = new Size(44, 20);
        this.optionsMenu.Text = StringTable.xg(-772114753);

        this.settingsPageTwoMenuItem.Name = StringTable.xg(-772114804);
        this.settingsPageTwoMenuItem.Size = new Size(170, 22);
        this.settingsPageTwoMenuItem.Text = StringTable.xg(-772140018);
        this.settingsPageTwoMenuItem.Click += this.OnSettingsPageTwoClick;

        this.statsMenuItem.Name = StringTable.xg(-772114581);
        this.statsMenuItem.Size = new Size(170, 22);
        this.statsMenuItem.Text = StringTable.xg(-772114624);
        this.statsMenuItem.Click += this.OnStatsClick;
        this.optionsSeparator.Name = StringTable.xg(-772114643);
        this.optionsSeparator.Size = new Size(167, 6);

        this.autoFindsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.autoFindToggleMenuItem });
        this.autoFindsMenuItem.Name = StringTable.xg(-772114634);
        this.autoFindsMenuItem.Size = new Size(170, 22);
        this.autoFindsMenuItem.Text = StringTable.xg(-772114671);
        this.autoFindsMenuItem.Click += this.OnAutoFindsClick;

        this.autoFindToggleMenuItem.CheckOnClick = true;
        this.autoFindToggleMenuItem.Name = StringTable.xg(-772114461);
        this.autoFindToggleMenuItem.ShortcutKeys = Keys.F8;
        this.autoFindToggleMenuItem.Size = new Size(202, 22);
        this.autoFindToggleMenuItem.Text = StringTable.xg(-772114474);
        this.autoFindToggleMenuItem.Click += this.OnAutoFindToggleClick;

        this.locationsMenuItem.Name = StringTable.xg(-772114503);
        this.locationsMenuItem.Size = new Size(170, 22);
        this.locationsMenuItem.Text = StringTable.xg(-772114558);
        this.locationsMenuItem.Click += this.OnLocationsClick;

        this.displayMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.displayMenuItem });
        this.displayMenu.Name = StringTable.xg(-772115345);
        this.displayMenu.Size = new Size(60, 20);
        this.displayMenu.Text = StringTable.xg(-772115378);

        this.displayMenuItem.Name = StringTable.xg(-772115364);
        this.displayMenuItem.Size = new Size(198, 22);
        this.displayMenuItem.Text = StringTable.xg(-772115401);

        this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.helpMenuItem, this.helpIndexMenuItem, this.helpSearchMenuItem, this.helpSeparator1, this.examplesMenuItem, this.helpSeparator2, this.licenseMenuItem });
        this.helpMenu.Name = StringTable.xg(-772115436);
        this.helpMenu.Size = new Size(40, 20);
        this.helpMenu.Text = StringTable.xg(-772115208);

        this.helpMenuItem.Name = StringTable.xg(-772115252);
        this.helpMenuItem.Size = new Size(188, 22);
        this.helpMenuItem.Text = StringTable.xg(-772115283);
        this.helpMenuItem.Click += this.OnHelpClick;

        this.helpIndexMenuItem.Name = StringTable.xg(-772115267);
        this.helpIndexMenuItem.Size = new Size(188, 22);
        this.helpIndexMenuItem.Text = StringTable.xg(-772115325);
        this.helpIndexMenuItem.Click += this.OnHelpIndexClick;

        this.helpSearchMenuItem.Name = StringTable.xg(-772115312);
        this.helpSearchMenuItem.Size = new Size(188, 22);
        this.helpSearchMenuItem.Text = StringTable.xg(-772115081);
        this.helpSearchMenuItem.Click += this.OnHelpSearchClick;

        this.helpSeparator1.Name = StringTable.xg(-772115131);
        this.helpSeparator1.Size = new Size(185, 6);

        this.examplesMenuItem.Name = StringTable.xg(-772115153);
        this.examplesMenuItem.Size = new Size(188, 22);
        this.examplesMenuItem.Text = StringTable.xg(-772115193);
        this.helpSeparator2.Name = StringTable.xg(-772114966);
        this.helpSeparator2.Size = new Size(185, 6);

        this.licenseMenuItem.Name = StringTable.xg(-772114996);
        this.licenseMenuItem.Size = new Size(188, 22);
        this.licenseMenuItem.Text = StringTable.xg(-772114991);
        this.licenseMenuItem.Click += this.OnLicenseClick;
        this.imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(StringTable.xg(-772115039));
        this.imageList.TransparentColor = Color.Transparent;
        this.imageList.Images.SetKeyName(0, StringTable.xg(-772115066));

        this.printPreviewDialog.AutoScrollMargin = new Size(0, 0);
        this.printPreviewDialog.AutoScrollMinSize = new Size(0, 0);
        this.printPreviewDialog.ClientSize = new Size(400, 300);
        this.printPreviewDialog.Enabled = true;
        this.printPreviewDialog.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.xg(-772115055));
        this.printPreviewDialog.Name = StringTable.xg(-772126096);
        this.printPreviewDialog.Visible = false;

        // split main content into sections
        this.mainSplitContainer.Anchor =
            AnchorStyles.Top |
            AnchorStyles.Bottom |
            AnchorStyles.Left |
            AnchorStyles.Right;
        this.mainSplitContainer.Location = new Point(0, 92);
        this.mainSplitContainer.Name = StringTable.xg(-772126118);
        this.mainSplitContainer.Orientation = Orientation.Horizontal;
        this.mainSplitContainer.Panel1.Controls.Add(this.resultsPanel);
        this.mainSplitContainer.Panel1.Controls.Add(this.statusPanel);
        this.mainSplitContainer.Panel2.Controls.Add(this.webBrowser);
        this.mainSplitContainer.Size = new Size(853, 594);
        this.mainSplitContainer.SplitterDistance = 325;
        this.mainSplitContainer.TabIndex = 30;

        this.resultsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.resultsPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.resultsPanel.Controls.Add(this.resultsListView);
        this.resultsPanel.Controls.Add(this.listsSplitContainer);
        this.resultsPanel.Controls.Add(this.toggleAllButton);
        this.resultsPanel.Location = new Point(3, 3);
        this.resultsPanel.Name = StringTable.xg(-772126176);
        this.resultsPanel.Size = new Size(847, 278);
        this.resultsPanel.TabIndex = 28;

        this.listsSplitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        this.listsSplitContainer.Location = new Point(15, 3);
        this.listsSplitContainer.Name = StringTable.xg(-772126155);
        this.listsSplitContainer.Orientation = Orientation.Horizontal;
        this.listsSplitContainer.Panel1.Controls.Add(this.listsCheckedListBox);
        this.listsSplitContainer.Panel2.Controls.Add(this.sourcesListBox);
        this.listsSplitContainer.Size = new Size(167, 272);
        this.listsSplitContainer.SplitterDistance = 136;
        this.listsSplitContainer.TabIndex = 27;

        this.statusPanel.Controls.Add(this.viewInBrowserButton);
        this.statusPanel.Controls.Add(this.progressBar);
        this.statusPanel.Controls.Add(this.openButton);
        this.statusPanel.Controls.Add(this.countTextBox);
        this.statusPanel.Controls.Add(this.statusLabel);
        this.statusPanel.Dock = DockStyle.Bottom;
        this.statusPanel.Location = new Point(0, 282);
        this.statusPanel.Name = StringTable.xg(-772126205);
        this.statusPanel.Size = new Size(853, 43);
        this.statusPanel.TabIndex = 15;

        this.toolbarPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.toolbarPanel.AutoSize = true;
        this.toolbarPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.toolbarPanel.Controls.Add(this.optionsLinkLabel);
        this.toolbarPanel.Controls.Add(this.caseSensitiveCheckBox);
        this.toolbarPanel.Controls.Add(this.rangeLabel);
        this.toolbarPanel.Controls.Add(this.maxLabel);
        this.toolbarPanel.Controls.Add(this.minLabel);
        this.toolbarPanel.Controls.Add(this.maxTextBox);
        this.toolbarPanel.Controls.Add(this.minTextBox);
        this.toolbarPanel.Controls.Add(this.namesOnlyCheckBox);
        this.toolbarPanel.Controls.Add(this.searchLabel);
        this.toolbarPanel.Controls.Add(this.searchButton);
        this.toolbarPanel.Controls.Add(this.searchTextBox);
        this.toolbarPanel.Controls.Add(this.exactPhraseRadioButton);
        this.toolbarPanel.Controls.Add(this.logoPictureBox);
        this.toolbarPanel.Controls.Add(this.anyWordRadioButton);
        this.toolbarPanel.Controls.Add(this.allWordsRadioButton);
        this.toolbarPanel.Location = new Point(3, 27);
        this.toolbarPanel.Name = StringTable.xg(-772126192);
        this.toolbarPanel.Size = new Size(850, 55);
        this.toolbarPanel.TabIndex = 28;

        this.optionsLinkLabel.AutoSize = true;
        this.optionsLinkLabel.Location = new Point(609, 41);
        this.optionsLinkLabel.Name = StringTable.xg(-772125979);
        this.optionsLinkLabel.Size = new Size(72, 13);
        this.optionsLinkLabel.TabIndex = 35;
        this.optionsLinkLabel.TabStop = true;
        this.optionsLinkLabel.Text = StringTable.xg(-772125961);
        this.optionsLinkLabel.VisitedLinkColor = Color.Blue;
        this.optionsLinkLabel.Click += this.OnOptionsClick;

        this.caseSensitiveCheckBox.AutoSize = true;
        this.caseSensitiveCheckBox.Location = new Point(528, 28);
        this.caseSensitiveCheckBox.Name = StringTable.xg(-772126013);
        this.caseSensitiveCheckBox.Size = new Size(63, 17);
        this.caseSensitiveCheckBox.TabIndex = 34;
        this.caseSensitiveCheckBox.Text = StringTable.xg(-772125998);
        this.caseSensitiveCheckBox.UseVisualStyleBackColor = true;
        this.caseSensitiveCheckBox.Visible = false;
        this.rangeLabel.Font = new System.Drawing.Font(StringTable.xg(-772142425), 9.5F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.rangeLabel.Location = new Point(17, 15);
        this.rangeLabel.Name = StringTable.xg(-772126048);
        this.rangeLabel.Size = new Size(81, 16);
        this.rangeLabel.TabIndex = 33;
        this.rangeLabel.Text = StringTable.xg(-772126068);
        this.rangeLabel.TextAlign = ContentAlignment.MiddleRight;
        this.maxLabel.AutoSize = true;
        this.maxLabel.Location = new Point(104, 30);
        this.maxLabel.Name = StringTable.xg(-772142333);
        this.maxLabel.Size = new Size(30, 13);
        this.maxLabel.TabIndex = 32;
        this.maxLabel.Text = StringTable.xg(-772126051);
        this.minLabel.AutoSize = true;
        this.minLabel.Location = new Point(104, 10);
        this.minLabel.Name = StringTable.xg(-772142217);
        this.minLabel.Size = new Size(27, 13);
        this.minLabel.TabIndex = 31;
        this.minLabel.Text = StringTable.xg(-772126064);
        this.maxTextBox.Location = new Point(137, 26);
        this.maxTextBox.Name = StringTable.xg(-772131371);
        this.maxTextBox.Size = new Size(61, 20);
        this.maxTextBox.TabIndex = 30;
        this.minTextBox.Enabled = false;
        this.minTextBox.Location = new Point(137, 7);
        this.minTextBox.Name = StringTable.xg(-772131563);
        this.minTextBox.Size = new Size(61, 20);
        this.minTextBox.TabIndex = 29;

        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;

        this.ClientSize = new Size(853, 695);
        this.Controls.Add(this.toolbarPanel);
        this.Controls.Add(this.mainSplitContainer);
        this.Controls.Add(this.mainMenuStrip);
        this.Cursor = Cursors.Default;
        this.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.xg(-772125845));
        this.MinimumSize = new Size(554, 197);
        this.Name = StringTable.xg(-772125836);
        this.Text = StringTable.xg(-772125877);
        this.Load += this.OnFormLoad;
        this.Resize += this.OnFormResize;
        this.resultsContextMenu.ResumeLayout(false);
        this.trayContextMenu.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.logoPictureBox).EndInit();
        this.mainMenuStrip.ResumeLayout(false);
        this.mainMenuStrip.PerformLayout();
        this.mainSplitContainer.Panel1.ResumeLayout(false);
        this.mainSplitContainer.Panel2.ResumeLayout(false);
        this.mainSplitContainer.ResumeLayout(false);
        this.resultsPanel.ResumeLayout(false);
        this.listsSplitContainer.Panel1.ResumeLayout(false);
        this.listsSplitContainer.Panel2.ResumeLayout(false);
        this.listsSplitContainer.ResumeLayout(false);
        this.statusPanel.ResumeLayout(false);
        this.statusPanel.PerformLayout();
        this.toolbarPanel.ResumeLayout(false);
        this.toolbarPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #region Methods

    /// <summary>
    /// Shape of ReportProgress: value goes to the progress bar, counter to the count box, and a
    /// true return asks the search to stop.
    /// </summary>
    public delegate bool ProgressCallback(int value, int counter);

    /// <summary>
    /// Lets OnRefreshTick pass StartSearch to Invoke when it is called off the UI thread.
    /// </summary>
    internal delegate void RefreshCallback();

    /// <summary>
    /// Runs a full search but does not rebuild the ListView; both callers call FillResults right
    /// afterwards.
    /// </summary>
    public void ReloadItems()
    {
        this.resultsListView.Items.Clear();
        AppSettings settings = AppState.GetInstance().Settings;
        // The search reads its query, mode and range from settings, so the current control values
        // are copied in before it starts.
        this.ApplyControlsToSettings(settings);
        this.progressBar.Maximum = settings.iq / 10;
        // settings.Search calls ReportProgress as it goes. A true return from ReportProgress
        // (cancelRequested) asks it to stop.
        settings.Search(this.ReportProgress);
        // The bar is shown full when the search returns, however far the reported values got.
        this.progressBar.Value = this.progressBar.Maximum;
        this.cancelRequested = false;
    }

    /// <summary>
    /// Copies the toolbar into settings and normalises the range. Examples: a min box of "abc"
    /// gives ia = 0; a max of "5" with a min of "10" gives ib = 99999; an empty max box gives
    /// 99999.
    /// </summary>
    private void ApplyControlsToSettings(AppSettings settings)
    {
        settings.hx = this.searchTextBox.Text;
        settings.id = this.namesOnlyCheckBox.Checked;
        settings.ie = this.caseSensitiveCheckBox.Checked;
        settings.il = this.anyWordRadioButton.Checked;
        settings.im = this.allWordsRadioButton.Checked;
        settings.io = this.exactPhraseRadioButton.Checked;
        // TryParse already writes 0 on failure; the explicit assignment keeps the fallback visible
        // next to the max rule below.
        if (!int.TryParse(this.minTextBox.Text, out settings.ia))
        {
            settings.ia = 0;
        }

        // The max check runs after min is settled, so a max below the parsed min is replaced by
        // 99999 rather than kept as an empty range.
        if (!int.TryParse(this.maxTextBox.Text, out settings.ib) || settings.ib < settings.ia)
        {
            settings.ib = 99999;
        }
    }

    /// <summary>
    /// Called by the search for each step; it updates the bar and the counter, then returns
    /// cancelRequested.
    /// </summary>
    public bool ReportProgress(int value, int counter)
    {
        try
        {
            // A value outside the bar's Minimum..Maximum throws; the empty catch drops it, so the
            // bar keeps its last value while the counter still updates.
            this.progressBar.Value = value;
        }
        catch
        {
        }

        this.countTextBox.Text = counter.ToString();
        // Refresh repaints the box at once, because the search runs inside a UI event handler and
        // paint messages are not handled until it returns.
        this.countTextBox.Refresh();
        return this.cancelRequested;
    }

    /// <summary>
    /// The timer-driven search: settings are refreshed from the controls, but the list is not
    /// cleared first and the bar's Maximum is not reset, unlike ReloadItems.
    /// </summary>
    public void StartSearch()
    {
        AppSettings settings = AppState.GetInstance().Settings;
        this.ApplyControlsToSettings(settings);
        // The list is refilled only when settings.AutoSearch reports true.
        if (settings.AutoSearch(this.ReportProgress))
        {
            this.FillResults();
        }
    }

    // Triggered by the refresh timer
    public void OnRefreshTick(object sender, EventArgs e)
    {
        // Timer ticks already arrive on the UI thread, so the Invoke branch matters only when this
        // handler is called from another thread.
        if (this.InvokeRequired)
        {
            this.Invoke(new RefreshCallback(this.StartSearch));
        }
        else
        {
            this.StartSearch();
        }
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
        // Application state is handed to AppState.GetInstance().Save() before the form closes.
        AppState.GetInstance().Save();
        base.OnClosing(e);
    }

    /// <summary>
    /// Returns the first selected row's index, or -1 when nothing is selected; callers test for -1
    /// before indexing Items.
    /// </summary>
    public int GetSelectedIndex()
    {
        if (this.resultsListView.SelectedIndices.Count > 0)
        {
            return this.resultsListView.SelectedIndices[0];
        }
        else
        {
            return -1;
        }
    }

    /// <summary>
    /// Finds every record in settings.ih whose Category equals the selected row's column 6 and
    /// hands that Category to the shell to open; a start failure is ignored, and each matching
    /// record starts its own process.
    /// </summary>
    public void LaunchSelected()
    {
        int index = this.GetSelectedIndex();
        if (index != -1)
        {
            ListViewItem item = this.resultsListView.Items[index];
            foreach (ItemRecord record in AppState.GetInstance().Settings.ih)
            {
                if (item.SubItems[6].Text == record.Category)
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo.FileName = record.Category;
                    process.StartInfo.UseShellExecute = true;
                    try
                    {
                        process.Start();
                    }
                    catch
                    {
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the rows from settings.ih, colours each one from its session.uy entries, then puts
    /// the selection back at the same position.
    /// </summary>
    private void FillResults()
    {
        // The selected index is read before Clear wipes the selection, so it can be restored after
        // the refill.
        int index = this.GetSelectedIndex();
        this.resultsListView.Items.Clear();

        // The count box shows how many records were loaded, replacing the running counter that
        // ReportProgress wrote.
        this.countTextBox.Text = AppState.GetInstance().Settings.ih.Count.ToString();

        SessionData session = AppState.GetInstance().Session;
        foreach (ItemRecord record in AppState.GetInstance().Settings.ih)
        {
            // Eight cells in column order: name, id, artist, date, notes, title, Category,
            // description.
            string[] str = new string[8];
            str[0] = record.Name;
            // The Id is shown with a fixed text prefix from StringTable.
            str[1] = StringTable.xg(-772119445) + record.Id;
            str[2] = record.Artist;
            str[3] = record.CreatedOn.ToString();
            str[4] = record.Notes;
            str[5] = record.Title;
            str[6] = record.Category;
            str[7] = record.Description;

            // ImageIndex 0 is the image list's one named image.
            ListViewItem item = new ListViewItem(str, -1);
            item.Tag = record;
            item.ImageIndex = 0;

            // Each session.uy entry whose Name equals the record's Category is applied in turn; a
            // later matching entry overrides an earlier one's background.
            for (int i = 0; i <= session.uy.Count - 1; i++)
            {
                if (session.uy[i].Name == record.Category)
                {
                    if (session.uy[i].Path.StartsWith(StringTable.xg(-772125920)))
                    {
                        item.BackColor = Color.DarkGray;
                    }

                    // The yellow test runs after the gray test, so a Path matching both prefixes
                    // ends up yellow.
                    if (session.uy[i].Path.StartsWith(StringTable.xg(-772125896)))
                    {
                        item.BackColor = Color.Yellow;
                    }

                    // The suffix test is separate from the prefix tests, so a row can carry a mark
                    // background and red text together.
                    if (session.uy[i].Path.EndsWith(StringTable.xg(-772125904)))
                    {
                        item.ForeColor = Color.Red;
                    }
                }
            }

            // Checked after the marks, so a row whose name has this prefix shows OrangeRed
            // whatever its mark colour.
            if (item.SubItems[0].Text.StartsWith(StringTable.xg(-772125944)))
            {
                item.BackColor = Color.OrangeRed;
            }

            this.resultsListView.Items.Add(item);
            // Width 0 hides the Category column on screen, but its text stays in SubItems[6],
            // which the launch, mark and browser code read.
            this.categoryColumn.Width = 0;
            this.nameColumn.Width = 200;
        }

        if (this.resultsListView.Items.Count > 0)
        {
            // Keeps the old position when it still exists; for example, row 7 selected before a
            // refill that yields 5 rows falls back to row 0.
            if (index < 0 || index >= this.resultsListView.Items.Count)
            {
                index = 0;
            }

            this.resultsListView.SelectedIndices.Add(index);
        }

        // The bar is cleared once the rows are in place.
        this.progressBar.Value = 0;
    }

    // Open the selected entry on double-click
    private void OnResultsDoubleClick(object sender, EventArgs e)
    {
        this.LaunchSelected();
    }

    /// <summary>
    /// Reuses the detail window while one is open and creates a new one otherwise, then shows the
    /// record's Category page in it.
    /// </summary>
    private void ShowDetail(ItemRecord record)
    {
        bool found = false;
        foreach (Form openForm in Application.OpenForms)
        {
            if (openForm.GetType() == typeof(DetailForm))
            {
                found = true;
                break;
            }
        }

        if (!found)
        {
            this.detailForm = new DetailForm();
            this.detailForm.Show();
        }

        this.detailForm.ShowPage(record.Category);
    }

    /// <summary>
    /// Clicking the sorted column reverses its order; clicking another column sorts that column
    /// ascending. For example, the first click on the date column after startup turns it from
    /// descending to ascending.
    /// </summary>
    private void OnColumnClick(object sender, ColumnClickEventArgs e)
    {
        if (e.Column == this.columnSorter.GetColumn())
        {
            if (this.columnSorter.GetOrder() == SortOrder.Ascending)
            {
                this.columnSorter.SetOrder(SortOrder.Descending);
            }
            else
            {
                this.columnSorter.SetOrder(SortOrder.Ascending);
            }
        }
        else
        {
            this.columnSorter.SetColumn(e.Column);
            this.columnSorter.SetOrder(SortOrder.Ascending);
        }

        // Sort reorders the rows through columnSorter.
        this.resultsListView.Sort();
    }

    // Search button
    private void OnSearchClick(object sender, EventArgs e)
    {
        AppSettings settings = AppState.GetInstance().Settings;
        OptionsStore options = AppState.GetInstance().Options;

        // An empty search text while a root location is set asks whether to clear that location;
        // either answer continues to the checks below.
        if (this.searchTextBox.Text == string.Empty && options.RootLocation != string.Empty)
        {
            if (MessageBox.Show(StringTable.xg(-772125931) + options.RootLocation + StringTable.xg(-772125747) + Environment.NewLine + StringTable.xg(-772125738) + Environment.NewLine + Environment.NewLine + StringTable.xg(-772126615) + Environment.NewLine + Environment.NewLine + StringTable.xg(-772126632), StringTable.xg(-772126492), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                options.RootLocation = string.Empty;
            }
        }

        // Both checks must pass: with hz and hv both empty the user gets one combined message,
        // with one of them empty a message about that one, and the handler returns in each case.
        if (settings.hz == string.Empty || settings.hz == null || settings.hv.Count == 0)
        {
            if (settings.hz == string.Empty || settings.hz == null)
            {
                if (settings.hv.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(StringTable.xg(-772126472), StringTable.xg(-772142691), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
            }

            if (settings.hz == string.Empty || settings.hz == null)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.xg(-772126584), StringTable.xg(-772142691), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

            if (settings.hv.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.xg(-772126345), StringTable.xg(-772142691), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

            return;
        }
        else if (settings.hz.StartsWith(StringTable.xg(-772126406)))
        {
            bool found = false;

            foreach (string name in settings.hv)
            {
                if (name == StringTable.xg(-772098206))
                {
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.xg(-772126458), StringTable.xg(-772142691), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
        }

        int listCount = settings.hv.Count;

        // More than 100 checked lists asks for confirmation; exactly 100 runs with no prompt, and
        // Cancel abandons the search.
        if (listCount > 100)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(StringTable.xg(-772125119));
            sb.Append(listCount.ToString());
            sb.Append(StringTable.xg(-772125153));
            sb.Append(StringTable.xg(-772124969));
            sb.Append(StringTable.xg(-772125014));

            if (System.Windows.Forms.MessageBox.Show(sb.ToString(), StringTable.xg(-772124855), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
        }

        // The bar is set to 0 first, then ReloadItems runs the search and FillResults shows the
        // results.
        this.progressBar.Value = 0;
        this.ReloadItems();
        this.FillResults();
    }

    // View in Browser
    private void OnViewInBrowserClick(object sender, EventArgs e)
    {
        // Opens the address returned by settings.FirstListAddress through the shell and shows an
        // error box if the start throws.
        AppSettings settings = AppState.GetInstance().Settings;

        System.Diagnostics.Process process = new System.Diagnostics.Process();
        process.StartInfo.FileName = settings.FirstListAddress();
        process.StartInfo.UseShellExecute = true;
        try
        {
            process.Start();
        }
        catch
        {
            System.Windows.Forms.MessageBox.Show(StringTable.xg(-772124885), StringTable.xg(-772124899), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
        }
    }

    private void OnOpenClick(object sender, EventArgs e)
    {
        this.LaunchSelected();
    }

    /// <summary>
    /// Enter in the search box runs the same search as the button but skips its checks and prompts.
    /// </summary>
    private void OnSearchKeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r')
        {
            // ReloadItems copies these fields again through ApplyControlsToSettings, along with
            // the range boxes.
            AppSettings settings = AppState.GetInstance().Settings;
            settings.hx = this.searchTextBox.Text;
            settings.id = this.namesOnlyCheckBox.Checked;
            settings.ie = this.caseSensitiveCheckBox.Checked;
            settings.il = this.anyWordRadioButton.Checked;
            settings.im = this.allWordsRadioButton.Checked;
            settings.io = this.exactPhraseRadioButton.Checked;

            this.ReloadItems();
            this.FillResults();
        }
    }

    /// <summary>
    /// Fills the two lists, selects the saved source, sets up the range controls, and handles the
    /// start-minimized argument.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        AppSettings settings = this.PopulateLists();
        foreach (TextPair pair in LookupTables.TailPairs)
        {
            this.sourcesListBox.Items.Add(pair.First);
        }

        // FindString picks the first item starting with settings.hz; when this changes the index,
        // SelectedIndexChanged runs OnSourceChanged, which copies the full item text back into
        // settings.hz.
        this.sourcesListBox.SelectedIndex = this.sourcesListBox.FindString(settings.hz);

        this.UpdateRangeControls();

        // commandLineArgs[0] is the executable path, so the first user argument is at index 1.
        // This argument starts the form minimized and hidden from the taskbar. ShowInTaskbar
        // recreates the window, so it is set while the window is still shown: under Mono,
        // recreating a minimized window waits for a map that never comes.
        if (this.commandLineArgs.Length > 1 && this.commandLineArgs[1] == StringTable.xg(-772124694))
        {
            this.ShowInTaskbar = false;
            this.WindowState = FormWindowState.Minimized;
        }
    }

    /// <summary>
    /// The first eight characters of the selected source choose the range label; a prefix outside
    /// the three known ones clears and disables both boxes and resets the range to 0..99999.
    /// </summary>
    private void UpdateRangeControls()
    {
        AppSettings settings = AppState.GetInstance().Settings;
        string prefix = string.Empty;
        if (this.sourcesListBox.SelectedIndex != -1)
        {
            // Needs a source name of at least eight characters.
            prefix = this.sourcesListBox.SelectedItem.ToString().Substring(0, 8);
        }

        this.minTextBox.Enabled = true;
        this.maxTextBox.Enabled = true;

        if (prefix == StringTable.xg(-772119453))
        {
            this.rangeLabel.Text = StringTable.xg(-772112760);
        }
        else if (prefix == StringTable.xg(-772124702))
        {
            this.rangeLabel.Text = StringTable.xg(-772124687);
        }
        else if (prefix == StringTable.xg(-772124725))
        {
            this.rangeLabel.Text = StringTable.xg(-772126068);
        }
        else
        {
            this.rangeLabel.Text = string.Empty;
            this.minTextBox.Text = string.Empty;
            this.maxTextBox.Text = string.Empty;
            // Resetting ia and ib here keeps the settings in step with the empty, disabled boxes.
            settings.ia = 0;
            settings.ib = 99999;
            this.minTextBox.Enabled = false;
            this.maxTextBox.Enabled = false;
        }
    }

    /// <summary>
    /// Lists each AppState record name, adds any name from settings.hv not already present, and
    /// checks every name in settings.hv; the caller gets the settings object back.
    /// </summary>
    private AppSettings PopulateLists()
    {
        this.listsCheckedListBox.Items.Clear();

        foreach (TextPair pair in AppState.GetInstance().Records)
        {
            this.listsCheckedListBox.Items.Add(pair.First);
        }

        AppSettings settings = AppState.GetInstance().Settings;

        foreach (string str in settings.hv)
        {
            int index = this.listsCheckedListBox.FindStringExact(str);
            if (index == -1)
            {
                this.listsCheckedListBox.Items.Add(str);
                // The box is Sorted, so an added item may not land at the end; its index is looked
                // up again after the add.
                index = this.listsCheckedListBox.FindStringExact(str);
            }

            // SetItemCheckState changes the check without changing the selection, so
            // OnListCheckChanged is not raised while settings.hv is being iterated.
            this.listsCheckedListBox.SetItemCheckState(index, System.Windows.Forms.CheckState.Checked);
        }

        return settings;
    }

    // check box clicked
    private void OnListCheckChanged(object sender, EventArgs e)
    {
        AppSettings settings = AppState.GetInstance().Settings;

        int index = this.listsCheckedListBox.SelectedIndex;
        string text = string.Empty;
        if (index != -1)
        {
            text = this.listsCheckedListBox.Items[index].ToString();
            if (this.listsCheckedListBox.GetItemChecked(index))
            {
                settings.hv.Add(text);
            }

            if (this.listsCheckedListBox.GetItemChecked(index) == false)
            {
                settings.hv.Remove(text);
            }
        }
    }

    // Source list selection changed
    private void OnSourceChanged(object sender, EventArgs e)
    {
        AppSettings settings = AppState.GetInstance().Settings;
        if (this.sourcesListBox.SelectedItem != null)
        {
            settings.hz = this.sourcesListBox.SelectedItem.ToString();
        }

        this.UpdateRangeControls();
    }

    /// <summary>
    /// Minimizing hides the window completely, leaving only the tray icon to bring it back.
    /// </summary>
    private void OnFormResize(object sender, EventArgs e)
    {
        if (FormWindowState.Minimized == this.WindowState)
        {
            this.Hide();
        }
    }

    // Double-click the notification icon to show the form.
    private void OnTrayDoubleClick(object sender, EventArgs e)
    {
        this.RestoreWindow();
    }

    private void OnTrayOpenClick(object sender, EventArgs e)
    {
        this.RestoreWindow();
    }

    /// <summary>
    /// Show comes first because the window was hidden by OnFormResize; the state is then reset to
    /// Normal and the taskbar button returns.
    /// </summary>
    private void RestoreWindow()
    {
        this.Show();
        this.WindowState = FormWindowState.Normal;
        this.ShowInTaskbar = true;
    }

    /// <summary>
    /// Each of these menu handlers opens its form modally and blocks until it closes.
    /// </summary>
    private void OnLocationsClick(object sender, EventArgs e)
    {
        Form form = new BlankForm();
        form.ShowDialog();
    }

    private void OnOptionsClick(object sender, EventArgs e)
    {
        Form form = new OptionsForm();
        form.ShowDialog();
    }

    private void OnStatsClick(object sender, EventArgs e)
    {
        Form form = new StatsForm();
        form.ShowDialog();
    }

    private void OnOptionsForm2Click(object sender, EventArgs e)
    {
        Form form = new OptionsForm2();
        form.ShowDialog();
    }

    /// <summary>
    /// Rebuilds settings.hv from scratch: checking adds every listed name once, and unchecking
    /// leaves it empty. For example, with 4 lists the first click checks all 4 and stores 4 names,
    /// and the next click clears both.
    /// </summary>
    private void OnToggleAllClick(object sender, EventArgs e)
    {
        AppSettings settings = AppState.GetInstance().Settings;
        // The label is set to the same text on every click, so it does not show which way the next
        // click goes.
        this.toggleAllButton.Text = StringTable.xg(-772115773);
        this.allChecked = !this.allChecked;
        settings.hv.Clear();

        for (int i = 0; i <= this.listsCheckedListBox.Items.Count - 1; i++)
        {
            string str = this.listsCheckedListBox.Items[i].ToString();
            if (this.allChecked)
            {
                this.listsCheckedListBox.SetItemCheckState(i, System.Windows.Forms.CheckState.Checked);
                settings.hv.Add(str);
            }
            else
            {
                this.listsCheckedListBox.SetItemCheckState(i, System.Windows.Forms.CheckState.Unchecked);
                settings.hv.Remove(str);
            }
        }
    }

    private void OnLicenseClick(object sender, EventArgs e)
    {
        Form form = new LicenseForm();
        form.ShowDialog();
    }

    private void OnExitClick(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Needs the saved-search folder to exist; after FolderForm closes, names in settings.hv
    /// missing from the list are added and all controls are reloaded from settings.
    /// </summary>
    private void OnOpenFolderClick(object sender, EventArgs e)
    {
        string folder = AppState.SavedSearchFolder();
        if (!Directory.Exists(folder))
        {
            System.Windows.Forms.MessageBox.Show(StringTable.xg(-772124710), StringTable.xg(-772124788), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            return;
        }

        Form form = new FolderForm();
        form.ShowDialog();

        AppSettings settings = AppState.GetInstance().Settings;
        foreach (string str in settings.hv)
        {
            if (this.listsCheckedListBox.FindStringExact(str) == -1)
            {
                this.listsCheckedListBox.Items.Add(str);
            }
        }

        this.SyncControlsFromSettings();
    }

    /// <summary>
    /// Makes the controls match the current settings: every list is unchecked, then each name in
    /// settings.hv is checked, then the source, query and range are restored.
    /// </summary>
    private void SyncControlsFromSettings()
    {
        AppSettings settings = AppState.GetInstance().Settings;

        for (int i = 0; i <= this.listsCheckedListBox.Items.Count - 1; i++)
        {
            this.listsCheckedListBox.SetItemCheckState(i, System.Windows.Forms.CheckState.Unchecked);
        }

        foreach (string name in settings.hv)
        {
            // FindString matches the first item that starts with the name, not only an exact
            // match.
            int index = this.listsCheckedListBox.FindString(name);
            if (index != -1)
            {
                this.listsCheckedListBox.SetItemCheckState(index, System.Windows.Forms.CheckState.Checked);
            }
        }

        if (settings.hz != string.Empty)
        {
            this.sourcesListBox.SelectedItem = settings.hz;
        }
        else
        {
            this.sourcesListBox.ClearSelected();
        }

        // Runs before the range boxes are filled: for an unknown source it resets ia and ib, so
        // the boxes below then show 0 and 99999.
        this.UpdateRangeControls();

        this.searchTextBox.Text = settings.hx;
        this.namesOnlyCheckBox.Checked = settings.id;
        this.caseSensitiveCheckBox.Checked = settings.ie;
        this.anyWordRadioButton.Checked = settings.il;
        this.allWordsRadioButton.Checked = settings.im;
        this.exactPhraseRadioButton.Checked = settings.io;
        this.minTextBox.Text = settings.ia.ToString();
        this.maxTextBox.Text = settings.ib.ToString();
    }

    private void OnAutoFindsClick(object sender, EventArgs e)
    {
    }

    private void OnAutoFindToggleClick(object sender, EventArgs e)
    {
    }

    private void OnHelpClick(object sender, EventArgs e)
    {
        // The help and search items open the same help target with ShowHelp; the index item uses
        // ShowHelpIndex on it.
        Help.ShowHelp(this, StringTable.xg(-772124781));
    }

    private void OnHelpIndexClick(object sender, EventArgs e)
    {
        Help.ShowHelpIndex(this, StringTable.xg(-772124781));
    }

    private void OnHelpSearchClick(object sender, EventArgs e)
    {
        Help.ShowHelp(this, StringTable.xg(-772124781));
    }

    // Yellow Mark
    private void OnYellowMarkClick(object sender, EventArgs e)
    {
        int index = this.GetSelectedIndex();
        if (index == -1)
        {
            return;
        }

        if (this.resultsListView.Items[index].Selected)
        {
            this.SetMark(index, StringTable.xg(-772125896));
            this.resultsListView.Items[index].BackColor = Color.Yellow;
        }
    }

    /// <summary>
    /// Marks are keyed by the row's column 6 text: a new entry is added with the mark as its Path,
    /// or the existing entry gets the new mark and a fresh LastModified.
    /// </summary>
    private void SetMark(int index, string mark)
    {
        SessionData session = AppState.GetInstance().Session;

        ListViewItem item = this.resultsListView.Items[index];
        int markIndex = this.FindMark(item.SubItems[6].Text);
        if (markIndex == -1)
        {
            FileEntry entry = new FileEntry();
            entry.Name = item.SubItems[6].Text;
            entry.Path = mark;
            entry.LastModified = DateTime.Now;

            session.uy.Add(entry);
        }
        else
        {
            session.uy[markIndex].LastModified = DateTime.Now;

            // An existing red-text suffix survives a mark change; for example, a gray mark plus
            // the suffix becomes the yellow mark plus the suffix.
            if (session.uy[markIndex].Path.EndsWith(StringTable.xg(-772125904)))
            {
                session.uy[markIndex].Path = mark + StringTable.xg(-772125904);
            }
            else
            {
                session.uy[markIndex].Path = mark;
            }
        }
    }

    // Find mark based upon post url
    private int FindMark(string url)
    {
        // Linear scan of session.uy; the first entry whose Name matches wins, and -1 means no
        // entry.
        SessionData session = AppState.GetInstance().Session;

        for (int i = 0; i <= session.uy.Count - 1; i++)
        {
            if (session.uy[i].Name == url)
            {
                return i;
            }
        }

        return -1;
    }

    // Gray Mark
    private void OnGrayMarkClick(object sender, EventArgs e)
    {
        int index = this.GetSelectedIndex();
        if (index == -1)
        {
            return;
        }

        if (this.resultsListView.Items[index].Selected)
        {
            this.SetMark(index, StringTable.xg(-772125920));
            this.resultsListView.Items[index].BackColor = Color.DarkGray;
        }
    }

    // Clear Mark
    private void OnClearMarkClick(object sender, EventArgs e)
    {
        int index = this.GetSelectedIndex();
        if (index == -1)
        {
            return;
        }

        SessionData session = AppState.GetInstance().Session;
        ListViewItem item = this.resultsListView.Items[index];

        for (int i = 0; i <= session.uy.Count - 1; i++)
        {
            if (session.uy[i].Name == item.SubItems[6].Text)
            {
                session.uy.RemoveAt(i);
            }
        }

        this.resultsListView.Items[index].BackColor = Color.Transparent;
    }

    private void OnTrayExitClick(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// After the dialog closes the list box is rebuilt from the records and settings.hv, to pick up
    /// what the dialog changed; the second page does the same.
    /// </summary>
    private void OnSettingsPageOneClick(object sender, EventArgs e)
    {
        Form form = new SettingsForm(1);
        form.ShowDialog();
        this.PopulateLists();
    }

    private void OnSettingsPageTwoClick(object sender, EventArgs e)
    {
        Form form = new SettingsForm(2);
        form.ShowDialog();
        this.PopulateLists();
    }

    /// <summary>
    /// When settings.hx or settings.hw is non-empty the user chooses: Cancel stops, Yes opens
    /// OptionsForm2 and stops without resetting, No carries on with the reset.
    /// </summary>
    private void OnResetClick(object sender, EventArgs e)
    {
        AppSettings settings = AppState.GetInstance().Settings;

        if (settings.hx != string.Empty || settings.hw != string.Empty)
        {
            DialogResult dlgRes = System.Windows.Forms.MessageBox.Show(StringTable.xg(-772125574), StringTable.xg(-772142691), System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Warning);
            if (dlgRes == DialogResult.Cancel)
            {
                return;
            }
            else if (dlgRes == DialogResult.Yes)
            {
                Form form = new OptionsForm2();
                form.ShowDialog();
                return;
            }
        }

        // The settings go back to defaults: any-word off, all-words and names-only on, range
        // 0..99999, no source, no checked lists, no results.
        settings.hw = string.Empty;
        settings.im = true;
        settings.ia = 0;
        settings.ib = 99999;
        settings.hx = string.Empty;
        settings.hz = string.Empty;
        settings.id = true;
        settings.hv.Clear();
        settings.ih.Clear();

        this.resultsListView.Items.Clear();
        // With settings.hz empty, SyncControlsFromSettings clears the source selection and
        // UpdateRangeControls disables the range boxes.
        this.SyncControlsFromSettings();

        this.allChecked = false;

        // The display options kept in OptionsStore are cleared as well, including the root
        // location that OnSearchClick asks about.
        OptionsStore options = AppState.GetInstance().Options;
        options.RootLocation = string.Empty;
        options.ShowDoneStatus = false;
        options.ShowCreated = false;
        options.ShowDueDate = false;
        options.ShowPriorities = false;
        options.ShowComments = false;
        options.FontSizeIndex = 0;
        options.LittleText = false;
        options.BoldText = false;
        options.WindowMin = false;
        options.WindowMedium = false;
        options.WindowMax = false;
    }

    private void OnOptionsForm2SecondClick(object sender, EventArgs e)
    {
        Form form = new OptionsForm2();
        form.ShowDialog();
    }

    /// <summary>
    /// The print and preview items hand the results ListView to a new PrintHelper.
    /// </summary>
    private void OnPrintPreviewClick(object sender, EventArgs e)
    {
        PrintHelper printHelper = new PrintHelper();
        printHelper.PrintPreview(this.resultsListView);
    }

    private void OnPrintClick(object sender, EventArgs e)
    {
        PrintHelper printHelper = new PrintHelper();
        printHelper.Print(this.resultsListView);
    }

    /// <summary>
    /// Writes one line per row, built from columns 0 to 5, each wrapped on both sides in the same
    /// StringTable text, then passes the whole line through one text replacement; the Category and
    /// description columns are not written.
    /// </summary>
    private void OnExportClick(object sender, EventArgs e)
    {
        SaveFileDialog sd = new SaveFileDialog();
        sd.DefaultExt = StringTable.xg(-772125656);
        sd.Filter = StringTable.xg(-772125662);
        sd.AddExtension = true;
        sd.Title = StringTable.xg(-772125445);
        sd.InitialDirectory = AppState.SavedSearchFolder();
        if (sd.ShowDialog() == DialogResult.OK)
        {
            StreamWriter sw = System.IO.File.CreateText(sd.FileName);

            for (int i = 0; i <= this.resultsListView.Items.Count - 1; i++)
            {
                ListViewItem item = this.resultsListView.Items[i];

                StringBuilder sb = new StringBuilder();

                for (int j = 0; j <= 5; j++)
                {
                    sb.Append(StringTable.xg(-772125532) + item.SubItems[j].Text + StringTable.xg(-772125532));
                }

                sb.Replace(StringTable.xg(-772125508), StringTable.xg(-772125515));

                sw.WriteLine(sb.ToString());
            }

            // Close flushes the writer before the dialog is disposed.
            sw.Close();
        }

        sd.Dispose();
    }

    private void OnBrowserPrintClick(object sender, EventArgs e)
    {
        // Prints whatever page the embedded browser is showing.
        this.webBrowser.Print();
    }

    /// <summary>
    /// For each row whose BackColor.Name equals a StringTable text, loads its column 6 address in
    /// the browser, waits for the page, and asks before printing it.
    /// </summary>
    private void OnPrintMarkedClick(object sender, EventArgs e)
    {
        for (int i = 0; i <= this.resultsListView.Items.Count - 1; i++)
        {
            ListViewItem item = this.resultsListView.Items[i];
            if (item.BackColor.Name == StringTable.xg(-772125553))
            {
                this.webBrowser.Url = new Uri(item.SubItems[6].Text);
                this.webBrowser.Navigate(item.SubItems[6].Text);
                // This pumps the UI thread's messages until the page stops loading.
                while (this.webBrowser.IsBusy)
                {
                    Application.DoEvents();
                }

                if (DialogResult.OK == MessageBox.Show(StringTable.xg(-772125540) + item.SubItems[0].Text, StringTable.xg(-772125334), MessageBoxButtons.OKCancel))
                {
                    this.webBrowser.Print();
                }
            }
        }
    }

    /// <summary>
    /// Runs on splashThread; ShowDialog keeps that thread in the splash's modal loop until the
    /// thread is ended.
    /// </summary>
    public void ShowAbout()
    {
        SplashForm splash = new SplashForm();
        splash.ShowDialog();
    }

    // Select Items
    private void OnResultsSelectedIndexChanged(object sender, EventArgs e)
    {
    }

    // Edit Comments
    private void OnEditCommentsClick(object sender, EventArgs e)
    {
        int index = this.GetSelectedIndex();
        if (index == -1)
        {
            MessageBox.Show(StringTable.xg(-772125321), StringTable.xg(-772142691), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        SessionData session = AppState.GetInstance().Session;
        ListViewItem item = this.resultsListView.Items[index];
        List<string> ls = new List<string>();

        int markIndex = this.FindMark(item.SubItems[6].Text);
        if (markIndex != -1)
        {
            // ls then refers to the entry's own Tags list, not a copy.
            ls = session.uy[markIndex].Tags;
        }

        TextViewerForm viewer = new TextViewerForm(ls);
        viewer.Text = item.SubItems[0].Text + StringTable.xg(-772125380);
        viewer.ShowDialog();

        // An empty or null result saves nothing, so the dialog cannot clear all of an entry's
        // lines.
        if (viewer.GetLines() == null || viewer.GetLines().Count == 0)
        {
            return;
        }

        // A new entry gets only the red-text suffix as its Path; an existing entry keeps its
        // colour prefix and gets the suffix appended once.
        if (markIndex == -1)
        {
            FileEntry entry = new FileEntry();
            entry.Name = item.SubItems[6].Text;
            entry.Path = StringTable.xg(-772125904);
            entry.LastModified = DateTime.Now;
            entry.Tags = viewer.GetLines();

            session.uy.Add(entry);
        }
        else
        {
            string mark = session.uy[markIndex].Path;
            session.uy[markIndex].LastModified = DateTime.Now;
            session.uy[markIndex].Tags = viewer.GetLines();
            if (!mark.EndsWith(StringTable.xg(-772125904)))
            {
                mark = mark + StringTable.xg(-772125904);
            }

            session.uy[markIndex].Path = mark;
        }

        // The row turns red at once, as FillResults would show it on the next refill.
        this.resultsListView.Items[index].ForeColor = Color.Red;
    }

    // Enlarge Font
    private void OnEnlargeFontClick(object sender, EventArgs e)
    {
        // Grows the list font by one point and raises session.ux to match; for example, 8.25
        // points becomes 9.25.
        SessionData session = AppState.GetInstance().Session;

        this.resultsListView.Font = new Font(StringTable.xg(-772142425), this.resultsListView.Font.SizeInPoints + 1);
        session.ux++;
    }

    // Diminish Font
    private void OnShrinkFontClick(object sender, EventArgs e)
    {
        SessionData session = AppState.GetInstance().Session;

        // Shrinking stops once the font is at 1 point or less; each other click takes off one
        // point and lowers session.ux by one.
        if (this.resultsListView.Font.SizeInPoints <= 1)
        {
            return;
        }

        session.ux--;
        this.resultsListView.Font = new Font(StringTable.xg(-772142425), this.resultsListView.Font.SizeInPoints - 1);
    }

    // Regex Auto List Finder
    private void OnFindLinksClick(object sender, EventArgs e)
    {
        Regex re = new Regex(StringTable.xg(-772125391), RegexOptions.IgnoreCase);
        List<string> ls = new List<string>();
        SessionData session = AppState.GetInstance().Session;

        int count = 0;

        for (int i = 0; i <= this.resultsListView.Items.Count - 1; i++)
        {
            ListViewItem item = this.resultsListView.Items[i];

            for (int j = 0; j <= session.uy.Count - 1; j++)
            {
                if (session.uy[j].Name == item.SubItems[6].Text)
                {
                    // count rises for each matching mark entry before the download, so a page that
                    // cannot be read still counts.
                    count++;

                    // Each marked row's Category is downloaded as a URL. Proxy = null skips the
                    // system proxy lookup. A page that cannot be read gives no links.
                    string content;
                    using (WebClient client = new WebClient())
                    {
                        client.Proxy = null;
                        try
                        {
                            content = client.DownloadString(item.SubItems[6].Text);
                        }
                        catch (WebException)
                        {
                            continue;
                        }
                    }

                    for (Match m = re.Match(content); m.Success; m = m.NextMatch())
                    {
                        if (!ls.Contains(m.Value))
                        {
                            ls.Add(m.Value);
                        }
                    }
                }
            }
        }

        // No row had a mark entry, so nothing was scanned.
        if (count == 0)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.xg(-772125210) + Environment.NewLine + StringTable.xg(-772125218) + Environment.NewLine + StringTable.xg(-772125283), StringTable.xg(-772128173), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // difference is the number of marked pages minus the number of distinct matches. For
        // example, 5 pages with 3 distinct links give difference = 2.
        int difference = count - ls.Count;
        if (difference != 0 && ls.Count > 0)
        {
            string txt = string.Empty;
            if (difference == 1)
            {
                txt = StringTable.xg(-772128217);
            }

            if (difference > 1)
            {
                txt = StringTable.xg(-772128233) + difference.ToString() + StringTable.xg(-772128059);
            }

            System.Windows.Forms.MessageBox.Show(txt, StringTable.xg(-772128173), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // More than 15 distinct matches gives a warning, and the report below lists only the first
        // 15.
        if (ls.Count > 15)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.xg(-772128039), StringTable.xg(-772128173), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        if (ls.Count == 0)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.xg(-772127923), StringTable.xg(-772128173), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        ReportForm report = new ReportForm();
        report.Text = StringTable.xg(-772127960);

        int counter = 0;
        foreach (string n in ls)
        {
            // counter runs 0 to 14 before the test fails, so at most 15 lines are added.
            if (counter++ >= 15)
            {
                break;
            }

            report.reportTextBox.Text += n + Environment.NewLine;
        }

        report.ShowDialog();
    }

    // Show the selected entry on left mouse release
    private void OnResultsMouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Left)
        {
            SessionData session = AppState.GetInstance().Session;

            int index = this.GetSelectedIndex();
            if (index != -1)
            {
                ListViewItem item = this.resultsListView.Items[index];
                foreach (ItemRecord record in AppState.GetInstance().Settings.ih)
                {
                    if (item.SubItems[6].Text == record.Category)
                    {
                        if (session.uu == false)
                        {
                            this.webBrowser.Url = new Uri(record.Category);
                        }
                        else
                        {
                            this.ShowDetail(record);
                        }
                    }
                }
            }
        }
    }

    #endregion
}
