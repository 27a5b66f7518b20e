// STAND-IN for the host's dialog, plug-in and macro API (Tekla.Structures.Dialog, .Dialog.UIControls,
// .Plugins, Tekla.Technology.Akit). Only the members the plug-in calls; the host's attribute database
// is the controls' own values here.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog
{
    /// <summary>Keeps the attribute names that the designer gives the controls.</summary>
    public class StructuresExtender
    {
        private readonly Dictionary<Control, string> names = new Dictionary<Control, string>();

        public void SetAttributeName(Control control, string name)
        {
            names[control] = name;
        }

        public void SetAttributeTypeName(Control control, string name)
        {
        }

        public void SetBindPropertyName(Control control, string name)
        {
        }

        public string GetAttributeName(Control control)
        {
            string name;
            return names.TryGetValue(control, out name) ? name : null;
        }
    }

    public class Localization
    {
        public string Language { get; set; } = "enu";
    }

    /// <summary>
    /// A plug-in's dialog. The value of an attribute is the value of the control bound to it:
    /// SetAttributeValue sets the control, as loading saved settings does, and GetAttributeValue reads it.
    /// </summary>
    public class PluginFormBase : Form
    {
        protected StructuresExtender structuresExtender = new StructuresExtender();

        public Localization Localization { get; } = new Localization();

        public T GetAttributeValue<T>(Control control)
        {
            object value;
            if (control is ComboBox) value = ((ComboBox)control).SelectedIndex;
            else if (control is CheckBox) value = ((CheckBox)control).Checked;
            else value = control.Text;
            return (T)Convert.ChangeType(value, typeof(T));
        }

        public void SetAttributeValue(Control control, object value)
        {
            if (control is ComboBox) ((ComboBox)control).SelectedIndex = Convert.ToInt32(value);
            else if (control is CheckBox) ((CheckBox)control).Checked = Convert.ToBoolean(value);
            else control.Text = Convert.ToString(value);
        }
    }
}

namespace Tekla.Structures.Dialog.UIControls
{
    public static class ModelAccess
    {
        public static bool ConnectToModel(out Tekla.Structures.Model.Model model)
        {
            model = Tekla.Structures.Model.StandInModel.Exists() ? new Tekla.Structures.Model.Model() : null;
            return model != null;
        }

        public static bool ConnectToModel(out bool connected)
        {
            connected = Tekla.Structures.Model.StandInModel.Exists();
            return connected;
        }
    }

    /// <summary>The host's save/load bar: a combo box of saved settings and the buttons that raise the two events.</summary>
    public class SaveLoad : UserControl
    {
        public enum HelpFileTypeEnum
        {
            General
        }

        private readonly ComboBox settings = new ComboBox();

        public SaveLoad()
        {
            Button load = new Button { Text = "Load", Left = 0, Width = 60 };
            Button save = new Button { Text = "Save", Left = 64, Width = 60 };
            settings.Left = 130;
            settings.Width = 200;
            load.Click += (s, e) => AttributesLoaded?.Invoke(this, EventArgs.Empty);
            save.Click += (s, e) => AttributesSaved?.Invoke(this, EventArgs.Empty);
            Controls.Add(load);
            Controls.Add(save);
            Controls.Add(settings);
        }

        public event EventHandler AttributesLoaded;
        public event EventHandler AttributesSaved;

        public HelpFileTypeEnum HelpFileType { get; set; }
        public string HelpKeyword { get; set; }
        public string HelpUrl { get; set; }
        public string SaveAsText { get; set; }
        public string UserDefinedHelpFilePath { get; set; }
    }
}

namespace Tekla.Structures.Plugins
{
    public class InputDefinition
    {
    }

    public abstract class PluginBase
    {
        public abstract List<InputDefinition> DefineInput();
        public abstract bool Run(List<InputDefinition> input);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PluginAttribute : Attribute
    {
        public PluginAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PluginUserInterfaceAttribute : Attribute
    {
        public PluginUserInterfaceAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; }
    }
}

namespace Tekla.Technology.Akit
{
    /// <summary>What a macro script drives the host's dialogs with.</summary>
    public interface IScript
    {
        void Callback(string command, string parameter, string target);
        void TabChange(string dialog, string tabContainer, string tab);
        void ValueChange(string dialog, string field, string value);
        void ListSelect(string dialog, string list, string[] items);
        void PushButton(string button, string dialog);
    }
}
