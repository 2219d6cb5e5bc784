// Stand-in for the Media Center host program: it loads the add-in ObmeZo.dll from its own
// folder, launches MyAddIn (or the entry point named by the first argument, e.g. AVAmpc), and
// when the page is shown does what the page's markup does, with typed commands as its buttons.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Microsoft.MediaCenter.Hosting;
using Microsoft.Win32;

static class Program
{
    static readonly string[] Types = { "bri", "con", "hue", "sat", "sha" };
    static readonly string[] Buttons = { "Low3", "Low2", "Low1", "Default", "High1", "High2", "High3", "Reset", "Save", "Abort", "GoToFullScreen" };
    static IAddInModule addIn;
    static dynamic model;
    static bool busy;
    static string shown;

    static void Main(string[] args)
    {
        Assembly obmeZo = Assembly.Load("ObmeZo");
        addIn = (IAddInModule)obmeZo.CreateInstance("ObmeZo." + (args.Length > 0 ? args[0] : "MyAddIn"));
        AddInHost host = new AddInHost();
        AddInHost.Current = host;
        host.PageShown += (source, markup, properties) =>
        {
            Console.WriteLine("Page " + source);
            model = obmeZo.CreateInstance("ObmeZo.ColorAdjust");
            model.init();
            Console.WriteLine(model.Version + "  view port " + model.ViewPortLeftPosition);
            Show(false);
            ((INotifyPropertyChanged)model).PropertyChanged += (sender, e) =>
            {
                // The status changes on its own when the timer ends.
                if (!busy && e.PropertyName == "Info")
                    Show(true);
            };
        };
        host.ApplicationClosed += Close;
        addIn.Initialize(new Dictionary<string, object>(), new Dictionary<string, object>());
        ((IAddInEntryPoint)addIn).Launch(host);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (model == null)
                continue;
            busy = true;
            int type = line.Length == 1 ? "01234".IndexOf(line[0]) : Array.IndexOf(Types, line);
            string button = Array.Find(Buttons, b => b.Equals(line, StringComparison.OrdinalIgnoreCase) || b == "GoToFullScreen" && line == "fullscreen");
            if (type >= 0)
                model.VideoColorType = type;
            else if (button != null)
                ((object)model).GetType().GetMethod(button).Invoke(model, null);
            else if (line == "suspend")
                // Mono never raises SystemEvents.PowerModeChanged, so the host hands the add-in
                // the suspend event itself.
                addIn.GetType().GetMethod("SystemEvents_PowerModeChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(addIn, new object[] { null, new PowerModeChangedEventArgs(PowerModes.Suspend) });
            Show(false);
            busy = false;
        }
        Close();
    }

    static void Show(bool onlyChanged)
    {
        string state = "Type " + model.VideoColorType + "  " + model.Info + "  CurValue " + model.CurValue + "  WordColor " + model.WordColor;
        if (!onlyChanged || state != shown)
            Console.WriteLine(state);
        shown = state;
    }

    static void Close()
    {
        addIn.Uninitialize();
        Environment.Exit(0);
    }
}
