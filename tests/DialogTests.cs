using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuaroFen;
using Xunit;

public class DialogTests
{
    [Fact]
    public void TheHostOpensTheDialogAndTheLicenceCheckClosesIt()
    {
        using (new ModelFolder())
        {
            // Starts at 1, so the check for 0 below only passes if Main ran to its end and
            // returned 0.
            int code = 1;
            var run = Run.Watch(() => code = TeklaStandIn.Host.Main(new[] { typeof(ReportGenerator).Assembly.Location }));

            Assert.Equal(0, code);
            Assert.Equal(new[] { "host: plug-in QuaroFen, dialog QuaroFen.ReportGenerator", "host: licence refused for Multi Report Generator 1.2.2", "host: dialog closed" }, run.Host);
            // The constructor's own licence check refuses and closes the form without a message
            // box, leaving it disposed.
            Assert.True(Run.Watch(() => Assert.True(new ReportGenerator().IsDisposed)).Messages.Count == 0);
        }
    }

    [Fact]
    public void SetUpFindsTemplateFoldersTranslatesAndRestoresTheDefaultChecks()
    {
        using (var model = new ModelFolder())
        {
            string excelTemplates = Path.Combine(model.Path, "Excel_templates");
            Directory.CreateDirectory(Path.Combine(model.Path, "TeklaReportsONE", "Report_templates"));
            // The locator reads this variable and replaces its Excel_templates part with
            // TeklaReportsONE\Report_templates, the folder created above.
            Environment.SetEnvironmentVariable("Project_logo.gif", excelTemplates);
            model.Write("attributes/Default." + ResourceStrings.axm(16548));
            // The .reports file next to an attributes file lists one checked report name per line.
            model.Write("attributes/Default." + ResourceStrings.axm(16548) + ".reports", "Beta");
            // The settings cache is process-wide; without clearing it, a value cached by an
            // earlier test would hide the variable set above.
            Run.ForgetSettings();

            ReportGenerator dialog = null;
            Assert.Empty(Run.Watch(() => dialog = Run.Dialog()).Messages);
            CheckedListBox reports = Run.Get<CheckedListBox>(dialog, "reportView");
            reports.Items.AddRange(new object[] { "Alpha", "Beta" });
            // Default checks can only land on items already in the list, so the items are added
            // before this call.
            Run.Call(dialog, "FillForm", true);

            Assert.Equal(new[] { "Beta" }, reports.CheckedItems.Cast<string>());
            Assert.Equal("CROSSREF=GuiReportNamesDescription", Run.Get<ToolTip>(dialog, "toolTip").GetToolTip(reports));
            // The fixed install folder is listed whatever the model holds.
            Assert.Contains(@"C:\TeklaStructures\ReportTemplates\Report_templates", ReportPathLocator.ReportFolders);
            Assert.Contains(excelTemplates.Replace("Excel_templates", "TeklaReportsONE\\Report_templates"), ReportPathLocator.ReportFolders);
            // Index 0 is the default object choice.
            Assert.Equal(0, Run.Get<ComboBox>(dialog, "reportObjectsOption").SelectedIndex);
        }
    }

    [Fact]
    public void SelectAllClearAllAndCancel()
    {
        using (new ModelFolder())
        {
            ReportGenerator dialog = Run.Dialog();
            CheckedListBox reports = Run.Get<CheckedListBox>(dialog, "reportView");
            reports.Items.AddRange(new object[] { "Alpha", "Beta", "Gamma" });
            reports.SetItemChecked(1, true);

            // Watch also proves that neither button shows a message box.
            Assert.Empty(Run.Watch(() => Run.Call(dialog, "SelectAll_Click", null, EventArgs.Empty)).Messages);
            Assert.Equal(3, reports.CheckedItems.Count);
            Assert.Empty(Run.Watch(() => Run.Call(dialog, "ClearAll_Click", null, EventArgs.Empty)).Messages);
            Assert.Empty(reports.CheckedItems);
            Run.Call(dialog, "CancelButton_Click", null, EventArgs.Empty);
            Assert.True(dialog.IsDisposed);
        }
    }

