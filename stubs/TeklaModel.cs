// STAND-IN for the host's model API (Tekla.Structures, .Model, .Model.UI). The host and its model
// cannot be had here: this stand-in reads one plain text file, StandInModel.txt, from the current
// directory (the host runs with the model folder as current directory). Its format:
//
//   # a comment
//   option NAME=VALUE                        an advanced option of the model
//   project name=Tower number=P-12 string:KEY=VALUE int:KEY=7 double:KEY=1.5
//   phase number=1 name=Phase_1
//   object type=Part id=11 assembly=100 phase=1 selected=1 NAME=BEAM ASSEMBLY_POS=B/1
//
// Fields are separated by spaces and written key=value; values hold no spaces. An object's type is
// Part, Assembly, Weld, BoltArray, BoltCircle, BoltGroup, BoltXYList, RebarMesh, RebarGroup or
// SingleRebar; assembly= names its (parent) assembly, mainpart= an assembly's main part, phase= its
// phase number (also its PHASE report property), selected=1 puts it in the current selection. Every
// other key is a report property. Each host call that acts prints one line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Tekla.Structures
{
    public class Identifier
    {
        public int ID { get; set; }
        public Guid GUID { get; set; }
    }

    public static class TeklaStructuresSettings
    {
        /// <summary>
        /// Only options written on option lines of StandInModel.txt are found here. The Tekla Open
        /// API reads the advanced options of the running host instead.
        /// </summary>
        public static bool GetAdvancedOption(string name, ref string value)
        {
            string found;
            if (!Model.StandInModel.Current().Options.TryGetValue(name, out found)) return false;
            value = found;
            return true;
        }
    }
}

namespace Tekla.Structures.Model
{
    /// <summary>The parsed model file, shared by every Model instance of the process.</summary>
    internal class StandInModel
    {
        internal const string FileName = "StandInModel.txt";
        private static StandInModel current;

        internal string Path;
        internal DateTime Stamp;
        internal Dictionary<string, string> Options = new Dictionary<string, string>();
        internal ProjectInfo Project = new ProjectInfo();
        internal List<Phase> Phases = new List<Phase>();
        internal List<ModelObject> Objects = new List<ModelObject>();
        internal List<ModelObject> Selection = new List<ModelObject>();

        internal static bool Exists()
        {
            return File.Exists(FileName);
        }

        /// <summary>Reads the file again whenever its place or time stamp has changed.</summary>
        internal static StandInModel Current()
        {
            string path = System.IO.Path.GetFullPath(FileName);
            DateTime stamp = File.Exists(path) ? File.GetLastWriteTimeUtc(path) : DateTime.MinValue;
            if (current == null || current.Path != path || current.Stamp != stamp)
            {
                current = Read(path);
                current.Stamp = stamp;
            }
            return current;
        }

        private static StandInModel Read(string path)
        {
            StandInModel model = new StandInModel { Path = path };
            Dictionary<int, ModelObject> byId = new Dictionary<int, ModelObject>();
            List<KeyValuePair<ModelObject, Dictionary<string, string>>> links = new List<KeyValuePair<ModelObject, Dictionary<string, string>>>();
            string[] lines = File.Exists(path) ? File.ReadAllLines(path) : new string[0];
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                Dictionary<string, string> fields = new Dictionary<string, string>();
                foreach (string word in words.Skip(1))
                {
                    int eq = word.IndexOf('=');
                    if (eq > 0) fields[word.Substring(0, eq)] = word.Substring(eq + 1);
                }
                switch (words[0])
                {
                    case "option":
                        foreach (var f in fields) model.Options[f.Key] = f.Value;
                        break;
                    case "project":
                        model.Project.Read(fields);
                        break;
                    case "phase":
                        model.Phases.Add(new Phase(int.Parse(fields["number"]), Get(fields, "name")));
                        break;
                    case "object":
                        ModelObject obj = Create(Get(fields, "type"));
                        obj.Identifier.ID = int.Parse(fields["id"]);
                        obj.Identifier.GUID = new Guid(obj.Identifier.ID, 0, 0, new byte[] { 0, 0, 0, 0, 0, 0, 0, 1 });
                        foreach (var f in fields)
                            if (f.Key != "type" && f.Key != "id" && f.Key != "assembly" && f.Key != "mainpart" && f.Key != "selected" && f.Key != "phase")
                                obj.Properties[f.Key] = f.Value;
                        if (fields.ContainsKey("phase"))
                        {
                            obj.PhaseNumber = int.Parse(fields["phase"]);
                            if (!obj.Properties.ContainsKey("PHASE")) obj.Properties["PHASE"] = fields["phase"];
                        }
                        byId[obj.Identifier.ID] = obj;
                        model.Objects.Add(obj);
                        if (Get(fields, "selected") == "1") model.Selection.Add(obj);
                        links.Add(new KeyValuePair<ModelObject, Dictionary<string, string>>(obj, fields));
                        break;
                }
            }
            foreach (var link in links)
            {
                ModelObject target;
                if (link.Value.ContainsKey("assembly") && byId.TryGetValue(int.Parse(link.Value["assembly"]), out target))
                    link.Key.Owner = target as Assembly;
                if (link.Value.ContainsKey("mainpart") && byId.TryGetValue(int.Parse(link.Value["mainpart"]), out target))
                    ((Assembly)link.Key).MainPart = target;
            }
            foreach (Phase phase in model.Phases)
                phase.PhaseName = phase.PhaseName ?? "Phase " + phase.PhaseNumber;
            return model;
        }

