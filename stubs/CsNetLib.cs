// STAND-IN for the host's component library (namespace cs_net_lib): localization, attribute files,
// macros, the licence check, version, help and remembered window position. Security always refuses.
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.CSharp;

namespace cs_net_lib
{
    /// <summary>No translation files come with the stand-in: every text is its own translation.</summary>
    public class CSLocalization
    {
        public CSLocalization(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public string GetText(string key)
        {
            return key;
        }

        public void Localize(Control control)
        {
            control.Text = GetText(control.Text);
            foreach (Control child in control.Controls) Localize(child);
        }
    }

    public static class Misc
    {
        /// <summary>The attribute files of one extension in the model's attributes folder: their names, or their full paths.</summary>
        public static string[] GetAttributes(string extension, bool fullPaths)
        {
            string folder = Path.Combine(Directory.GetCurrentDirectory(), "attributes");
            if (!Directory.Exists(folder)) return new string[0];
            string suffix = "." + extension;
            return Directory.GetFiles(folder)
                .Where(f => f.EndsWith(suffix, StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => fullPaths ? f : Path.GetFileName(f).Substring(0, Path.GetFileName(f).Length - suffix.Length))
                .ToArray();
        }

        /// <summary>
        /// Runs a macro as the host does: decodes the base64 text, compiles the C# script against the
        /// assemblies loaded in the host (and any #pragma reference that names an existing file), then
        /// calls its static Run with the host's script interface.
        /// </summary>
        public static void RunMacro(string base64Macro, bool wait)
        {
            string source = Encoding.UTF8.GetString(Convert.FromBase64String(base64Macro));
            CompilerParameters parameters = new CompilerParameters { GenerateInMemory = true };
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && File.Exists(a.Location)).GroupBy(a => a.GetName().Name))
                parameters.ReferencedAssemblies.Add(assembly.First().Location);
            foreach (string line in source.Split('\n').Where(l => l.Trim().StartsWith("#pragma reference")))
            {
                string path = line.Substring(line.IndexOf('"') + 1).TrimEnd('\r', '"', ' ');
                if (File.Exists(path) && !parameters.ReferencedAssemblies.Contains(path)) parameters.ReferencedAssemblies.Add(path);
            }
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
            if (results.Errors.HasErrors)
                throw new InvalidOperationException("macro: " + string.Join("; ", results.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).Select(e => e.ErrorText)));
            MethodInfo run = results.CompiledAssembly.GetTypes().Select(t => t.GetMethod("Run", BindingFlags.Public | BindingFlags.Static)).First(m => m != null);
            Console.WriteLine("host: RunMacro " + run.DeclaringType.FullName);
            run.Invoke(null, new object[] { new TeklaStandIn.HostScript() });
        }
    }

    /// <summary>The licence check. The stand-in has no licence server and always refuses.</summary>
    public class Security
    {
        private Security()
        {
        }

        public static Security GetInstance()
        {
            return new Security();
        }

        public string SecretProgramNameString { get; set; }
        public string SecretVersionNumberString { get; set; }

        public bool ObtainPermission(bool showMessage)
        {
            Console.WriteLine("host: licence refused for " + SecretProgramNameString + " " + SecretVersionNumberString);
            return false;
        }
    }

    public static class Constants
    {
        public static string GetProtectedVersion()
        {
            return Assembly.GetCallingAssembly().GetName().Version.ToString();
        }
    }

    /// <summary>Hooks the help key of the dialog to its help keyword.</summary>
    public class UIHelp
    {
        public UIHelp(Form form, HelpProvider helpProvider, Control saveLoad, string keyword)
        {
            helpProvider.SetHelpKeyword(form, keyword);
            helpProvider.SetHelpNavigator(form, HelpNavigator.KeywordIndex);
            helpProvider.SetShowHelp(form, true);
        }
    }

    /// <summary>Restores the dialog's last place (and size) and stores it again when the dialog closes.</summary>
    public class UIPosition
    {
        public UIPosition(Form form, bool withSize)
        {
            string file = Path.Combine(Path.GetTempPath(), "TeklaStandIn." + form.GetType().FullName + ".position");
            if (File.Exists(file))
            {
                int[] v = File.ReadAllText(file).Split(',').Select(int.Parse).ToArray();
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(v[0], v[1]);
                if (withSize) form.Size = new Size(v[2], v[3]);
            }
            form.FormClosing += (s, e) => File.WriteAllText(file, string.Join(",", form.Left, form.Top, form.Width, form.Height));
        }
    }
}
