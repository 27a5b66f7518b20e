using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuaroFen;
using TeklaStandIn;
using Xunit;

public class ReportRunTests
{
    /// <summary>
    /// Two phases. Assembly 100 holds part 11, weld 12 and nested assembly 300. Assembly 200 holds
    /// part 21 and bolt array 22. Bolt group 40 sits in phase 2 with no assembly. Parts 11 and 21
    /// start selected.
    /// </summary>
    private static readonly string[] TwoPhasesTwoAssemblies =
    {
        "project name=Tower number=P-12 string:CODE=TW int:CODE2=7",
        "phase number=1 name=Phase_1",
        "phase number=2 name=Phase_2",
        "object type=Assembly id=100 mainpart=11 phase=1 ASSEMBLY_POS=A/1 NAME=A",
        "object type=Part id=11 assembly=100 phase=1 selected=1 MAIN_PART_NUMBER=5",
        "object type=Weld id=12 assembly=100 phase=1",
        "object type=Assembly id=300 assembly=100 mainpart=31 phase=1",
        "object type=Part id=31 assembly=300 phase=1",
        "object type=Assembly id=200 mainpart=21 phase=2 ASSEMBLY_POS=B/2 NAME=B",
        "object type=Part id=21 assembly=200 phase=2 selected=1",
        "object type=BoltArray id=22 assembly=200 phase=2",
        "object type=BoltGroup id=40 phase=2",
    };

    private static ReportSettings Settings(ReportSettings.ReportSubdivideMode mode, params string[] reports)
    {
        return new ReportSettings
        {
            SelectedReports = reports.ToList(),
            ReportSubdivision = mode,
            ReportObjects = ReportSettings.ReportObjectSelection.All,
            Display = ReportSettings.DisplayMode.TSDialog,
            PrefixText = "",
            PosfixText = "",
        };
    }

    /// <summary>Hands the settings to the macro's entry point as the dialog does: through the settings file.</summary>
    private static (List<string> Messages, List<string> Host) CreateReports(ReportSettings settings)
    {
        // The run deletes this file afterwards, as the first test checks.
        File.WriteAllText(ReportConstants.SettingsFilePath, ModelObjectResolver.Serialize(settings));
        return Run.Watch(() => MultiReportGenerator.CreateReports(new HostScript()));
    }

    private static List<string> OutputNames(List<string> host)
    {
        // 38 is the length of the prefix tested just before, so what remains is the name with the
        // closing bracket cut.
        return host.Where(l => l.StartsWith("akit: ValueChange(axm19690, axm22868, ")).Select(l => l.Substring(38).TrimEnd(')')).ToList();
    }

    [Fact]
    public void OkWritesTheSettingsAndItsMacroMakesOneReportPerPhase()
    {
        using (var model = new ModelFolder(TwoPhasesTwoAssemblies))
        {
            ReportGenerator dialog = Run.Dialog();
            CheckedListBox reports = Run.Get<CheckedListBox>(dialog, "reportView");
            reports.Items.AddRange(new object[] { "Assemblies.xsr", "Parts.xsr", "Unused.xsr" });
            reports.SetItemChecked(0, true);
            reports.SetItemChecked(1, true);
            // The combo box's items follow the enum's order, so the cast gives the index.
            Run.Get<ComboBox>(dialog, "reportSubdivision").SelectedIndex = (int)ReportSettings.ReportSubdivideMode.ByPhase;
            Run.Get<TextBox>(dialog, "reportTitle1").Text = "North";
            Run.Get<CheckBox>(dialog, "reportNamingPrefix").Checked = true;
            Run.Get<TextBox>(dialog, "reportNamingPrefixText").Text = "T_";

            var run = Run.Watch(() => Run.Call(dialog, "OkButton_Click", null, EventArgs.Empty));

            Assert.Empty(run.Messages);
            Assert.Equal("host: RunMacro Tekla.Technology.Akit.UserScript.Script", run.Host[0]);
            Assert.Contains("akit: ValueChange(xs_report_dialog, title1, North)", run.Host);
            // Each checked report runs once per phase; the unchecked one never runs.
            Assert.Equal(new[] { "Assemblies.xsr", "Parts.xsr", "Assemblies.xsr", "Parts.xsr" },
                run.Host.Where(l => l.StartsWith("akit: ListSelect")).Select(l => l.Split(' ').Last().TrimEnd(')')));
            // Each name is the phase folder, then the prefix, then the report name.
            Assert.Equal(new[] { "axm19744Phase_1axm19744T_Assemblies.xsr", "axm19744Phase_1axm19744T_Parts.xsr", "axm19744Phase_2axm19744T_Assemblies.xsr", "axm19744Phase_2axm19744T_Parts.xsr" },
                OutputNames(run.Host));
            // One selection per report and phase. Phase 2 includes the loose bolt group 40, and
            // the last selection puts back the parts selected before the run.
            Assert.Equal(new[] { "host: Select 100,11,300,31,12", "host: Select 100,11,300,31,12", "host: Select 200,21,22,40", "host: Select 200,21,22,40", "host: Select 21,11" },
                run.Host.Where(l => l.StartsWith("host: Select")));
            Assert.True(Directory.Exists(Path.Combine(model.Path, "axm19744Phase_2")));
            Assert.False(File.Exists(ReportConstants.SettingsFilePath));
        }
    }

