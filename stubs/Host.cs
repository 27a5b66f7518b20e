// STAND-IN for the host program (Tekla Structures): it loads the plug-in assembly, finds the plug-in
// class by its attributes and opens the dialog that PluginUserInterface names, as the host does; the
// macros it runs drive HostScript, which prints each dialog command.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tekla.Structures.Plugins;
using Tekla.Technology.Akit;

namespace TeklaStandIn
{
    public static class Host
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string plugin = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuaroFen.dll");
            Type pluginType = Assembly.LoadFrom(plugin).GetTypes().First(t => t.GetCustomAttributes(typeof(PluginAttribute), false).Any());
            var ui = (PluginUserInterfaceAttribute)pluginType.GetCustomAttributes(typeof(PluginUserInterfaceAttribute), false).First();
            Console.WriteLine("host: plug-in " + ((PluginAttribute)pluginType.GetCustomAttributes(typeof(PluginAttribute), false).First()).Name + ", dialog " + ui.Description);
            Form dialog = (Form)Activator.CreateInstance(pluginType.Assembly.GetType(ui.Description, true));
            if (!dialog.IsDisposed) Application.Run(dialog);
            Console.WriteLine("host: dialog closed");
            return 0;
        }
    }

    /// <summary>The host's dialogs as a macro sees them: each command prints one line.</summary>
    public class HostScript : IScript
    {
        public void Callback(string command, string parameter, string target)
        {
            Console.WriteLine("akit: Callback({0}, {1}, {2})", command, parameter, target);
        }

        public void TabChange(string dialog, string tabContainer, string tab)
        {
            Console.WriteLine("akit: TabChange({0}, {1}, {2})", dialog, tabContainer, tab);
        }

        public void ValueChange(string dialog, string field, string value)
        {
            Console.WriteLine("akit: ValueChange({0}, {1}, {2})", dialog, field, value);
        }

        public void ListSelect(string dialog, string list, string[] items)
        {
            Console.WriteLine("akit: ListSelect({0}, {1}, {2})", dialog, list, string.Join(",", items));
        }

        public void PushButton(string button, string dialog)
        {
            Console.WriteLine("akit: PushButton({0}, {1})", button, dialog);
        }
    }
}
