// Plays the part of the PowerBuilder/VB6 desktop program that hosts the library's COM classes:
// it creates them and calls their public methods as the host does, from a script. It is an
// example of the host's side only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Jayrock.Json;
using Jayrock.Json.Conversion;

namespace PbHost
{
    /// <summary>
    /// Script lines: "new ProgIdOrFullName", "Method [json array of arguments]", "sleep ms";
    /// blank lines and lines starting with # are skipped.
    /// </summary>
    public static class Program
    {
        private static readonly Assembly Library = typeof(TelteVel.PBCom.IPBDictionary).Assembly;
        private static Form main;

        [STAThread]
        public static int Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : "-";
            string[] lines = (path == "-" ? Console.In.ReadToEnd() : File.ReadAllText(path)).Split('\n');
            main = new Form { Text = "PbHost", Width = 600, Height = 400 };
            main.Tag = new Dictionary<string, object>
            {
                { "MAIN", new HostWindow("MAIN") }, { "FX", new HostWindow("FX") },
                { "FX-ArrivedWarn", new HostWindow("FX-ArrivedWarn") }, { "FX-Notice", new HostWindow("FX-Notice") },
                { "Configure", new HostWindow("Configure") }, { "Order", new HostWindow("Order") }
            };
            main.Shown += (s, e) =>
            {
                object current = null;
                foreach (string raw in lines)
                {
                    string line = raw.Trim();
                    if (line.Length == 0 || line.StartsWith("#")) continue;
                    try
                    {
                        current = Run(line, current);
                    }
                    catch (Exception ex)
                    {
                        Exception inner = ex is TargetInvocationException ? ex.InnerException : ex;
                        Console.WriteLine(line.Split(' ')[0] + " !! " + inner.GetType().Name + ": " + inner.Message);
                    }
                }
                // The host ends its process, and with it the library's windows, dialogs and threads.
                Environment.Exit(0);
            };
            Application.Run(main);
            return 0;
        }

        private static object Run(string line, object current)
        {
            int space = line.IndexOf(' ');
            string verb = space < 0 ? line : line.Substring(0, space);
            string rest = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
            if (verb == "new")
            {
                Type type = Library.GetTypes().FirstOrDefault(t => t.FullName == rest
                    || t.GetCustomAttributes(typeof(ProgIdAttribute), false).Cast<ProgIdAttribute>().Any(p => p.Value == rest));
                if (type == null) throw new TypeLoadException("no class " + rest);
                Console.WriteLine("new " + rest);
                object created = Activator.CreateInstance(type);
                // A control (LJWebView) is placed in the host's window, as on a PowerBuilder window.
                if (created is UserControl) main.Controls.Add((Control)created);
                return created;
            }
            if (verb == "sleep")
            {
                DateTime end = DateTime.Now.AddMilliseconds(int.Parse(rest));
                while (DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                return current;
            }
            Console.Write(Call(current, verb, rest));
            return current;
        }

        /// <summary>
        /// Calls a public method (or reads a property) of target with arguments given as a JSON
        /// array, and returns what the host shows: the return value and the final ref and
        /// dictionary arguments, as JSON lines.
        /// </summary>
        public static string Call(object target, string name, string jsonArgs)
        {
            StringBuilder output = new StringBuilder();
            JsonArray args = jsonArgs.Length == 0 ? new JsonArray() : (JsonArray)JsonConvert.Import(jsonArgs);
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Count);
            PropertyInfo property = target.GetType().GetProperty(name);
            if (method == null && property != null && args.Count == 0)
            {
                return name + " => " + JsonConvert.ExportToString(property.GetValue(target, null)) + Environment.NewLine;
            }
            if (method == null) throw new MissingMethodException(target.GetType().Name, name);
            ParameterInfo[] ps = method.GetParameters();
            object[] values = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                Type t = ps[i].ParameterType.IsByRef ? ps[i].ParameterType.GetElementType() : ps[i].ParameterType;
                values[i] = ToArgument(args[i], t);
            }
            object result = method.Invoke(target, values);
            output.AppendLine(name + " => " + (method.ReturnType == typeof(void) ? "(void)" : JsonConvert.ExportToString(result)));
            for (int i = 0; i < ps.Length; i++)
            {
                if (ps[i].ParameterType.IsByRef || values[i] is JsonObject) output.AppendLine("  " + ps[i].Name + " = " + JsonConvert.ExportToString(values[i]));
            }
            return output.ToString();
        }

        /// <summary>
        /// A JSON object becomes a PBDictionary, an array of objects an ArrOfPBDictionary (or a
        /// PBArray where the parameter asks for one), another array a PBArray; scalars are converted.
        /// </summary>
        private static object ToArgument(object value, Type type)
        {
            if (value == null) return null;
            if (value is JsonObject) return Activator.CreateInstance(Library.GetType("TelteVel.PBCom.PBDictionary"), value, true);
            if (value is JsonArray)
            {
                Type arrOfDict = Library.GetType("TelteVel.PBCom.ArrOfPBDictionary");
                JsonArray arr = (JsonArray)value;
                if (arr.Count > 0 && arr.Cast<object>().All(o => o is JsonObject) && type.IsAssignableFrom(arrOfDict))
                {
                    return Activator.CreateInstance(arrOfDict, arr);
                }
                return Activator.CreateInstance(Library.GetType("TelteVel.PBCom.PBArray"), (System.Collections.IEnumerable)arr);
            }
            if (type == typeof(object) || type.IsInstanceOfType(value)) return value;
            if (type == typeof(Guid)) return new Guid((string)value);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// One of the host's windows, as FXAppCom.GetpzByComidAsync finds them in the main form's Tag.
    /// </summary>
    [ComVisible(true)]
    public sealed class HostWindow
    {
        private readonly string _key;
        private readonly int _thread = Thread.CurrentThread.ManagedThreadId;
        public HostWindow(string key) { _key = key; }

        public void AsyncForPZ(string json)
        {
            // A window of the host answers only on its own thread.
            if (Thread.CurrentThread.ManagedThreadId != _thread) throw new InvalidOperationException("window " + _key + " called from another thread");
            Console.WriteLine("window " + _key + " AsyncForPZ " + json);
        }

        public void AsyncForPZsum(object pb, string flag)
        {
            if (Thread.CurrentThread.ManagedThreadId != _thread) throw new InvalidOperationException("window " + _key + " called from another thread");
            Console.WriteLine("window " + _key + " AsyncForPZsum " + flag + " " + JsonConvert.ExportToString(pb));
        }
    }
}
