using System.ComponentModel;
using System.Drawing;
namespace Test {
    public partial class BattleTower {
        private IContainer components = null;
        private ListBox LB_Records;
        private PictureBox PB_Sprite;
        private Label L_Trainer;
        private ListBox LB_Party;
        private Button B_Load;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            components = new Container();
            LB_Records = new ListBox { Name = "LB_Records", Location = new Point(12, 12), Size = new Size(150, 200) };
            LB_Records.SelectedIndexChanged += LB_Records_SelectedIndexChanged;
            PB_Sprite = new PictureBox { Name = "PB_Sprite", Location = new Point(175, 12), Size = new Size(64, 64) };
            L_Trainer = new Label { Name = "L_Trainer", Location = new Point(250, 12), Size = new Size(200, 80) };
            LB_Party = new ListBox { Name = "LB_Party", Location = new Point(175, 100), Size = new Size(275, 80) };
            B_Load = new Button { Name = "B_Load", Location = new Point(175, 189), Size = new Size(150, 23), Text = "Load into editor" };
            B_Load.Click += B_Load_Click;
            Controls.AddRange(new Control[] { LB_Records, PB_Sprite, L_Trainer, LB_Party, B_Load });
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(465, 225);
            Text = "Mixed Records Battle Tower";
        }
    }
}
