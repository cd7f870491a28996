/*
 * Adds a "Mixed Records Battle Tower" entry to the host's Tools menu and opens a BattleTower
 * window for the loaded save when it is clicked. Initialize picks the save provider, the PKM view
 * and the main ToolStrip out of the host's arguments, then builds the menu item in a disabled
 * state. NotifySaveLoaded enables the item only for Ruby, Sapphire or Emerald saves.
 */
using System;
using System.Windows.Forms;
using PKHeX.Core;

namespace Test {
    public class BerryPlot : IPlugin {

        ToolStripMenuItem ctrl;
        public string Name => "Mixed Records Battle Tower";
        public int Priority => 1; // Loading Order, if you need one.
        public ISaveFileProvider SaveFileEditor { get; private set; } = null;
        public IPKMView? PKMEditor { get; private set; } = null;
        public void Initialize(params object[] args)
        {
            Console.WriteLine("Loading " + Name + "...");
            // Each host object is matched by type, so the order of args does not matter.
            SaveFileEditor = (ISaveFileProvider)Array.Find(args, z => z is ISaveFileProvider);
            PKMEditor = (IPKMView)Array.Find(args, z => z is IPKMView);
            var menu = (ToolStrip)Array.Find(args, z => z is ToolStrip);
            LoadMenuStrip(menu);
        }

        private void LoadMenuStrip(ToolStrip menuStrip)
        {
            var items = menuStrip.Items;
            // Only top-level items are searched, and indexing [0] throws if no item is named
            // Menu_Tools.
            var tools = (ToolStripDropDownItem)items.Find("Menu_Tools", false)[0];
            AddPluginControl(tools);
        }

        private void AddPluginControl(ToolStripDropDownItem tools)
        {
            ctrl = new ToolStripMenuItem(Name);
            tools.DropDownItems.Add(ctrl);
            ctrl.Image = Properties.Resources.icon;
            ctrl.Click += OpenBattleTowerForm;
            // Stays disabled until NotifySaveLoaded sees a supported version.
            ctrl.Enabled = false;
        }

        private void OpenBattleTowerForm(object sender, EventArgs e)
        {
            // Each click opens a new non-modal window bound to the current save and editor.
            new BattleTower(SaveFileEditor.SAV,PKMEditor).Show();
        }

        public void NotifySaveLoaded()
        {
            // ctrl is null until Initialize has built the menu, so a notification that arrives
            // before then is ignored.
            if (ctrl is not null)
                ctrl.Enabled = SaveFileEditor.SAV.Version is GameVersion.S or GameVersion.R or GameVersion.E or GameVersion.RS or GameVersion.RSE;
        }

        public bool TryLoadFile(string filePath)
        {
            Console.WriteLine(Name + " was provided with the file path, but chose to do nothing with it.");
            return false; // no action taken
        }

        /// <summary>
        /// Runs the project on its own, showing the empty Form1.
        /// </summary>
        private static void Main()
        {
            ApplicationConfiguration.Initialize();
            Application.Run(new Form1());
        }
    }
}