        private static string Get(Dictionary<string, string> fields, string key)
        {
            string value;
            return fields.TryGetValue(key, out value) ? value : null;
        }

        private static ModelObject Create(string type)
        {
            switch (type)
            {
                case "Part": return new Part();
                case "Assembly": return new Assembly();
                case "Weld": return new Weld();
                case "BoltArray": return new BoltArray();
                case "BoltCircle": return new BoltCircle();
                case "BoltGroup": return new BoltGroup();
                case "BoltXYList": return new BoltXYList();
                case "RebarMesh": return new RebarMesh();
                case "RebarGroup": return new RebarGroup();
                case "SingleRebar": return new SingleRebar();
                default: throw new InvalidDataException("StandInModel.txt: unknown object type " + type);
            }
        }
    }

    public class Model
    {
        public ModelInfo GetInfo()
        {
            // ModelPath here is the process's current directory. In the Tekla Open API it is the
            // folder of the model open in the running host, whatever the current directory is.
            return new ModelInfo { ModelPath = Directory.GetCurrentDirectory() };
        }

        public ProjectInfo GetProjectInfo()
        {
            return StandInModel.Current().Project;
        }

        public PhaseCollection GetPhases()
        {
            return new PhaseCollection(StandInModel.Current().Phases);
        }

        public ModelSelector GetModelObjectSelector()
        {
            return new ModelSelector();
        }
    }

    public class ModelInfo
    {
        public string ModelPath { get; set; }
    }

    /// <summary>The model's own selector, over every object of the model.</summary>
    public class ModelSelector
    {
        public ModelObjectEnumerator GetAllObjects()
        {
            return new ModelObjectEnumerator(StandInModel.Current().Objects);
        }
    }

    public class ModelObjectEnumerator : IEnumerator
    {
        private readonly List<ModelObject> objects;
        private int index = -1;

        public ModelObjectEnumerator(IEnumerable<ModelObject> objects)
        {
            this.objects = objects.ToList();
        }

        /// <summary>
        /// In this stub the setting is stored but has no effect: every object comes with all its
        /// report properties either way. In the Tekla Open API, setting it to false makes
        /// enumeration hand out objects without reading their data from the model.
        /// </summary>
        public bool SelectInstances { get; set; }

        public ModelObject Current
        {
            get { return objects[index]; }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            return ++index < objects.Count;
        }

        public void Reset()
        {
            index = -1;
        }
    }

    public class ProjectInfo
    {
        private readonly Hashtable strings = new Hashtable();
        private readonly Hashtable integers = new Hashtable();
        private readonly Hashtable doubles = new Hashtable();

        public string Name { get; set; }
        public string ProjectNumber { get; set; }

        internal void Read(Dictionary<string, string> fields)
        {
            foreach (var f in fields)
            {
                if (f.Key == "name") Name = f.Value;
                else if (f.Key == "number") ProjectNumber = f.Value;
                else if (f.Key.StartsWith("string:")) strings[f.Key.Substring(7)] = f.Value;
                else if (f.Key.StartsWith("int:")) integers[f.Key.Substring(4)] = int.Parse(f.Value);
                else if (f.Key.StartsWith("double:")) doubles[f.Key.Substring(7)] = double.Parse(f.Value, CultureInfo.InvariantCulture);
            }
        }

        public bool GetStringUserProperties(ref Hashtable values)
        {
            foreach (DictionaryEntry e in strings) values[e.Key] = e.Value;
            return true;
        }

        public bool GetIntegerUserProperties(ref Hashtable values)
        {
            foreach (DictionaryEntry e in integers) values[e.Key] = e.Value;
            return true;
        }

        public bool GetDoubleUserProperties(ref Hashtable values)
        {
            foreach (DictionaryEntry e in doubles) values[e.Key] = e.Value;
            return true;
        }
    }

    public class Phase
    {
        public Phase()
        {
        }

        public Phase(int number, string name)
        {
            PhaseNumber = number;
            PhaseName = name;
        }

        public int PhaseNumber { get; set; }
        public string PhaseName { get; set; }
    }

    public class PhaseCollection : IEnumerable
    {
        private readonly List<Phase> phases;

        internal PhaseCollection(List<Phase> phases)
        {
            this.phases = phases;
        }

        public int Count
        {
            get { return phases.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return phases.GetEnumerator();
        }
    }

    public abstract class ModelObject
    {
        internal readonly Dictionary<string, string> Properties = new Dictionary<string, string>();
        internal Assembly Owner;
        internal int PhaseNumber;

        public Identifier Identifier { get; set; } = new Identifier();

        public bool GetReportProperty(string name, ref string value)
        {
            string found;
            if (!Properties.TryGetValue(name, out found)) return false;
            value = found;
            return true;
        }

        public bool GetReportProperty(string name, ref int value)
        {
            string found;
            int number;
            if (!Properties.TryGetValue(name, out found) || !int.TryParse(found, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) return false;
            value = number;
            return true;
        }

        public bool GetReportProperty(string name, ref double value)
        {
            string found;
            double number;
            if (!Properties.TryGetValue(name, out found) || !double.TryParse(found, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) return false;
            value = number;
            return true;
        }

        /// <summary>Each name is looked up as a string, then as a double, then as an integer; the last type it reads as wins.</summary>
        public bool GetAllReportProperties(ArrayList stringNames, ArrayList doubleNames, ArrayList integerNames, ref Hashtable values)
        {
            foreach (string name in stringNames) { string s = null; if (GetReportProperty(name, ref s)) values[name] = s; }
            foreach (string name in doubleNames) { double d = 0; if (GetReportProperty(name, ref d)) values[name] = d; }
            foreach (string name in integerNames) { int i = 0; if (GetReportProperty(name, ref i)) values[name] = i; }
            return true;
        }
    }

    public class Part : ModelObject
    {
        public Assembly GetAssembly()
        {
            return Owner;
        }
    }

    public class Assembly : ModelObject
    {
        internal ModelObject MainPart;

        /// <summary>The parent assembly of a sub-assembly; null for a top assembly.</summary>
        public Assembly GetAssembly()
        {
            return Owner;
        }

        public ModelObject GetMainPart()
        {
            return MainPart;
        }
    }

    /// <summary>Welds, bolts and rebars: they report their phase through GetPhase and belong to the assembly named in the file.</summary>
    public abstract class PhasedObject : ModelObject
    {
        public Assembly GetAssembly()
        {
            return Owner;
        }

        public bool GetPhase(out Phase phase)
        {
            phase = StandInModel.Current().Phases.FirstOrDefault(p => p.PhaseNumber == PhaseNumber) ?? new Phase(PhaseNumber, null);
            return true;
        }
    }

    public class Weld : PhasedObject { }
    public class BoltGroup : PhasedObject { }
    public class BoltArray : BoltGroup { }
    public class BoltCircle : BoltGroup { }
    public class BoltXYList : BoltGroup { }
    public class RebarMesh : PhasedObject { }
    public class RebarGroup : PhasedObject { }
    public class SingleRebar : PhasedObject { }
}

namespace Tekla.Structures.Model.UI
{
    /// <summary>The selection in the host's model view.</summary>
    public class ModelObjectSelector
    {
        public ModelObjectEnumerator GetSelectedObjects()
        {
            return new ModelObjectEnumerator(StandInModel.Current().Selection);
        }

        public bool Select(ArrayList objects)
        {
            List<ModelObject> selection = StandInModel.Current().Selection;
            selection.Clear();
            selection.AddRange(objects.Cast<ModelObject>());
            Console.WriteLine("host: Select " + string.Join(",", selection.Select(o => o.Identifier.ID)));
            return true;
        }
    }
}
