// Stand-in for the save editor that hosts the plug-in: loads the plug-ins in plugins/, offers them the
// Tools menu, the loaded save and a Pokémon editor that shows the fields it is handed.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PKHeX.Core;

namespace PKHeX {
    public class Host : Form, ISaveFileProvider, IPKMView {
        public SaveFile SAV { get; private set; }
        private readonly TextBox Fields = new TextBox { Name = "Fields", Multiline = true, ReadOnly = true, Dock = DockStyle.Fill };

        public Host(string[] files) {
            Text = "Save editor (stand-in)";
            ClientSize = new System.Drawing.Size(400, 300);
            var menu = new MenuStrip();
            menu.Items.Add(new ToolStripMenuItem("Tools") { Name = "Menu_Tools" });
            Controls.Add(Fields);
            Controls.Add(menu);
            MainMenuStrip = menu;

            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugins");
            var plugins = Directory.GetFiles(folder).SelectMany(f => Assembly.LoadFrom(f).GetTypes())
                .Where(t => !t.IsAbstract && typeof(IPlugin).IsAssignableFrom(t))
                .Select(t => (IPlugin)Activator.CreateInstance(t))
                .OrderBy(p => p.Priority).ToList();
            foreach (var plugin in plugins)
                plugin.Initialize(this, this, menu);

            foreach (var file in files) {
                var data = File.ReadAllBytes(file);
                // In this stub only 128 KiB and 64 KiB files become saves, always read as Gen 3;
                // PKHeX recognises saves of many games and sizes.
                if (data.Length is 0x20000 or 0x10000) {
                    SAV = new SAV3(data);
                    plugins.ForEach(p => p.NotifySaveLoaded());
                } else {
                    plugins.ForEach(p => p.TryLoadFile(file));
                }
            }
        }

        /// <summary>
        /// This stub only prints the fields as text; PKHeX loads them into its Pokémon editor.
        /// </summary>
        public void PopulateFields(PKM pk) {
            Fields.Text = string.Join(Environment.NewLine,
                $"Species: {pk.Species}", $"Nickname: {pk.Nickname}", $"Level: {pk.CurrentLevel}", $"Held item: {pk.HeldItem}",
                $"Moves: {string.Join(", ", pk.Moves)}", $"PP Ups: {string.Join(", ", pk.PPUps)}",
                $"EVs: {string.Join(", ", pk.EVs)}", $"IVs: {string.Join(", ", pk.IVs)}", $"Ability bit: {pk.AbilityBit}",
                $"OT ID: {pk.TID} / {pk.SID}", $"PID: {pk.PID:X8}", $"Friendship: {pk.Friendship}");
        }

        [STAThread]
        private static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.Run(new Host(args));
        }
    }
}