    [Fact]
    public void ByAssemblyGroupsObjectsUnderTheirTopAssemblyAndDropsLooseOnes()
    {
        using (new ModelFolder(TwoPhasesTwoAssemblies))
        {
            var run = CreateReports(Settings(ReportSettings.ReportSubdivideMode.ByAssembly, "List.xsr"));

            // Nested assembly 300 is folded into 100, and bolt group 40, with no assembly, is left
            // out.
            Assert.Equal(new[] { "host: Select 100,11,300,31,12", "host: Select 200,21,22", "host: Select 21,11" },
                run.Host.Where(l => l.StartsWith("host: Select")));
            Assert.Equal(new[] { "axm19744List.xsr", "axm19744List.xsr" }, OutputNames(run.Host));
            // The dialog's button is the second-to-last host step.
            Assert.Equal("akit: PushButton(Button, xs_report_dialog)", run.Host[run.Host.Count - 2]);
        }
    }

    [Fact]
    public void SelectedObjectsLimitTheRunAndEmptyRunsSayWhy()
    {
        // Only part 41 is selected, and its phase 3 is not among the project's phases.
        using (new ModelFolder(TwoPhasesTwoAssemblies.Select(l => l.Replace(" selected=1", "")).Concat(new[] { "object type=Part id=41 phase=3 selected=1" }).ToArray()))
        {
            ReportSettings byPhase = Settings(ReportSettings.ReportSubdivideMode.ByPhase, "List.xsr");
            byPhase.ReportObjects = ReportSettings.ReportObjectSelection.Selected;
            var phaseRun = CreateReports(byPhase);
            // By phase, the selected part falls in no listed phase, so nothing is made and a
            // message says so.
            Assert.Equal(new[] { "NoReportGeneratedAppNotOpenedErrorString" }, phaseRun.Messages);
            Assert.Empty(OutputNames(phaseRun.Host));

            ReportSettings oneFile = Settings(ReportSettings.ReportSubdivideMode.OneFile, "List.xsr");
            oneFile.ReportObjects = ReportSettings.ReportObjectSelection.Selected;
            var oneRun = CreateReports(oneFile);
            Assert.Empty(oneRun.Messages);
            Assert.Contains("akit: ValueChange(axm19690, axm22868, List.xsr)", oneRun.Host);
            // One file over the selected objects only, ending by selecting part 41 again.
            Assert.Equal("host: Select 41", oneRun.Host.Last());

            // With no report chosen, a message is shown instead of a run.
            Assert.Equal(new[] { "NoReportsErrorString" }, CreateReports(Settings(ReportSettings.ReportSubdivideMode.OneFile)).Messages);
        }
    }

    [Fact]
    public void NamesTakeDateThenNumberThenPrefixAndPostfix()
    {
        using (var model = new ModelFolder(TwoPhasesTwoAssemblies))
        {
            ReportSettings settings = Settings(ReportSettings.ReportSubdivideMode.OneFile);
            settings.Prefix = true;
            settings.PrefixText = "P_";
            settings.Posfix = true;
            settings.PosfixText = "_S";
            settings.AppdendDate = true;
            // CreateReport reads these static fields, not the settings file, so they are set
            // directly.
            MultiReportGenerator.Settings = settings;
            MultiReportGenerator.ScriptInterface = new HostScript();
            var objects = new ArrayList(Run.AllObjects());
            Func<string> create = () =>
            {
                string name = null;
                Assert.Empty(Run.Watch(() => name = ReportExporter.CreateReport("List.xsr", objects, null, 0)).Messages);
                return name;
            };
            string date = DateTime.Today.Date.ToShortDateString().Replace(ResourceStrings.axm(18785), string.Empty);

            // Prefix, name, date, postfix, then the extension.
            Assert.Equal("P_List_" + date + "_S.xsr", create());

            settings.AppdendDate = false;
            settings.Prefix = settings.Posfix = false;
            string existing = model.Write("axm19744List.xsr");
            // The bare name is taken, so a numbered name is used instead.
            Assert.Equal("List_" + 1.ToString(ResourceStrings.axm(19772)) + ".xsr", create());
            settings.Overwrite = true;
            // With Overwrite the existing file is deleted and its name reused.
            Assert.Equal("List.xsr", create());
            Assert.False(File.Exists(existing));
            // Only the name really written is checked: a report under the bare name stays.
            model.Write("axm19744List.xsr");
            settings.Prefix = true;
            Assert.Equal("P_List.xsr", create());
            Assert.True(File.Exists(existing));
            settings.Prefix = false;

            // Advanced names are built from fields; here a literal REP_ and then the assembly
            // position.
            settings.AdvancedPath = "AB,REP_,Default;PartPositionZ,,Default";
            Assert.Equal("REP_A1.xsr", create());
        }
    }

