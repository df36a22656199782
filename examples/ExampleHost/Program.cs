// Example host: an owner window that starts ReaderForm in hosted mode and prints what it sends.
// Usage: ExampleHost.exe [data-file] [pin] [files-to-send...]
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Reader5;
using Reader5.SendStructure;
using Reader5.Wydruki;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        string file = args.Length > 0 ? args[0] : "", pin = args.Length > 1 ? args[1] : "";
        var files = args.Skip(2).Distinct().ToDictionary(f => f, f => System.IO.Path.GetFileName(f));
        Application.EnableVisualStyles();
        var manager = new KryptonManager();
        var owner = new KryptonForm { Text = "Example host", Width = 420, Height = 160 };
        var bar = new FlowLayoutPanel { Dock = DockStyle.Fill };
        owner.Controls.Add(bar);
        void Button(string text, Action click)
        {
            var b = new KryptonButton { Text = text, AutoSize = true };
            b.Click += (s, e) => click();
            bar.Controls.Add(b);
        }

        var klient = ExampleTree();
        List<string> points(string key) => new List<string> { key + " point 1", key + " point 2" };
        Button("Send files", () => new SenderForm(manager, "en", files, new ReaderSettings()) { GetPinDelegate = s => pin }.Show(owner));
        Button("Send tree", () => new SenderForm(manager, "en", klient, k => points(k), new ReaderSettings()) { GetPinDelegate = s => pin }.Show(owner));
        Button("Print tree", () => classTreeMapPrinter.Print(owner, klient, k => points(k), "en", manager));

        owner.Shown += (s, e) =>
        {
            var rf = new ReaderForm(owner, manager, "en", serial => pin, new ReaderSettings(), file);
            rf.CzyMoznaWyslacDane += () => true;
            rf.CzyMoznaWyslacDaneFazowe += (out int perPhase, out int threePhase, out bool autoIso) => { perPhase = 1; threePhase = 1; autoIso = false; };
            rf.buildProtocol += e => Write("buildProtocol", e);
            rf.DodajPomiarClick += e => Write("DodajPomiarClick", e);
            rf.WstawPomiarClick += e => Write("WstawPomiarClick", e);
            rf.NadpiszPomiarClick += e => Write("NadpiszPomiarClick", e);
            rf.CellCopyClick += e => Write("CellCopyClick", e);
            rf.Faza1PomiarClick += e => Write("Faza1PomiarClick", e);
            rf.Faza2PomiarClick += e => Write("Faza2PomiarClick", e);
            rf.Faza3PomiarClick += e => Write("Faza3PomiarClick", e);
            rf.Pomiar3FazowyClick += e => Write("Pomiar3FazowyClick", e);
            rf.Show();
        };
        Application.Run(owner);
    }

    static void Write(string name, EventArgDaneZmiernika e)
    {
        Console.WriteLine($"{name}: model={e.miernik} functions={e.functionOnTest} type={e.typDanych} cancel={e.Cancel} extra={e.extendDane}");
        foreach (var row in e.dane ?? new List<Dictionary<string, string>>())
            Console.WriteLine("  " + string.Join("; ", row.Select(c => c.Key + "=" + c.Value)));
    }

    static Klient ExampleTree()
    {
        var klient = new Klient("1", "Client", "Example client", "Main St 1", "Town", "00-001");
        var building = new StructureElement(null, "B1", "Building", "Building", "BLD") { children = new List<StructureElement>() };
        foreach (var room in new[] { "R1", "R2" })
            building.children.Add(new StructureElement(building, room, "Room " + room, "Room " + room, room) { children = new List<StructureElement>() });
        klient.elementy.Add(building);
        return klient;
    }
}