    [Fact]
    public void SaveAndLoadKeepTheCheckedReportsOfTheChosenSettings()
    {
        using (var model = new ModelFolder())
        {
            string attributes = model.Write("attributes/Mine." + ResourceStrings.axm(16548));
            ReportGenerator dialog = Run.Dialog();
            CheckedListBox reports = Run.Get<CheckedListBox>(dialog, "reportView");
            reports.Items.AddRange(new object[] { "Alpha", "Beta", "Gamma" });
            reports.SetItemChecked(0, true);
            reports.SetItemChecked(2, true);
            Control saveLoad = Run.Get<Control>(dialog, "saveLoad");
            // In the save/load control, the first combo box holds the settings name, and the
            // buttons are found by their caption.
            ComboBox settings = ModelObjectResolver.FindControls<ComboBox>(saveLoad).First();
            settings.Items.Add("Mine");
            settings.SelectedIndex = 0;
            Func<string, Button> button = text => ModelObjectResolver.FindControls<Button>(saveLoad).First(b => b.Text == text);

            // OnClick is not public, so it is called by reflection, which has the same effect as a
            // user click.
            Run.Call(button("Save"), "OnClick", EventArgs.Empty);
            // Save writes the checked names, one per line, to the attributes file plus ".reports".
            Assert.Equal(new[] { "Alpha", "Gamma" }, File.ReadAllLines(attributes + ".reports"));
            // These changes come after the save, so Load must undo them.
            reports.SetItemChecked(0, false);
            reports.SetItemChecked(1, true);
            Run.Call(button("Load"), "OnClick", EventArgs.Empty);
            Assert.Equal(new[] { "Alpha", "Gamma" }, reports.CheckedItems.Cast<string>());
        }
    }

    [Fact]
    public void RadioButtonsAndTheirAttributeBoxesFollowEachOther()
    {
        using (new ModelFolder())
        {
            ReportGenerator dialog = Run.Dialog();
            ComboBox objects = Run.Get<ComboBox>(dialog, "reportObjectsOption");
            ComboBox display = Run.Get<ComboBox>(dialog, "optionDisplayMode");
            Func<string, RadioButton> radio = name => Run.Get<RadioButton>(dialog, name);

            radio("reportObjectsSelected").Checked = true;
            // The radio buttons map to box indexes: All is 0 and Selected is 1.
            Assert.Equal(1, dialog.GetAttributeValue<int>(objects));
            radio("reportObjectsAll").Checked = true;
            Assert.Equal(0, dialog.GetAttributeValue<int>(objects));
            // As loading saved settings does; box and buttons must not set each other back without end.
            objects.SelectedIndex = 1;
            Assert.True(radio("reportObjectsSelected").Checked);
            Assert.False(radio("reportObjectsAll").Checked);

            radio("optionDisplayNever").Checked = true;
            // Never is 2 and Custom is 1.
            Assert.Equal(2, dialog.GetAttributeValue<int>(display));
            radio("optionDisplayCustom").Checked = true;
            Assert.Equal(1, dialog.GetAttributeValue<int>(display));
            display.SelectedIndex = 2;
            Assert.True(radio("optionDisplayNever").Checked);
            // No selection (-1) falls back to the Default button.
            display.SelectedIndex = -1;
            Assert.True(radio("optionDisplayDefault").Checked);
        }
    }

