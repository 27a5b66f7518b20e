/*
 * A Tekla Structures dialog collects settings for generating several reports in one run, stores
 * them, and starts a macro when OK is pressed. The constructor builds the controls and then, only
 * if the licence check passes, initializes the model, localization, the report list and the
 * default settings. The save/load control's load and save events keep the checked report names in
 * step with the chosen settings file, which is stored apart from the attribute-bound controls.
 * Hidden attribute-bound combo boxes mirror the object and display radio buttons, so those choices
 * are saved and loaded too. OK serializes every choice into a settings file and runs an embedded
 * macro that carries this assembly's path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using cs_net_lib;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;

namespace QuaroFen
{
    /// <summary>
    /// The dialog where user can define settings for generating multiple reports.
    /// </summary>
    public class ReportGenerator : PluginFormBase
    {
        #region member fields

        /// <summary>
        /// The current position of the mouse on the screen. Used for defining actions of context menu items.
        /// </summary>
        private Point clickPointXY = new Point(0, 0);

        /// <summary>
        /// Owns components such as the tooltip and is disposed in Dispose; it is null until
        /// InitializeComponent runs.
        /// </summary>
        private IContainer components;
        private HelpProvider helpProvider;
        private Label reportVersion;
        private Label versionLabel;
        private Label nameLabel;
        private PictureBox logoPictureBox;
        private GroupBox reportsGroupBox;
        private Button fileNameButton;
        private Button clearAllButton;
        private Button selectAllButton;
        private CheckedListBox reportView;
        private GroupBox titlesGroupBox;
        private Label title3Label;
        private Label title2Label;
        private Label title1Label;
        private TextBox reportTitle3;
        private TextBox reportTitle2;
        private TextBox reportTitle1;
        /// <summary>
        /// An invisible, attribute-bound text box that does not take part in tab order.
        /// </summary>
        private TextBox hiddenAttribute;
        private GroupBox namingGroupBox;
        private CheckBox reportOverwrite;
        private CheckBox reportDateAdd;
        private GroupBox displayGroupBox;
        private GroupBox objectsGroupBox;
        private RadioButton reportObjectsSelected;
        private Button cancelButton;
        private Button okButton;
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad;
        private Button openMacrosFolderButton;
        private RadioButton optionDisplayDefault;
        private RadioButton optionDisplayCustom;
        private RadioButton optionDisplayNever;
        private ToolTip toolTip;
        private ContextMenu contextMenu1;
        private MenuItem openTemplateMenuItem;
        private TextBox reportNamingPosfixText;
        private TextBox reportNamingPrefixText;
        private CheckBox reportNamingPosfix;
        private CheckBox reportNamingPrefix;
        private ComboBox reportSubdivision;
        private TabControl tabControl;
        private TabPage reportTabPage;
        private TabPage aboutTabPage;
        /// <summary>
        /// Ten invisible text boxes, each bound to an attribute in InitializeComponent, so their
        /// contents are saved and loaded with the settings.
        /// </summary>
        private TextBox fileNameBox0;
        private TextBox fileNameBox1;
        private TextBox fileNameBox2;
        private TextBox fileNameBox3;
        private TextBox fileNameBox4;
        private TextBox fileNameBox5;
        private TextBox fileNameBox6;
        private TextBox fileNameBox7;
        private TextBox fileNameBox8;
        private TextBox fileNameBox9;
        /// <summary>
        /// This combo box and optionDisplayMode are attribute-bound but have TabStop off and sit
        /// beyond their group boxes' width. They mirror the radio buttons through the handlers at
        /// the end of the class.
        /// </summary>
        private ComboBox reportObjectsOption;
        private RadioButton reportObjectsAll;
        private ComboBox optionDisplayMode;

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportGenerator"/> class.
        /// </summary>
        public ReportGenerator()
        {
            // Must run first, because SetSystemProperties reads and fills controls that
            // InitializeComponent creates.
            InitializeComponent();
            // May close the form at once when the licence check fails, so the dialog can end up
            // closed before it is shown.
            SetSystemProperties();
        }

        #endregion

        #region internal properties

        /// <summary>
        /// Gets the current Tekla model.
        /// </summary>
        internal Model TeklaModel { get; private set; }

        /// <summary>
        /// Concatenates 10 textboxes into one string.
        /// </summary>
        internal string LongDescription
        {
            get
            {
                // Walks indices 0 to 9 and searches child controls recursively for boxes named
                // with two-digit suffixes; missing boxes are skipped. For example, "ab" in box 00,
                // "cd" in box 01 and empty boxes after that give "abcd".
                string fileName = string.Empty;
                for (int i = 0; i < 10; i++)
                {
                    TextBox t = Controls.Find("attributeFilename" + i.ToString("D2"), true).FirstOrDefault() as TextBox;
                    if (t != null) fileName += GetAttributeValue<string>(t);
                }
                return fileName;
            }
            set
            {
                // SplitIntoPieces cuts the characters into pieces of MaxFieldWidth, and each piece is
                // written in order into the next hidden box ("attributeFilename00", "01" and so
                // on). Pieces beyond the last box that Find returns are skipped, so anything past
                // the tenth box is not stored. A null value throws here at ToCharArray.
                List<string> splittedString = ModelObjectResolver.SplitIntoPieces(value.ToCharArray(), ReportConstants.MaxFieldWidth).Select(s => string.Join(string.Empty, s.ToArray())).ToList();
                // Counts the pieces written so far, so the clearing loop below starts at the first
                // unused box.
                int i = 0;
                foreach (string s in splittedString)
                {
                    TextBox t = Controls.Find("attributeFilename" + i++.ToString("D2"), true).FirstOrDefault() as TextBox;
                    if (t != null)
                    {
                        t.Text = s;
                        SetAttributeValue(t, s);
                    }
                }
                // Empties every box after the last piece, so a shorter value does not leave parts
                // of an older one for the getter to join. For example, three pieces fill 00 to 02
                // and this loop clears 03 to 09; i advances together with l.
                for (int l = i; l < 10; l++)
                {
                    TextBox t = Controls.Find("attributeFilename" + i++.ToString("D2"), true).FirstOrDefault() as TextBox;
                    if (t != null)
                    {
                        t.Text = string.Empty;
                        SetAttributeValue(t, string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Gets CSLocalization class.
        /// </summary>
        internal CSLocalization Translator { get; private set; }

        /// <summary>
        /// Gets attribute name in TeklaStructures database.
        /// </summary>
        internal string GetControlAttributeName(Control c)
        {
            // Returns the attribute name that was assigned to the control through
            // structuresExtender.
            return structuresExtender.GetAttributeName(c);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Handles the Click event of the file name button. Opens the dialog for defining the report file name.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void FileNameButton_Click(object sender, EventArgs e)
        {
            // The file name window gets a reference to this form and the same icon.
            ReportFileNameGeneratorWindow fileNameWindow = new ReportFileNameGeneratorWindow(this);
            fileNameWindow.Icon = this.Icon;
            // The current joined value is handed in; it is written back only when the window
            // closes with OK, so Cancel leaves the hidden boxes as they were.
            fileNameWindow.LayoutState = LongDescription;
            if (fileNameWindow.ShowDialog() == DialogResult.OK) LongDescription = fileNameWindow.LayoutState;
        }

        /// <summary>
        /// Handles the Popup event of the ContextMenu1 control. Get the coordinates of the mouse's position before the context menu appears.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ContextMenu1_Popup(object sender, EventArgs e)
        {
            try
            {
                // The screen position is taken when the menu opens and turned into reportView
                // client coordinates, so OpenTemplateMenuItem_Click can later test it against item
                // rectangles.
                this.clickPointXY = Cursor.Position;
                this.clickPointXY = this.reportView.PointToClient(clickPointXY);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Handles the Click event of the openTemplateMenuItem menu item. Finds out what item in the checklist the user clicked on and opens the template editor with the corresponding file.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OpenTemplateMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Hit-tests the stored click point against each item's rectangle; the first item
                // that contains it is used, and the loop stops there whether or not the editor
                // opens.
                Rectangle itemRectTest;
                for (int i = 0; i < reportView.Items.Count; i++)
                {
                    itemRectTest = reportView.GetItemRectangle(i);
                    if (clickPointXY.X >= itemRectTest.Left && clickPointXY.X <= itemRectTest.Right)
                    {
                        if (this.clickPointXY.Y >= itemRectTest.Top && this.clickPointXY.Y <= itemRectTest.Bottom)
                        {
                            // The item text plus ".xsl" is looked up in the report folders; the
                            // file must exist before any prompt is shown.
                            FileInfo templateFile = ReportPathLocator.FindInReportFolders(reportView.Items[i].ToString() + ".xsl");
                            // The editor starts only if the template file exists and the user
                            // confirms the dialog. OpenTemplateMessage has its %PATH% placeholder
                            // replaced by the template path.
                            if (templateFile.Exists && MessageBox.Show(ReportConstants.OpenTemplateMessage.Replace("%PATH%", templateFile.FullName), openTemplateMenuItem.Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                // The editor's command line is built from cached settings, the
                                // dialog's current language and the full template path, each
                                // quoted value closed with a double quote.
                                string argumentsLanguage = ResourceStrings.axm(16748) + base.Localization.Language + "\"";
                                string argumentsXSL = ResourceStrings.axm(16747) + SettingsCache.GetSetting(ResourceStrings.axm(19566)) + ResourceStrings.axm(16752) + templateFile.FullName + "\"";
                                Process templateEditor = new Process();
                                // No Exited event is needed: the editor is started, and then only
                                // the Process object is disposed, so the editor keeps running and
                                // this dialog neither waits for it nor tracks it.
                                templateEditor.EnableRaisingEvents = false;
                                templateEditor.StartInfo.FileName = SettingsCache.GetSetting(ResourceStrings.axm(19726)) + ResourceStrings.axm(16520);
                                templateEditor.StartInfo.Arguments = argumentsLanguage + " /X:" + argumentsXSL;
                                templateEditor.StartInfo.WorkingDirectory = SettingsCache.GetSetting(ResourceStrings.axm(19726));
                                templateEditor.Start();
                                templateEditor.Dispose();
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Checks the licence permission of the program.
        /// </summary>
        private bool HasPermission()
        {
            try
            {
                // Uses the shared Security instance. The permission check returns false on
                // refusal, and any exception it throws is also treated as a refusal.
                Security security = Security.GetInstance();
                security.SecretProgramNameString = "Multi Report Generator";
                security.SecretVersionNumberString = "1.2.2";
                if (!security.ObtainPermission(true)) return false;
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finds the settings file.
        /// </summary>
        /// <param name="settingsCheckState">If true, the default settings are used. Otherwise, the ones selected in the save/load control.</param>
        /// <returns>Value of the attribute.</returns>
        private string FindSelectedFile(bool settingsCheckState = false)
        {
            // When defaults are requested the name is "Default" and the combo box is never read;
            // otherwise the name stays null until the save/load combo box supplies one.
            string value = settingsCheckState ? "Default" : null;

            if (!settingsCheckState)
            {
                // Takes the first ComboBox inside the save/load control; First throws if there is
                // none.
                ComboBox settingsComboBox = ModelObjectResolver.FindControls<ComboBox>(this.saveLoad).First();
                // With no selection but some items, "Default" is preferred, or else the first
                // item. For example, items {"A", "Default"} give "Default" and {"A", "B"} give
                // "A". An empty combo box leaves value null.
                if (settingsComboBox.SelectedItem == null && settingsComboBox.Items.Count > 0)
                {
                    value = settingsComboBox.Items.Contains("Default") ? "Default" : (string)settingsComboBox.Items[0];
                }
                else if (settingsComboBox.SelectedItem != null) value = (string)settingsComboBox.SelectedItem;
            }

            if (value != null)
            {
                // Names and values are read with the same key as two lists in matching order. The
                // position of the chosen name picks the value, so a name that is not listed, or a
                // null name, gives an empty string.
                List<string> names = Misc.GetAttributes(ResourceStrings.axm(16548), false).ToList();
                List<string> values = Misc.GetAttributes(ResourceStrings.axm(16548), true).ToList();
                int index = names.IndexOf(value);
                if (index != -1) return values[index];
            }
            return string.Empty;
        }

        /// <summary>
        /// Connects the handlers of the report object and display options.
        /// </summary>
        private void InitializeEvents()
        {
            // The starting index is set before SelectedIndexChanged is connected, so this
            // assignment does not fire the handler or change the radio buttons during setup.
            this.reportObjectsOption.SelectedIndex = 0;
            // Report objects
            this.reportObjectsAll.CheckedChanged += new EventHandler(ReportObjectsAll_CheckedChanged);
            this.reportObjectsSelected.CheckedChanged += new EventHandler(ReportObjectsSelected_CheckedChanged);
            this.reportObjectsOption.SelectedIndexChanged += new EventHandler(ReportObjectsOption_SelectedIndexChanged);
            // The same applies here: optionDisplayMode gets its starting index before its
            // SelectedIndexChanged handler is connected.
            this.optionDisplayMode.SelectedIndex = 0;
            // Display after finish
            this.optionDisplayDefault.CheckedChanged += new EventHandler(OptionDisplayDefault_CheckedChanged);
            this.optionDisplayCustom.CheckedChanged += new EventHandler(OptionDisplayCustom_CheckedChanged);
            this.optionDisplayNever.CheckedChanged += new EventHandler(OptionDisplayNever_CheckedChanged);
            this.optionDisplayMode.SelectedIndexChanged += new EventHandler(OptionDisplayMode_SelectedIndexChanged);
        }

        /// <summary>
        /// Sets the client system properties.
        /// </summary>
        private void SetSystemProperties()
        {
            // On a failed licence check the form is closed and the rest of the setup is skipped,
            // so the model, translator and report list are never created.
            bool extenderInstalled = HasPermission();
            if (!extenderInstalled)
            {
                Close();
                return;
            }

            ModelObjectResolver.WindowHelpers.CenterOnScreen(this);
            InitializeEvents();

            // Creates the model object that TeklaModel exposes to other code in the plugin.
            this.TeklaModel = new Model();

            // Translator must exist before InitializeTooltips, which reads all its texts through
            // it.
            Translator = new CSLocalization(ResourceStrings.axm(19629));
            Translator.Localize(this);
            InitializeTooltips();

            reportVersion.Text = Constants.GetProtectedVersion();

            new UIHelp(this, helpProvider, this.saveLoad, ResourceStrings.axm(16638));
            new UIPosition(this, true); // Remember the position and size of the dialog.
            // The report folders are reset and the cached defaults loaded before the list is
            // filled with the file names of the given extension found there.
            ReportPathLocator.ResetReportFolders();
            SettingsCache.LoadDefaults();
            this.reportView.Items.Clear();
            this.reportView.Items.AddRange(ReportPathLocator.GetFileNamesByExtension(ResourceStrings.axm(16635)).ToArray());
            this.reportView.Focus();
            // Applies the report checks stored in the default settings once the list is filled.
            FillForm(true);
        }

        /// <summary>
        /// Fills the form.
        /// </summary>
        /// <param name="load">If true, the default settings are loaded. Otherwise the ones selected in the save/load control.</param>
        private void FillForm(bool load)
        {
            // Looks up the settings file, then checks each list item whose text exactly equals a
            // saved name (ordinal, case-sensitive) and unchecks all others. Saved names with no
            // matching item are ignored.
            string fileName = FindSelectedFile(load);
            List<string> selectedReports;
            ModelObjectResolver.LoadReportList(fileName, out selectedReports);
            for (int i = 0; i < this.reportView.Items.Count; i++)
            {
                if (selectedReports.Any(r => this.reportView.Items[i].ToString().Equals(r))) this.reportView.SetItemChecked(i, true);
                else this.reportView.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Handles the AttributesLoaded event of the MultiReportView control. Loads the settings.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void MultiReportView_AttributesLoaded(object sender, EventArgs e)
        {
            // Runs after the save/load control has loaded attribute values, so the checked reports
            // follow the file chosen there rather than the defaults.
            FillForm(false);
        }

        /// <summary>
        /// Handles the AttributesSaved event of the MultiReportView control. Saves the settings.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void MultiReportView_AttributesSaved(object sender, EventArgs e)
        {
            // The checked states are not attribute-bound, so the checked names are collected in
            // list order and written separately to the file of the chosen settings name.
            var settings = new List<string>();
            for (int i = 0; i < this.reportView.Items.Count; i++)
            {
                if (!this.reportView.GetItemChecked(i)) continue;

                settings.Add(this.reportView.Items[i].ToString());
            }

            ModelObjectResolver.SaveReportList(FindSelectedFile(false), settings);
        }

        /// <summary>
        /// Handles the Click event of the cancel button. Closes the form.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Unchecks all reports.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ClearAll_Click(object sender, EventArgs e)
        {
            try
            {
                // CheckedIndices is copied to a list first, because unchecking items changes that
                // collection while it is being walked.
                foreach (int index in this.reportView.CheckedIndices.Cast<int>().ToList()) this.reportView.SetItemCheckState(index, CheckState.Unchecked);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message + "\n\n" + er.StackTrace);
            }
        }

        /// <summary>
        /// Handles the Click event of the OK button. Saves the settings and runs the macro.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Gathers every choice on the form into one ReportSettings object; the file name
            // layout comes from the hidden boxes through LongDescription.
            ReportSettings reportSettings = new ReportSettings();
            reportSettings.AdvancedPath = LongDescription;
            // Uses the indexed overload of Where, so ReportView_GetItemChecked gets each item's
            // position; Cast<string> throws if an item is not a string.
            reportSettings.SelectedReports = this.reportView.Items.Cast<string>().Where(ReportView_GetItemChecked).ToList();
            // Any state other than the Selected button being checked maps to All.
            reportSettings.ReportObjects = this.reportObjectsSelected.Checked ? ReportSettings.ReportObjectSelection.Selected : ReportSettings.ReportObjectSelection.All;
            // The combo index is cast straight to the enum, so item order must follow the enum
            // values; with nothing selected the cast receives -1.
            reportSettings.ReportSubdivision = (ReportSettings.ReportSubdivideMode)this.reportSubdivision.SelectedIndex;
            reportSettings.Overwrite = this.reportOverwrite.Checked;
            reportSettings.AppdendDate = this.reportDateAdd.Checked;
            reportSettings.Prefix = this.reportNamingPrefix.Checked;
            reportSettings.PrefixText = this.reportNamingPrefixText.Text;
            reportSettings.Posfix = this.reportNamingPosfix.Checked;
            reportSettings.PosfixText = this.reportNamingPosfixText.Text;
            reportSettings.Title1 = this.reportTitle1.Text;
            reportSettings.Title2 = this.reportTitle2.Text;
            reportSettings.Title3 = this.reportTitle3.Text;

            // Never takes precedence over custom, and anything else falls back to the default
            // viewer.
            var displayOption = this.optionDisplayNever.Checked ? ReportSettings.DisplayMode.Dont :
                        this.optionDisplayCustom.Checked ? ReportSettings.DisplayMode.AssociatedApp :
                        ReportSettings.DisplayMode.TSDialog;
            reportSettings.Display = displayOption;

            // The settings file is written before the macro is started.
            File.WriteAllText(ReportConstants.SettingsFilePath, ModelObjectResolver.Serialize<ReportSettings>(reportSettings));
            // The embedded script is decoded from Base64 as UTF-8, a placeholder in it is replaced
            // with the path of this assembly, and the result is encoded back to Base64 for
            // RunMacro.
            string macro = Encoding.UTF8.GetString(Convert.FromBase64String(ReportConstants.EmbeddedScriptData)).Replace(ResourceStrings.axm(16725), typeof(ReportGenerator).Assembly.Location);
            Misc.RunMacro(Convert.ToBase64String(Encoding.UTF8.GetBytes(macro)), true);
        }

        /// <summary>
        /// Opens the macros folder.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OpenMacrosFolderButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The folder is created when it is missing so that Explorer has something to open;
                // the path is quoted so spaces in it do not split the argument.
                string macrosFolder = SettingsCache.GetSetting(ResourceStrings.axm(19935));
                if (!Directory.Exists(macrosFolder))
                {
                    // create folder
                    Directory.CreateDirectory(macrosFolder);
                }
                DirectoryInfo macroDir = new DirectoryInfo(macrosFolder);

                Process explorer = new Process();
                explorer.EnableRaisingEvents = false;
                explorer.StartInfo.FileName = "explorer";
                explorer.StartInfo.Arguments = "\"" + macroDir.FullName + "\"";

                explorer.Start();
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message + "\n\n" + er.StackTrace);
            }
        }

        /// <summary>
        /// Checks all reports.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks every item one by one, from the last index down to the first; an empty
                // list does nothing.
                for (int i = this.reportView.Items.Count - 1; i >= 0; i--) this.reportView.SetItemCheckState(i, CheckState.Checked);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message + "\n\n" + er.StackTrace);
            }
        }

        /// <summary>
        /// Initializes the tooltips.
        /// </summary>
        private void InitializeTooltips()
        {
            // The keys starting with CROSSREF are resolved through Translator, replacing the texts
            // that InitializeComponent set.
            this.toolTip.SetToolTip(this.reportView, this.Translator.GetText("CROSSREF=GuiReportNamesDescription"));
            this.toolTip.SetToolTip(this.reportOverwrite, this.Translator.GetText("CROSSREF=GuiReportOverwriteDescription"));
            this.openTemplateMenuItem.Text = this.Translator.GetText("CROSSREF=GuiReportsGeneratorOpenFilesTextForm");
            // OpenTemplateMessage is replaced with its translated text. Its %PATH% placeholder is
            // filled in later, when a template is opened.
            ReportConstants.OpenTemplateMessage = this.Translator.GetText(ReportConstants.OpenTemplateMessage);
            // All three title labels start from the same resource text; each has its %SYSVER%
            // placeholder replaced with its own value, the same values used as items in
            // optionDisplayMode.
            this.title1Label.Text = this.title1Label.Text.Replace("%SYSVER%", "1.2.2");
            this.title2Label.Text = this.title2Label.Text.Replace("%SYSVER%", ResourceStrings.axm(16502));
            this.title3Label.Text = this.title3Label.Text.Replace("%SYSVER%", ResourceStrings.axm(16496));
        }

        /// <summary>
        /// Dispose all used resources.
        /// </summary>
        /// <param name="disposing">If true, it's safe to dispose managed objects.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Components are released only when disposing is true; base.Dispose runs in
                // finally, so it still runs if that step throws.
                if (disposing && this.components != null) this.components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion

        #region designer

        /// <summary>
        /// Creates and lays out the controls of the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportGenerator));
            this.helpProvider = new HelpProvider();
            this.reportVersion = new Label();
            this.versionLabel = new Label();
            this.nameLabel = new Label();
            this.logoPictureBox = new PictureBox();
            this.reportsGroupBox = new GroupBox();
            this.clearAllButton = new Button();
            this.selectAllButton = new Button();
            this.reportView = new CheckedListBox();
            this.contextMenu1 = new ContextMenu();
            this.openTemplateMenuItem = new MenuItem();
            this.titlesGroupBox = new GroupBox();
            this.title3Label = new Label();
            this.title2Label = new Label();
            this.title1Label = new Label();
            this.reportTitle3 = new TextBox();
            this.reportTitle2 = new TextBox();
            this.reportTitle1 = new TextBox();
            this.namingGroupBox = new GroupBox();
            this.reportNamingPosfixText = new TextBox();
            this.reportNamingPrefixText = new TextBox();
            this.reportNamingPosfix = new CheckBox();
            this.reportNamingPrefix = new CheckBox();
            this.reportOverwrite = new CheckBox();
            this.fileNameButton = new Button();
            this.reportDateAdd = new CheckBox();
            this.hiddenAttribute = new TextBox();
            this.displayGroupBox = new GroupBox();
            this.optionDisplayNever = new RadioButton();
            this.optionDisplayCustom = new RadioButton();
            this.optionDisplayDefault = new RadioButton();
            this.optionDisplayMode = new ComboBox();
            this.objectsGroupBox = new GroupBox();
            this.reportObjectsSelected = new RadioButton();
            this.reportObjectsAll = new RadioButton();
            this.reportObjectsOption = new ComboBox();
            this.reportSubdivision = new ComboBox();
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.openMacrosFolderButton = new Button();
            this.saveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.toolTip = new ToolTip(this.components);
            this.tabControl = new TabControl();
            this.reportTabPage = new TabPage();
            this.fileNameBox6 = new TextBox();
            this.fileNameBox7 = new TextBox();
            this.fileNameBox8 = new TextBox();
            this.fileNameBox9 = new TextBox();
            this.fileNameBox5 = new TextBox();
            this.fileNameBox0 = new TextBox();
            this.fileNameBox1 = new TextBox();
            this.fileNameBox2 = new TextBox();
            this.fileNameBox3 = new TextBox();
            this.fileNameBox4 = new TextBox();
            this.aboutTabPage = new TabPage();
            ((ISupportInitialize)this.logoPictureBox).BeginInit();
            this.reportsGroupBox.SuspendLayout();
            this.titlesGroupBox.SuspendLayout();
            this.namingGroupBox.SuspendLayout();
            this.displayGroupBox.SuspendLayout();
            this.objectsGroupBox.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.reportTabPage.SuspendLayout();
            this.aboutTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportVersion
            // 
            this.structuresExtender.SetAttributeName(this.reportVersion, null);
            this.structuresExtender.SetAttributeTypeName(this.reportVersion, null);
            this.reportVersion.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.reportVersion, null);
            this.reportVersion.Location = new Point(185, 14);
            this.reportVersion.Name = ResourceStrings.axm(16498);
            this.reportVersion.Size = new Size(0, 13);
            this.reportVersion.TabIndex = 11;
            // 
            // versionLabel
            // 
            this.structuresExtender.SetAttributeName(this.versionLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.versionLabel, null);
            this.versionLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.versionLabel, null);
            this.versionLabel.Location = new Point(93, 14);
            this.versionLabel.Name = ResourceStrings.axm(17281);
            this.versionLabel.Size = new Size(61, 13);
            this.versionLabel.TabIndex = 10;
            this.versionLabel.Text = ResourceStrings.axm(17289);
            // 
            // nameLabel
            // 
            this.structuresExtender.SetAttributeName(this.nameLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.nameLabel, null);
            this.nameLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.nameLabel, null);
            this.nameLabel.Location = new Point(35, 14);
            this.nameLabel.Name = ResourceStrings.axm(17308);
            this.nameLabel.Size = new Size(52, 13);
            this.nameLabel.TabIndex = 9;
            this.nameLabel.Text = ResourceStrings.axm(17899);
            // 
            // logoPictureBox
            // 
            this.structuresExtender.SetAttributeName(this.logoPictureBox, null);
            this.structuresExtender.SetAttributeTypeName(this.logoPictureBox, null);
            this.structuresExtender.SetBindPropertyName(this.logoPictureBox, null);
            this.logoPictureBox.Image = (Image)resources.GetObject(ResourceStrings.axm(17318));
            this.logoPictureBox.Location = new Point(15, 30);
            this.logoPictureBox.Name = ResourceStrings.axm(17331);
            this.logoPictureBox.Size = new Size(155, 155);
            this.logoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabIndex = 6;
            this.logoPictureBox.TabStop = false;
            // 
            // reportsGroupBox
            // 
            this.reportsGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.reportsGroupBox, null);
            this.structuresExtender.SetAttributeTypeName(this.reportsGroupBox, null);
            this.structuresExtender.SetBindPropertyName(this.reportsGroupBox, null);
            this.reportsGroupBox.Controls.Add(this.clearAllButton);
            this.reportsGroupBox.Controls.Add(this.selectAllButton);
            this.reportsGroupBox.Controls.Add(this.reportView);
            this.reportsGroupBox.FlatStyle = FlatStyle.System;
            this.reportsGroupBox.Location = new Point(2, 2);
            this.reportsGroupBox.Name = ResourceStrings.axm(17346);
            this.reportsGroupBox.Size = new Size(367, 517);
            this.reportsGroupBox.TabIndex = 1;
            this.reportsGroupBox.TabStop = false;
            this.reportsGroupBox.Text = ResourceStrings.axm(17362);
            // 
            // clearAllButton
            // 
            this.clearAllButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.clearAllButton, null);
            this.structuresExtender.SetAttributeTypeName(this.clearAllButton, null);
            this.structuresExtender.SetBindPropertyName(this.clearAllButton, null);
            this.clearAllButton.FlatStyle = FlatStyle.System;
            this.clearAllButton.Location = new Point(239, 477);
            this.clearAllButton.Name = ResourceStrings.axm(17383);
            this.clearAllButton.Size = new Size(112, 25);
            this.clearAllButton.TabIndex = 15;
            this.clearAllButton.Text = ResourceStrings.axm(17398);
            this.clearAllButton.Click += new EventHandler(this.ClearAll_Click);
            // 
            // selectAllButton
            // 
            this.selectAllButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.structuresExtender.SetAttributeName(this.selectAllButton, null);
            this.structuresExtender.SetAttributeTypeName(this.selectAllButton, null);
            this.structuresExtender.SetBindPropertyName(this.selectAllButton, null);
            this.selectAllButton.FlatStyle = FlatStyle.System;
            this.selectAllButton.Location = new Point(16, 477);
            this.selectAllButton.Name = ResourceStrings.axm(17157);
            this.selectAllButton.Size = new Size(112, 25);
            this.selectAllButton.TabIndex = 14;
            this.selectAllButton.Text = ResourceStrings.axm(17173);
            this.selectAllButton.Click += new EventHandler(this.SelectAll_Click);
            // 
            // reportView
            // 
            this.reportView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.reportView, null);
            this.structuresExtender.SetAttributeTypeName(this.reportView, null);
            this.structuresExtender.SetBindPropertyName(this.reportView, null);
            this.reportView.CheckOnClick = true;
            this.reportView.ContextMenu = this.contextMenu1;
            this.reportView.Location = new Point(12, 22);
            this.reportView.Name = ResourceStrings.axm(17189);
            this.reportView.Size = new Size(343, 439);
            this.reportView.TabIndex = 1;
            this.toolTip.SetToolTip(this.reportView, ResourceStrings.axm(17205));
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new MenuItem[] { this.openTemplateMenuItem });
            this.contextMenu1.Popup += new EventHandler(this.ContextMenu1_Popup);
            // 
            // openTemplateMenuItem
            // 
            this.openTemplateMenuItem.Index = 0;
            this.openTemplateMenuItem.Text = "CROSSREF=GuiReportsGeneratorOpenFilesTextForm";
            this.openTemplateMenuItem.Click += new EventHandler(this.OpenTemplateMenuItem_Click);
            // 
            // titlesGroupBox
            // 
            this.titlesGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.titlesGroupBox, null);
            this.structuresExtender.SetAttributeTypeName(this.titlesGroupBox, null);
            this.structuresExtender.SetBindPropertyName(this.titlesGroupBox, null);
            this.titlesGroupBox.Controls.Add(this.title3Label);
            this.titlesGroupBox.Controls.Add(this.title2Label);
            this.titlesGroupBox.Controls.Add(this.title1Label);
            this.titlesGroupBox.Controls.Add(this.reportTitle3);
            this.titlesGroupBox.Controls.Add(this.reportTitle2);
            this.titlesGroupBox.Controls.Add(this.reportTitle1);
            this.titlesGroupBox.FlatStyle = FlatStyle.System;
            this.titlesGroupBox.Location = new Point(377, 335);
            this.titlesGroupBox.Name = ResourceStrings.axm(17235);
            this.titlesGroupBox.Size = new Size(240, 102);
            this.titlesGroupBox.TabIndex = 6;
            this.titlesGroupBox.TabStop = false;
            this.titlesGroupBox.Text = ResourceStrings.axm(17261);
            // 
            // title3Label
            // 
            this.structuresExtender.SetAttributeName(this.title3Label, null);
            this.structuresExtender.SetAttributeTypeName(this.title3Label, null);
            this.structuresExtender.SetBindPropertyName(this.title3Label, null);
            this.title3Label.FlatStyle = FlatStyle.System;
            this.title3Label.Location = new Point(10, 76);
            this.title3Label.Name = ResourceStrings.axm(17272);
            this.title3Label.Size = new Size(48, 14);
            this.title3Label.TabIndex = 5;
            this.title3Label.Text = ResourceStrings.axm(17036);
            // 
            // title2Label
            // 
            this.structuresExtender.SetAttributeName(this.title2Label, null);
            this.structuresExtender.SetAttributeTypeName(this.title2Label, null);
            this.structuresExtender.SetBindPropertyName(this.title2Label, null);
            this.title2Label.FlatStyle = FlatStyle.System;
            this.title2Label.Location = new Point(10, 49);
            this.title2Label.Name = ResourceStrings.axm(17052);
            this.title2Label.Size = new Size(48, 14);
            this.title2Label.TabIndex = 4;
            this.title2Label.Text = ResourceStrings.axm(17036);
            // 
            // title1Label
            // 
            this.structuresExtender.SetAttributeName(this.title1Label, null);
            this.structuresExtender.SetAttributeTypeName(this.title1Label, null);
            this.structuresExtender.SetBindPropertyName(this.title1Label, null);
            this.title1Label.FlatStyle = FlatStyle.System;
            this.title1Label.Location = new Point(10, 22);
            this.title1Label.Name = ResourceStrings.axm(17056);
            this.title1Label.Size = new Size(48, 14);
            this.title1Label.TabIndex = 3;
            this.title1Label.Text = ResourceStrings.axm(17036);
            // 
            // reportTitle3
            // 
            this.reportTitle3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.reportTitle3, ResourceStrings.axm(17076));
            this.structuresExtender.SetAttributeTypeName(this.reportTitle3, ResourceStrings.axm(17084));
            this.structuresExtender.SetBindPropertyName(this.reportTitle3, ResourceStrings.axm(17083));
            this.reportTitle3.Location = new Point(74, 73);
            this.reportTitle3.Name = ResourceStrings.axm(17088);
            this.reportTitle3.Size = new Size(158, 20);
            this.reportTitle3.TabIndex = 2;
            // 
            // reportTitle2
            // 
            this.reportTitle2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.reportTitle2, ResourceStrings.axm(17110));
            this.structuresExtender.SetAttributeTypeName(this.reportTitle2, ResourceStrings.axm(17084));
            this.structuresExtender.SetBindPropertyName(this.reportTitle2, ResourceStrings.axm(17083));
            this.reportTitle2.Location = new Point(74, 46);
            this.reportTitle2.Name = ResourceStrings.axm(17118);
            this.reportTitle2.Size = new Size(158, 20);
            this.reportTitle2.TabIndex = 1;
            // 
            // reportTitle1
            // 
            this.reportTitle1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.reportTitle1, ResourceStrings.axm(17132));
            this.structuresExtender.SetAttributeTypeName(this.reportTitle1, ResourceStrings.axm(17084));
            this.structuresExtender.SetBindPropertyName(this.reportTitle1, ResourceStrings.axm(17083));
            this.reportTitle1.Location = new Point(74, 19);
            this.reportTitle1.Name = ResourceStrings.axm(17140);
            this.reportTitle1.Size = new Size(158, 20);
            this.reportTitle1.TabIndex = 0;
            // 
            // namingGroupBox
            // 
            this.namingGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.namingGroupBox, null);
            this.structuresExtender.SetAttributeTypeName(this.namingGroupBox, null);
            this.structuresExtender.SetBindPropertyName(this.namingGroupBox, null);
            this.namingGroupBox.Controls.Add(this.reportNamingPosfixText);
            this.namingGroupBox.Controls.Add(this.reportNamingPrefixText);
            this.namingGroupBox.Controls.Add(this.reportNamingPosfix);
            this.namingGroupBox.Controls.Add(this.fileNameButton);
            this.namingGroupBox.Controls.Add(this.reportNamingPrefix);
            this.namingGroupBox.Controls.Add(this.reportOverwrite);
            this.namingGroupBox.Controls.Add(this.reportDateAdd);
            this.namingGroupBox.FlatStyle = FlatStyle.System;
            this.namingGroupBox.Location = new Point(377, 183);
            this.namingGroupBox.Name = ResourceStrings.axm(17146);
            this.namingGroupBox.Size = new Size(240, 146);
            this.namingGroupBox.TabIndex = 5;
            this.namingGroupBox.TabStop = false;
            this.namingGroupBox.Text = ResourceStrings.axm(16908);
            // 
            // reportNamingPosfixText
            // 
            this.reportNamingPosfixText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.structuresExtender.SetAttributeName(this.reportNamingPosfixText, ResourceStrings.axm(16926));
            this.structuresExtender.SetAttributeTypeName(this.reportNamingPosfixText, ResourceStrings.axm(17084));
            this.structuresExtender.SetBindPropertyName(this.reportNamingPosfixText, ResourceStrings.axm(17083));
            this.reportNamingPosfixText.Location = new Point(74, 119);
            this.reportNamingPosfixText.Name = ResourceStrings.axm(16933);
            this.reportNamingPosfixText.Size = new Size(158, 20);
            this.reportNamingPosfixText.TabIndex = 8;
            this.reportNamingPosfixText.Text = ResourceStrings.axm(16937);
            // 
            // reportNamingPrefixText
            // 
            this.reportNamingPrefixText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.structuresExtender.SetAttributeName(this.reportNamingPrefixText, ResourceStrings.axm(16961));
            this.structuresExtender.SetAttributeTypeName(this.reportNamingPrefixText, ResourceStrings.axm(17084));
            this.structuresExtender.SetBindPropertyName(this.reportNamingPrefixText, ResourceStrings.axm(17083));
            this.reportNamingPrefixText.Location = new Point(74, 92);
            this.reportNamingPrefixText.Name = ResourceStrings.axm(16968);
            this.reportNamingPrefixText.Size = new Size(158, 20);
            this.reportNamingPrefixText.TabIndex = 7;
            this.reportNamingPrefixText.Text = ResourceStrings.axm(16979);
            // 
            // reportNamingPosfix
            // 
            this.reportNamingPosfix.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.structuresExtender.SetAttributeName(this.reportNamingPosfix, ResourceStrings.axm(16993));
            this.structuresExtender.SetAttributeTypeName(this.reportNamingPosfix, ResourceStrings.axm(17014));
            this.reportNamingPosfix.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.reportNamingPosfix, ResourceStrings.axm(17022));
            this.reportNamingPosfix.Location = new Point(8, 121);
            this.reportNamingPosfix.Name = ResourceStrings.axm(23942);
            this.reportNamingPosfix.Size = new Size(79, 17);
            this.reportNamingPosfix.TabIndex = 6;
            this.reportNamingPosfix.Text = ResourceStrings.axm(23950);
            this.reportNamingPosfix.UseVisualStyleBackColor = true;
            // 
            // reportNamingPrefix
            // 
            this.reportNamingPrefix.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.structuresExtender.SetAttributeName(this.reportNamingPrefix, ResourceStrings.axm(23955));
            this.structuresExtender.SetAttributeTypeName(this.reportNamingPrefix, ResourceStrings.axm(17014));
            this.reportNamingPrefix.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.reportNamingPrefix, ResourceStrings.axm(17022));
            this.reportNamingPrefix.Location = new Point(8, 94);
            this.reportNamingPrefix.Name = ResourceStrings.axm(23968);
            this.reportNamingPrefix.Size = new Size(74, 17);
            this.reportNamingPrefix.TabIndex = 5;
            this.reportNamingPrefix.Text = ResourceStrings.axm(23983);
            this.reportNamingPrefix.UseVisualStyleBackColor = true;
            // 
            // reportOverwrite
            // 
            this.reportOverwrite.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.structuresExtender.SetAttributeName(this.reportOverwrite, ResourceStrings.axm(23987));
            this.structuresExtender.SetAttributeTypeName(this.reportOverwrite, ResourceStrings.axm(17014));
            this.structuresExtender.SetBindPropertyName(this.reportOverwrite, ResourceStrings.axm(17022));
            this.reportOverwrite.FlatStyle = FlatStyle.System;
            this.reportOverwrite.ImeMode = ImeMode.NoControl;
            this.reportOverwrite.Location = new Point(8, 46);
            this.reportOverwrite.Name = ResourceStrings.axm(24005);
            this.reportOverwrite.Size = new Size(84, 14);
            this.reportOverwrite.TabIndex = 3;
            this.reportOverwrite.Text = ResourceStrings.axm(24023);
            this.toolTip.SetToolTip(this.reportOverwrite, ResourceStrings.axm(24038));
            // 
            // fileNameButton
            // 
            this.fileNameButton.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.fileNameButton, null);
            this.structuresExtender.SetAttributeTypeName(this.fileNameButton, null);
            this.structuresExtender.SetBindPropertyName(this.fileNameButton, null);
            this.fileNameButton.FlatStyle = FlatStyle.System;
            this.fileNameButton.ImeMode = ImeMode.NoControl;
            this.fileNameButton.Location = new Point(6, 15);
            this.fileNameButton.Name = ResourceStrings.axm(23869);
            this.fileNameButton.Size = new Size(129, 25);
            this.fileNameButton.TabIndex = 3;
            this.fileNameButton.Text = ResourceStrings.axm(23884);
            this.fileNameButton.Click += new EventHandler(this.FileNameButton_Click);
            // 
            // reportDateAdd
            // 
            this.reportDateAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.structuresExtender.SetAttributeName(this.reportDateAdd, ResourceStrings.axm(23890));
            this.structuresExtender.SetAttributeTypeName(this.reportDateAdd, ResourceStrings.axm(17014));
            this.structuresExtender.SetBindPropertyName(this.reportDateAdd, ResourceStrings.axm(17022));
            this.reportDateAdd.FlatStyle = FlatStyle.System;
            this.reportDateAdd.ImeMode = ImeMode.NoControl;
            this.reportDateAdd.Location = new Point(8, 71);
            this.reportDateAdd.Name = ResourceStrings.axm(23909);
            this.reportDateAdd.Size = new Size(224, 14);
            this.reportDateAdd.TabIndex = 4;
            this.reportDateAdd.Text = ResourceStrings.axm(23920);
            // 
            // hiddenAttribute
            // 
            this.hiddenAttribute.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.hiddenAttribute, ResourceStrings.axm(23702));
            this.structuresExtender.SetAttributeTypeName(this.hiddenAttribute, ResourceStrings.axm(17084));
            this.structuresExtender.SetBindPropertyName(this.hiddenAttribute, ResourceStrings.axm(17083));
            this.hiddenAttribute.Location = new Point(385, 493);
            this.hiddenAttribute.Name = ResourceStrings.axm(23704);
            this.hiddenAttribute.Size = new Size(10, 20);
            this.hiddenAttribute.TabIndex = 0;
            this.hiddenAttribute.TabStop = false;
            this.hiddenAttribute.Visible = false;
            // 
            // displayGroupBox
            // 
            this.displayGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.displayGroupBox, null);
            this.structuresExtender.SetAttributeTypeName(this.displayGroupBox, null);
            this.structuresExtender.SetBindPropertyName(this.displayGroupBox, null);
            this.displayGroupBox.Controls.Add(this.optionDisplayNever);
            this.displayGroupBox.Controls.Add(this.optionDisplayCustom);
            this.displayGroupBox.Controls.Add(this.optionDisplayDefault);
            this.displayGroupBox.Controls.Add(this.optionDisplayMode);
            this.displayGroupBox.FlatStyle = FlatStyle.System;
            this.displayGroupBox.Location = new Point(377, 94);
            this.displayGroupBox.Name = ResourceStrings.axm(23727);
            this.displayGroupBox.Size = new Size(240, 83);
            this.displayGroupBox.TabIndex = 4;
            this.displayGroupBox.TabStop = false;
            this.displayGroupBox.Text = ResourceStrings.axm(23740);
            // 
            // optionDisplayNever
            // 
            this.optionDisplayNever.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.optionDisplayNever, null);
            this.structuresExtender.SetAttributeTypeName(this.optionDisplayNever, null);
            this.structuresExtender.SetBindPropertyName(this.optionDisplayNever, null);
            this.optionDisplayNever.FlatStyle = FlatStyle.System;
            this.optionDisplayNever.Location = new Point(8, 60);
            this.optionDisplayNever.Name = ResourceStrings.axm(23745);
            this.optionDisplayNever.Size = new Size(216, 16);
            this.optionDisplayNever.TabIndex = 10;
            this.optionDisplayNever.Text = ResourceStrings.axm(23768);
            // 
            // optionDisplayCustom
            // 
            this.optionDisplayCustom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.optionDisplayCustom, null);
            this.structuresExtender.SetAttributeTypeName(this.optionDisplayCustom, null);
            this.structuresExtender.SetBindPropertyName(this.optionDisplayCustom, null);
            this.optionDisplayCustom.FlatStyle = FlatStyle.System;
            this.optionDisplayCustom.Location = new Point(8, 40);
            this.optionDisplayCustom.Name = ResourceStrings.axm(23800);
            this.optionDisplayCustom.Size = new Size(224, 14);
            this.optionDisplayCustom.TabIndex = 9;
            this.optionDisplayCustom.Text = ResourceStrings.axm(23562);
            // 
            // optionDisplayDefault
            // 
            this.optionDisplayDefault.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.optionDisplayDefault, null);
            this.structuresExtender.SetAttributeTypeName(this.optionDisplayDefault, null);
            this.structuresExtender.SetBindPropertyName(this.optionDisplayDefault, null);
            this.optionDisplayDefault.Checked = true;
            this.optionDisplayDefault.FlatStyle = FlatStyle.System;
            this.optionDisplayDefault.Location = new Point(8, 19);
            this.optionDisplayDefault.Name = ResourceStrings.axm(23595);
            this.optionDisplayDefault.Size = new Size(224, 14);
            this.optionDisplayDefault.TabIndex = 8;
            this.optionDisplayDefault.TabStop = true;
            this.optionDisplayDefault.Text = ResourceStrings.axm(23623);
            // 
            // optionDisplayMode
            // 
            this.structuresExtender.SetAttributeName(this.optionDisplayMode, ResourceStrings.axm(23641));
            this.structuresExtender.SetAttributeTypeName(this.optionDisplayMode, ResourceStrings.axm(23663));
            this.structuresExtender.SetBindPropertyName(this.optionDisplayMode, ResourceStrings.axm(23671));
            this.optionDisplayMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.optionDisplayMode.FormattingEnabled = true;
            this.optionDisplayMode.Items.AddRange(new object[] { "1.2.2", ResourceStrings.axm(16502), ResourceStrings.axm(16496) });
            this.optionDisplayMode.Location = new Point(275, 16);
            this.optionDisplayMode.Name = ResourceStrings.axm(24453);
            this.optionDisplayMode.Size = new Size(57, 21);
            this.optionDisplayMode.TabIndex = 3;
            this.optionDisplayMode.TabStop = false;
            // 
            // objectsGroupBox
            // 
            this.objectsGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.objectsGroupBox, null);
            this.structuresExtender.SetAttributeTypeName(this.objectsGroupBox, null);
            this.structuresExtender.SetBindPropertyName(this.objectsGroupBox, null);
            this.objectsGroupBox.Controls.Add(this.reportObjectsSelected);
            this.objectsGroupBox.Controls.Add(this.reportObjectsAll);
            this.objectsGroupBox.Controls.Add(this.reportObjectsOption);
            this.objectsGroupBox.FlatStyle = FlatStyle.System;
            this.objectsGroupBox.Location = new Point(377, 2);
            this.objectsGroupBox.Name = ResourceStrings.axm(24459);
            this.objectsGroupBox.Size = new Size(240, 86);
            this.objectsGroupBox.TabIndex = 3;
            this.objectsGroupBox.TabStop = false;
            this.objectsGroupBox.Text = ResourceStrings.axm(24473);
            // 
            // reportObjectsSelected
            // 
            this.structuresExtender.SetAttributeName(this.reportObjectsSelected, null);
            this.structuresExtender.SetAttributeTypeName(this.reportObjectsSelected, null);
            this.structuresExtender.SetBindPropertyName(this.reportObjectsSelected, null);
            this.reportObjectsSelected.FlatStyle = FlatStyle.System;
            this.reportObjectsSelected.ImeMode = ImeMode.NoControl;
            this.reportObjectsSelected.Location = new Point(8, 39);
            this.reportObjectsSelected.Name = ResourceStrings.axm(24501);
            this.reportObjectsSelected.Size = new Size(224, 14);
            this.reportObjectsSelected.TabIndex = 1;
            this.reportObjectsSelected.Text = ResourceStrings.axm(24510);
            // 
            // reportObjectsAll
            // 
            this.structuresExtender.SetAttributeName(this.reportObjectsAll, null);
            this.structuresExtender.SetAttributeTypeName(this.reportObjectsAll, null);
            this.structuresExtender.SetBindPropertyName(this.reportObjectsAll, null);
            this.reportObjectsAll.Checked = true;
            this.reportObjectsAll.FlatStyle = FlatStyle.System;
            this.reportObjectsAll.ImeMode = ImeMode.NoControl;
            this.reportObjectsAll.Location = new Point(8, 19);
            this.reportObjectsAll.Name = ResourceStrings.axm(24527);
            this.reportObjectsAll.Size = new Size(224, 14);
            this.reportObjectsAll.TabIndex = 0;
            this.reportObjectsAll.TabStop = true;
            this.reportObjectsAll.Text = ResourceStrings.axm(24541);
            // 
            // reportObjectsOption
            // 
            this.structuresExtender.SetAttributeName(this.reportObjectsOption, ResourceStrings.axm(24555));
            this.structuresExtender.SetAttributeTypeName(this.reportObjectsOption, ResourceStrings.axm(23663));
            this.structuresExtender.SetBindPropertyName(this.reportObjectsOption, ResourceStrings.axm(23671));
            this.reportObjectsOption.DropDownStyle = ComboBoxStyle.DropDownList;
            this.reportObjectsOption.FormattingEnabled = true;
            this.reportObjectsOption.Items.AddRange(new object[] { "1.2.2", ResourceStrings.axm(16502) });
            this.reportObjectsOption.Location = new Point(275, 16);
            this.reportObjectsOption.Name = ResourceStrings.axm(24569);
            this.reportObjectsOption.Size = new Size(57, 21);
            this.reportObjectsOption.TabIndex = 2;
            this.reportObjectsOption.TabStop = false;
            // 
            // reportSubdivision
            // 
            this.structuresExtender.SetAttributeName(this.reportSubdivision, ResourceStrings.axm(24335));
            this.structuresExtender.SetAttributeTypeName(this.reportSubdivision, ResourceStrings.axm(23663));
            this.structuresExtender.SetBindPropertyName(this.reportSubdivision, ResourceStrings.axm(23671));
            this.reportSubdivision.DropDownStyle = ComboBoxStyle.DropDownList;
            this.reportSubdivision.ImeMode = ImeMode.NoControl;
            this.reportSubdivision.Items.AddRange(new object[] { ResourceStrings.axm(24339), ResourceStrings.axm(24353), ResourceStrings.axm(24377) });
            this.reportSubdivision.Location = new Point(385, 59);
            this.reportSubdivision.Name = ResourceStrings.axm(24422);
            this.reportSubdivision.Size = new Size(224, 21);
            this.reportSubdivision.TabIndex = 3;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.cancelButton, null);
            this.structuresExtender.SetAttributeTypeName(this.cancelButton, null);
            this.structuresExtender.SetBindPropertyName(this.cancelButton, null);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.FlatStyle = FlatStyle.System;
            this.cancelButton.ImageAlign = ContentAlignment.BottomCenter;
            this.cancelButton.ImeMode = ImeMode.NoControl;
            this.cancelButton.Location = new Point(506, 485);
            this.cancelButton.Name = ResourceStrings.axm(24438);
            this.cancelButton.Size = new Size(79, 25);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = ResourceStrings.axm(19319);
            this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.okButton, null);
            this.structuresExtender.SetAttributeTypeName(this.okButton, null);
            this.structuresExtender.SetBindPropertyName(this.okButton, null);
            this.okButton.FlatStyle = FlatStyle.System;
            this.okButton.ImageAlign = ContentAlignment.BottomCenter;
            this.okButton.ImeMode = ImeMode.NoControl;
            this.okButton.Location = new Point(409, 485);
            this.okButton.Name = ResourceStrings.axm(24443);
            this.okButton.Size = new Size(80, 25);
            this.okButton.TabIndex = 7;
            this.okButton.Text = ResourceStrings.axm(24200);
            this.okButton.Click += new EventHandler(this.OkButton_Click);
            // 
            // openMacrosFolderButton
            // 
            this.openMacrosFolderButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.openMacrosFolderButton, null);
            this.structuresExtender.SetAttributeTypeName(this.openMacrosFolderButton, null);
            this.structuresExtender.SetBindPropertyName(this.openMacrosFolderButton, null);
            this.openMacrosFolderButton.FlatStyle = FlatStyle.System;
            this.openMacrosFolderButton.ImageAlign = ContentAlignment.BottomCenter;
            this.openMacrosFolderButton.Location = new Point(409, 454);
            this.openMacrosFolderButton.Name = ResourceStrings.axm(24220);
            this.openMacrosFolderButton.Size = new Size(176, 26);
            this.openMacrosFolderButton.TabIndex = 9;
            this.openMacrosFolderButton.Text = ResourceStrings.axm(24237);
            this.openMacrosFolderButton.Click += new EventHandler(this.OpenMacrosFolderButton_Click);
            // 
            // saveLoad
            // 
            this.structuresExtender.SetAttributeName(this.saveLoad, null);
            this.structuresExtender.SetAttributeTypeName(this.saveLoad, null);
            this.saveLoad.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.saveLoad, null);
            this.saveLoad.Dock = DockStyle.Top;
            this.saveLoad.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad.HelpKeyword = "";
            this.saveLoad.HelpUrl = "";
            this.saveLoad.Location = new Point(0, 0);
            this.saveLoad.Name = ResourceStrings.axm(24263);
            this.saveLoad.SaveAsText = "";
            this.saveLoad.Size = new Size(631, 47);
            this.saveLoad.TabIndex = 21;
            this.saveLoad.UserDefinedHelpFilePath = null;
            this.saveLoad.AttributesLoaded += new EventHandler(this.MultiReportView_AttributesLoaded);
            this.saveLoad.AttributesSaved += new EventHandler(this.MultiReportView_AttributesSaved);
            // 
            // tabControl
            // 
            this.structuresExtender.SetAttributeName(this.tabControl, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl, null);
            this.tabControl.Controls.Add(this.reportTabPage);
            this.tabControl.Controls.Add(this.aboutTabPage);
            this.tabControl.Location = new Point(1, 42);
            this.tabControl.Name = ResourceStrings.axm(24264);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(631, 545);
            this.tabControl.TabIndex = 10;
            // 
            // reportTabPage
            // 
            this.structuresExtender.SetAttributeName(this.reportTabPage, null);
            this.structuresExtender.SetAttributeTypeName(this.reportTabPage, null);
            this.reportTabPage.BackColor = Color.White;
            this.structuresExtender.SetBindPropertyName(this.reportTabPage, null);
            this.reportTabPage.Controls.Add(this.fileNameBox6);
            this.reportTabPage.Controls.Add(this.fileNameBox7);
            this.reportTabPage.Controls.Add(this.reportSubdivision);
            this.reportTabPage.Controls.Add(this.fileNameBox8);
            this.reportTabPage.Controls.Add(this.fileNameBox9);
            this.reportTabPage.Controls.Add(this.fileNameBox5);
            this.reportTabPage.Controls.Add(this.fileNameBox0);
            this.reportTabPage.Controls.Add(this.fileNameBox1);
            this.reportTabPage.Controls.Add(this.fileNameBox2);
            this.reportTabPage.Controls.Add(this.fileNameBox3);
            this.reportTabPage.Controls.Add(this.fileNameBox4);
            this.reportTabPage.Controls.Add(this.reportsGroupBox);
            this.reportTabPage.Controls.Add(this.okButton);
            this.reportTabPage.Controls.Add(this.openMacrosFolderButton);
            this.reportTabPage.Controls.Add(this.cancelButton);
            this.reportTabPage.Controls.Add(this.objectsGroupBox);
            this.reportTabPage.Controls.Add(this.titlesGroupBox);
            this.reportTabPage.Controls.Add(this.displayGroupBox);
            this.reportTabPage.Controls.Add(this.hiddenAttribute);
            this.reportTabPage.Controls.Add(this.namingGroupBox);
            this.reportTabPage.Location = new Point(4, 22);
            this.reportTabPage.Name = ResourceStrings.axm(24275);
            this.reportTabPage.Padding = new Padding(3);
            this.reportTabPage.Size = new Size(623, 519);
            this.reportTabPage.TabIndex = 0;
            this.reportTabPage.Text = ResourceStrings.axm(24295);
            // 
            // fileNameBox6
            // 
            this.fileNameBox6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.fileNameBox6, ResourceStrings.axm(24308));
            this.structuresExtender.SetAttributeTypeName(this.fileNameBox6, ResourceStrings.axm(17084));
            this.structuresExtender.SetBindPropertyName(this.fileNameBox6, ResourceStrings.axm(17083));
            this.fileNameBox6.Location = new Point(393, 443);
            this.fileNameBox6.Name = ResourceStrings.axm(24318);
            this.fileNameBox6.Size = new Size(10, 20);
            this.fileNameBox6.TabIndex = 19;
            this.fileNameBox6.TabStop = false;
            this.fileNameBox6.Visible = false;
            // 
            // fileNameBox7
            // 
            this.fileNameBox7.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.fileNameBox7, ResourceStrings.axm(24077));
            this.structuresExtender.SetAttributeTypeName(this.fileNameBox7, ResourceStrings.axm(17084));
            this.structuresExtender.SetBindPropertyName(this.fileNameBox7, ResourceStrings.axm(17083));
            this.fileNameBox7.Location = new Point(385, 443);
            this.fileNameBox7.Name = ResourceStrings.axm(24087);
            this.fileNameBox7.Size = new Size(10, 20);
            this.fileNameBox7.TabIndex = 18;
            this.fileNameBox7.TabStop = false;
            this.fileNameBox7.Visible = false;
            // 
            // fileNameBox8
            // 
            this.fileNameBox8.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.fileNameBox8, ResourceStrings.axm(24102));
            this.structuresExtender.SetAttributeTypeName(this.fileNameBox8, ResourceStrings.axm(17084));
            this.structuresExtender.SetBindPropertyName(this.fileNameBox8, ResourceStrings.axm(17083));
            this.fileNameBox8.Location = new Point(375, 443);
            this.fileNameBox8.Name = ResourceStrings.axm(24104);
            this.fileNameBox8.Size = new Size(10, 20);
            this.fileNameBox8.TabIndex = 17;
            this.fileNameBox8.TabStop = false;
            this.fileNameBox8.Visible = false;
            // 
            // fileNameBox9
            // 
            this.fileNameBox9.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.fileNameBox9, ResourceStrings.axm(24127));
            this.structuresExtender.SetAttributeTypeName(this.fileNameBox9, ResourceStrings.axm(17084));
            this.structuresExtender.SetBindPropertyName(this.fileNameBox9, ResourceStrings.axm(17083));
            this.fileNameBox9.Location = new Point(401, 469);
            this.fileNameBox9.Name = ResourceStrings.axm(24129);
            this.fileNameBox9.Size = new Size(10, 20);
            this.fileNameBox9.TabIndex = 16;
            this.fileNameBox9.TabStop = false;
            this.fileNameBox9.Visible = false;
            // 
            // fileNameBox5
            // 
            this.fileNameBox5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.fileNameBox5, ResourceStrings.axm(24144));
            this.structuresExtender.SetAttributeTypeName(this.fileNameBox5, ResourceStrings.axm(17084));
            this.structuresExtender.SetBindPropertyName(this.fileNameBox5, ResourceStrings.axm(17083));
            this.fileNameBox5.Location = new Point(375, 493);
            this.fileNameBox5.Name = ResourceStrings.axm(24154);
            this.fileNameBox5.Size = new Size(10, 20);
            this.fileNameBox5.TabIndex = 15;
            this.fileNameBox5.TabStop = false;
            this.fileNameBox5.Visible = false;
            // 
            // fileNameBox0
            // 
            this.fileNameBox0.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.fileNameBox0, ResourceStrings.axm(24169));
            this.structuresExtender.SetAttributeTypeName(this.fileNameBox0, ResourceStrings.axm(17084));
            this.structuresExtender.SetBindPropertyName(this.fileNameBox0, ResourceStrings.axm(17083));
            this.fileNameBox0.Location = new Point(393, 469);
            this.fileNameBox0.Name = ResourceStrings.axm(24179);
            this.fileNameBox0.Size = new Size(10, 20);
            this.fileNameBox0.TabIndex = 14;
            this.fileNameBox0.TabStop = false;
            this.fileNameBox0.Visible = false;
            // 
            // fileNameBox1
            // 
            this.fileNameBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.fileNameBox1, ResourceStrings.axm(22914));
            this.structuresExtender.SetAttributeTypeName(this.fileNameBox1, ResourceStrings.axm(17084));
            this.structuresExtender.SetBindPropertyName(this.fileNameBox1, ResourceStrings.axm(17083));
            this.fileNameBox1.Location = new Point(385, 469);
            this.fileNameBox1.Name = ResourceStrings.axm(22932);
            this.fileNameBox1.Size = new Size(10, 20);
            this.fileNameBox1.TabIndex = 13;
            this.fileNameBox1.TabStop = false;
            this.fileNameBox1.Visible = false;
            // 
            // fileNameBox2
            // 
            this.fileNameBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.fileNameBox2, ResourceStrings.axm(22939));
            this.structuresExtender.SetAttributeTypeName(this.fileNameBox2, ResourceStrings.axm(17084));
            this.structuresExtender.SetBindPropertyName(this.fileNameBox2, ResourceStrings.axm(17083));
            this.fileNameBox2.Location = new Point(375, 469);
            this.fileNameBox2.Name = ResourceStrings.axm(22957);
            this.fileNameBox2.Size = new Size(10, 20);
            this.fileNameBox2.TabIndex = 12;
            this.fileNameBox2.TabStop = false;
            this.fileNameBox2.Visible = false;
            // 
            // fileNameBox3
            // 
            this.fileNameBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.fileNameBox3, ResourceStrings.axm(22972));
            this.structuresExtender.SetAttributeTypeName(this.fileNameBox3, ResourceStrings.axm(17084));
            this.structuresExtender.SetBindPropertyName(this.fileNameBox3, ResourceStrings.axm(17083));
            this.fileNameBox3.Location = new Point(393, 493);
            this.fileNameBox3.Name = ResourceStrings.axm(22982);
            this.fileNameBox3.Size = new Size(10, 20);
            this.fileNameBox3.TabIndex = 11;
            this.fileNameBox3.TabStop = false;
            this.fileNameBox3.Visible = false;
            // 
            // fileNameBox4
            // 
            this.fileNameBox4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.fileNameBox4, ResourceStrings.axm(22997));
            this.structuresExtender.SetAttributeTypeName(this.fileNameBox4, ResourceStrings.axm(17084));
            this.structuresExtender.SetBindPropertyName(this.fileNameBox4, ResourceStrings.axm(17083));
            this.fileNameBox4.Location = new Point(401, 493);
            this.fileNameBox4.Name = ResourceStrings.axm(23007);
            this.fileNameBox4.Size = new Size(10, 20);
            this.fileNameBox4.TabIndex = 10;
            this.fileNameBox4.TabStop = false;
            this.fileNameBox4.Visible = false;
            // 
            // aboutTabPage
            // 
            this.structuresExtender.SetAttributeName(this.aboutTabPage, null);
            this.structuresExtender.SetAttributeTypeName(this.aboutTabPage, null);
            this.structuresExtender.SetBindPropertyName(this.aboutTabPage, null);
            this.aboutTabPage.Controls.Add(this.reportVersion);
            this.aboutTabPage.Controls.Add(this.versionLabel);
            this.aboutTabPage.Controls.Add(this.nameLabel);
            this.aboutTabPage.Controls.Add(this.logoPictureBox);
            this.aboutTabPage.Location = new Point(4, 22);
            this.aboutTabPage.Name = ResourceStrings.axm(23022);
            this.aboutTabPage.Size = new Size(623, 519);
            this.aboutTabPage.TabIndex = 5;
            this.aboutTabPage.Text = ResourceStrings.axm(23027);
            this.aboutTabPage.UseVisualStyleBackColor = true;
            // 
            // ReportGenerator
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleBaseSize = new Size(5, 13);
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new Size(631, 586);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.saveLoad);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject(ResourceStrings.axm(22790));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(647, 625);
            this.MinimumSize = new Size(647, 625);
            this.Name = ResourceStrings.axm(22793);
            this.Text = ResourceStrings.axm(22809);
            ((ISupportInitialize)this.logoPictureBox).EndInit();
            this.reportsGroupBox.ResumeLayout(false);
            this.titlesGroupBox.ResumeLayout(false);
            this.titlesGroupBox.PerformLayout();
            this.namingGroupBox.ResumeLayout(false);
            this.namingGroupBox.PerformLayout();
            this.displayGroupBox.ResumeLayout(false);
            this.objectsGroupBox.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.reportTabPage.ResumeLayout(false);
            this.reportTabPage.PerformLayout();
            this.aboutTabPage.ResumeLayout(false);
            this.aboutTabPage.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Predicate for the indexed Where in OkButton_Click; it ignores the item and reads the
        /// checked state at the given index.
        /// </summary>
        private bool ReportView_GetItemChecked(string item, int index)
        {
            return this.reportView.GetItemChecked(index);
        }

        /// <summary>
        /// The radio buttons and the attribute-bound reportObjectsOption box mirror each other, so
        /// the choice is saved and loaded with the settings. This handler runs on both checking and
        /// unchecking, but only the button being checked sets the box, or box and buttons would
        /// set each other back without end.
        /// </summary>
        private void ReportObjectsAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.reportObjectsAll.Checked) SetAttributeValue(this.reportObjectsOption, 0);
        }

        private void ReportObjectsSelected_CheckedChanged(object sender, EventArgs e)
        {
            if (this.reportObjectsSelected.Checked) SetAttributeValue(this.reportObjectsOption, 1);
        }

        /// <summary>
        /// Turns a loaded index back into radio buttons: any index above 0 selects Selected, while
        /// 0, or -1 with no selection, selects All.
        /// </summary>
        private void ReportObjectsOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.reportObjectsOption.SelectedIndex > 0)
            {
                this.reportObjectsSelected.Checked = true;
            }
            else this.reportObjectsAll.Checked = true;
        }

        /// <summary>
        /// Index 0, 1 and 2 of optionDisplayMode correspond to default viewer, custom viewer and
        /// never. Loaded values are mapped back by the switch below.
        /// </summary>
        private void OptionDisplayDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optionDisplayDefault.Checked) SetAttributeValue(this.optionDisplayMode, 0);
        }

        private void OptionDisplayCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optionDisplayCustom.Checked) SetAttributeValue(this.optionDisplayMode, 1);
        }

        private void OptionDisplayNever_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optionDisplayNever.Checked) SetAttributeValue(this.optionDisplayMode, 2);
        }

        /// <summary>
        /// Turns a loaded index back into radio buttons. Values outside 0 to 2, including -1 with
        /// no selection, fall back to the default viewer.
        /// </summary>
        private void OptionDisplayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.optionDisplayMode.SelectedIndex)
            {
                case 0:
                    this.optionDisplayDefault.Checked = true;
                    break;
                case 1:
                    this.optionDisplayCustom.Checked = true;
                    break;
                case 2:
                    this.optionDisplayNever.Checked = true;
                    break;
                default:
                    this.optionDisplayDefault.Checked = true;
                    break;
            }
        }
    }
}