    [Fact]
    public void VbsReportsGoToTheExcelTemplateWriterThroughEachPathSource()
    {
        using (var model = new ModelFolder(TwoPhasesTwoAssemblies))
        {
            Run.ForgetSettings();
            // The Excel template is found through this folder.
            Environment.SetEnvironmentVariable("XS_USER", Path.GetDirectoryName(model.Write("templates/Sheet.xls")));
            ReportSettings settings = Settings(ReportSettings.ReportSubdivideMode.OneFile, "Missing.vbs");
            settings.Display = ReportSettings.DisplayMode.AssociatedApp;
            // A .vbs report needs an .xls template of the same base name.
            Assert.Equal(new[] { "No Excel template Missing.xls was found in the template folders." }, CreateReports(settings).Messages);

            // The template is found in the fourth source; Excel itself cannot be created under Mono.
            settings.SelectedReports = new List<string> { "Sheet.vbs" };
            var run = CreateReports(settings);
            Assert.Equal(new[] { "Error: could not find the application name defined in \"Associated Acitive App name\" in the \"Multi-report-generator.exe.config\" file " }, run.Messages);
            Assert.Contains("akit: ValueChange(axm19690, axm22868, Sheet.vbs)", run.Host);
        }
    }

    [Fact]
    public void FileNameFieldsArePaddedCutAndCleaned()
    {
        using (new ModelFolder(TwoPhasesTwoAssemblies))
        {
            var assembly = Run.AllObjects().First();
            Func<string, string> name = fields => new OutputFileNamer(assembly, fields, 7, "Group").BuildFileName();

            // Entries are separated by ';', each as "field,argument,length"; AB puts its argument
            // in as literal text.
            Assert.Equal("A1_1", name("PartPositionZ,,Default;AB,_,Default;NAME_ALLOW_MACRO,,Default"));
            Assert.Equal("Tower_P-12_TW_7_5_Group", name("PROJECT_NAME,,Default;AB,_,Default;ProjectNumber,,Default;AB,_,Default;PROJ_CODE,CODE,Default;AB,_,Default;PROJ_CODE,CODE2,Default;AB,_,Default;PART_POS,,Default;AB,_,Default;BOS_GROUP,,Default"));
            // A length longer than the text leaves it unchanged.
            Assert.Equal("ABC", name("AB,ABC,[4]"));
            // An object with no position yields an empty name.
            Assert.Equal(string.Empty, new OutputFileNamer(new Tekla.Structures.Model.Weld(), "PartPositionZ,,Default", 1, "").BuildFileName());
            // An entry with fewer than three parts throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => name("AB,x"));
        }
    }

    [Fact]
    public void SettingsComeFromTheModelThenEnvironmentThenUserFilesAndAreCached()
    {
        using (var model = new ModelFolder("option QF_OPTION=model"))
        {
            SortedList<string, string> cache = Run.ForgetSettings();
            Environment.SetEnvironmentVariable("QF_OPTION", "environment");
            Environment.SetEnvironmentVariable("QF_ENV", "environment");
            Environment.SetEnvironmentVariable("QF_LOCAL", "environment");
            model.Write("XS_User_Variables.txt", "QF_LOCALE=other", "QF_LOCAL=local", "QF_BOTH=local");
            model.Write("Model/12_XS_User_Variables.txt", "QF_BOTH=model file", "QF_FILES=other", "QF_FILE=model file");
            // Building path and number are seeded so that Model/12_XS_User_Variables.txt is read
            // as the model's own file.
            cache["XS_BUILDING_PATH"] = model.Path;
            cache["XS_BUILDING_NUMBER"] = "12";

            // Precedence: model option, then model file, then the user file, then the environment.
            Assert.Equal("model", SettingsCache.ReadSetting("QF_OPTION"));
            Assert.Equal("environment", SettingsCache.ReadSetting("QF_ENV"));
            Assert.Equal("local", SettingsCache.ReadSetting("QF_LOCAL"));
            Assert.Equal("model file", SettingsCache.ReadSetting("QF_BOTH"));
            // Keys match whole names: QF_FILES and QF_LOCALE do not stand in for QF_FILE and
            // QF_LOCAL.
            Assert.Equal("model file", SettingsCache.ReadSetting("QF_FILE"));
            // An unknown key gives an empty string.
            Assert.Equal(string.Empty, SettingsCache.GetSetting("QF_NEVER_LOADED"));
            Environment.SetEnvironmentVariable("QF_ENV", "changed");
            // Once read, a value is served from the cache, and a later change to the environment
            // is not seen.
            Assert.Equal("environment", SettingsCache.ReadSetting("QF_ENV"));
        }
    }
}