    [Fact]
    public void TheFileNameWindowBuildsANameFromDroppedPanelsAndKeepsItsLayout()
    {
        using (new ModelFolder())
        {
            ReportGenerator dialog = Run.Dialog();
            var window = new ReportFileNameGeneratorWindow(dialog);
            window.Show();
            FlowLayoutPanel output = Run.Get<FlowLayoutPanel>(window, "flpOutput");
            // Each panel is dropped on the right half of the last panel in the output, or at its top while it is empty.
            Action<Control, string> drop = (target, panel) =>
            {
                Control last = target.Controls.Cast<Control>().LastOrDefault();
                // (2,2) lands inside an empty panel; Right - 2 lands on the right half of the last
                // panel, so the new panel goes after it.
                System.Drawing.Point at = target.PointToScreen(last == null ? new System.Drawing.Point(2, 2) : new System.Drawing.Point(last.Right - 2, last.Top + 2));
                Run.Call(window, "flp_DragDrop", target, new DragEventArgs(new DataObject(Run.Get<Panel>(window, panel)), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move));
            };

            drop(output, "pnlProjectName");
            drop(output, "pnlInputDash");
            drop(output, "pnlDrawingName");
            Panel drawing = output.Controls.Cast<Panel>().Last();
            ModelObjectResolver.FindControls<TextBox>(drawing).Single().Text = "ABCDEFG";
            // Index 5 limits the text to 5 characters. Text typed before the limit is kept in the
            // box but cut in the name: ABCDEFG becomes ABCDE.
            ModelObjectResolver.FindControls<ComboBox>(drawing).Single().SelectedIndex = 5;
            Assert.Equal(5, ModelObjectResolver.FindControls<TextBox>(drawing).Single().MaxLength);
            // Project name, then the dash, then drawing name with "_" and its cut text.
            Assert.Equal("ProjectName-DrawingName_ABCDE", window.FileNameFormat);

            string layout = window.LayoutState;
            // Entries are separated by ';', each as "button name,text,length index", with null
            // where the panel holds no such value.
            Assert.Equal("btnProject_Name,null,0;btnDash,null,null;btnDrawing_Name,ABCDEFG,5", layout);
            // Setting LayoutState and reading it back must give the same string.
            var restored = new ReportFileNameGeneratorWindow(dialog) { LayoutState = layout };
            Assert.Equal(layout, restored.LayoutState);
            Panel restoredDrawing = Run.Get<FlowLayoutPanel>(restored, "flpOutput").Controls.Cast<Panel>().Last();
            Assert.Equal(5, ModelObjectResolver.FindControls<TextBox>(restoredDrawing).Single().MaxLength);
            ModelObjectResolver.FindControls<ComboBox>(restoredDrawing).Single().SelectedIndex = 11;
            // Index 11 allows 15 characters.
            Assert.Equal(15, ModelObjectResolver.FindControls<TextBox>(restoredDrawing).Single().MaxLength);
            // The text holds the layout's own separators ',' and ';', and it must still survive a
            // round trip.
            ModelObjectResolver.FindControls<TextBox>(restoredDrawing).Single().Text = "a,b;c%";
            var again = new ReportFileNameGeneratorWindow(dialog) { LayoutState = restored.LayoutState };
            Assert.Equal("a,b;c%", ModelObjectResolver.FindControls<TextBox>(Run.Get<FlowLayoutPanel>(again, "flpOutput")).Single().Text);

            // Dropping an output panel back on the delimiter list takes it out of the output and
            // out of the layout.
            Run.Call(window, "flp_DragDrop", Run.Get<FlowLayoutPanel>(window, "flpDelimiters"),
                new DragEventArgs(new DataObject(output.Controls[0]), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
            Assert.Equal("btnDash,null,null;btnDrawing_Name,ABCDEFG,5", window.LayoutState);
            window.Close();
        }
    }

    [Fact]
    public void TemplateListsNameEachTemplateOnceInCaseAwareOrder()
    {
        using (var model = new ModelFolder())
        {
            string first = Path.GetDirectoryName(model.Write("one/beta.xsr"));
            model.Write("one/Alpha.xsr");
            model.Write("one/alpha.xsr");
            model.Write("one/notes.xsrx");
            model.Write("one/notes.txt");
            string second = Path.GetDirectoryName(model.Write("two/beta.xsr"));
            model.Write("two/Gamma.xsr");

            // Names come without extension. Only exact ".xsr" files count, and a missing folder is
            // skipped. "beta" in both folders appears once, while Alpha and alpha stay apart,
            // capitals first.
            Assert.Equal(new[] { "Alpha", "Gamma", "alpha", "beta" }, ReportPathLocator.GetFileNamesInFolders(new List<string> { first, second, "missing" }, ".xsr"));
            // With true, full paths come back; the second folder's beta.xsr is among them.
            Assert.Contains(Path.Combine(second, "beta.xsr"), ReportPathLocator.GetFileNamesInFolders(new List<string> { first, second }, ".xsr", true));
            // The file is found in whichever listed folder holds it.
            Assert.Equal(Path.Combine(second, "Gamma.xsr"), ReportPathLocator.FindFileInFolders(new List<string> { first, second }, "Gamma.xsr").FullName);
            var comparer = new Comparers.CaseAwareComparer();
            Assert.Equal(0, comparer.CompareTo(comparer.ToString()));

            Directory.CreateDirectory(Path.Combine(model.Path, "Excel_templates"));
            // Only one project path is returned.
            Assert.Equal(model.Path + @"\Excel_templates", ReportPathLocator.CollectProjectPaths().Single());
            Directory.CreateDirectory(Path.Combine(model.Path, "Report_templates"));
            // Once Report_templates exists it replaces Excel_templates as that path.
            Assert.Equal(model.Path + @"\Report_templates", ReportPathLocator.CollectProjectPaths().Single());
        }
    }

    [Fact]
    public void ThePluginAsksForNoInputAndItsRunSucceeds()
    {
        var plugin = new QuaroFenPlugin(new QuaroFenPlugin.MockupData());
        // The plug-in needs no picked input, and Run accepts the empty list.
        Assert.Empty(plugin.DefineInput());
        Assert.True(plugin.Run(plugin.DefineInput()));
    }
}
