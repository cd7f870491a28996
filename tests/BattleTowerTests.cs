/*
 * Tests the Battle Tower window on in-memory saves of both Gen 3 layouts. Open writes records into
 * slots 0 and 2, leaving slot 1 and the first record's second member empty, and gives the first
 * record's first member a value for every loaded field. The theory checks what the lists and label
 * show for each record, the next fact a save with no records, and the last each field of the PK3
 * that Load produces.
 */
using System.Linq;
using System.Windows.Forms;
using Test;
using Xunit;

public class BattleTowerTests {
    // Two records in slots 0 and 2 and an empty slot 1; the first record's second member is empty,
    // and its party fills the game's party size.
    private static BattleTower Open(uint game, int first, int size, int party, int count, Editor editor) {
        editor.SAV = Saves.Make(game, s => {
            int a = first, b = first + 2 * size;
            // Mode byte 1 (Open Level) and class byte 3, which names a different class in each
            // game's table.
            s[a] = 1;
            s[a + 1] = 3;
            Saves.U16(s, a + 2, 21);
            Saves.Text(s, a + 4, "ALICE");
            Saves.U16(s, a + 0x0C, 12345);
            Member(s, a + party, 277, 50, "TREE");
            Member(s, a + party + 2 * 0x2C, 280, 55, "TORCH");
            if (count == 4)
                Member(s, a + party + 3 * 0x2C, 283, 60, "MUD");
            // Class 1 with the mode byte left 0: no sprite and Lv. 50.
            s[b + 1] = 1;
            Saves.U16(s, b + 2, 3);
            Saves.Text(s, b + 4, "Bob");
            Saves.U16(s, b + 0x0C, 7);
            Member(s, b + party, 25, 5, "Pika");
            // The first member of the first record holds every field that is loaded.
            int m = a + party;
            Saves.U16(s, m + 2, 68);
            for (int i = 0; i < 4; i++)
                Saves.U16(s, m + 4 + 2 * i, 10 + i);
            // PP Ups 0, 1, 2, 3 for moves 0 to 3, two bits each, lowest bits first.
            s[m + 0x0D] = 0b11_10_01_00;
            for (int i = 0; i < 6; i++)
                s[m + 0x0E + i] = (byte)(40 + i);
            System.BitConverter.GetBytes(0x0002_3039u).CopyTo(s, m + 0x14);
            // Ability bit set; IV 5 = 31, IV 1 = 1, IV 0 = 2.
            System.BitConverter.GetBytes(1u << 31 | 31u << 25 | 1u << 5 | 2).CopyTo(s, m + 0x18);
            System.BitConverter.GetBytes(0xDEADBEEFu).CopyTo(s, m + 0x1C);
            s[m + 0x2B] = 70;
        });
        return new BattleTower(editor.SAV, editor);
    }

    private static void Member(byte[] s, int m, int species, byte level, string nickname) {
        Saves.U16(s, m, species);
        s[m + 0x0C] = level;
        Saves.Text(s, m + 0x20, nickname);
    }

    /// <summary>
    /// Searches all nested controls by Name and takes the first match; throws when none matches.
    /// </summary>
    private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    [Theory]
    [InlineData(Saves.RS, 0x14C, 0xA4, 0x1C, 3, "Aroma Lady", "TREE Lv. 50|TORCH Lv. 55")]
    [InlineData(Saves.E, 0x738, 0xEC, 0x34, 4, "Cooltrainer M", "TREE Lv. 50|TORCH Lv. 55|MUD Lv. 60")]
    public void ListsRecordsWithTheirParties(uint game, int first, int size, int party, int count, string className, string members) {
        using var form = Open(game, first, size, party, count, new Editor());
        var records = Find<ListBox>(form, "LB_Records");
        var trainer = Find<Label>(form, "L_Trainer");
        var partyList = Find<ListBox>(form, "LB_Party");
        Assert.Equal("Mixed Records Battle Tower", form.Text);
        Assert.Equal(new[] { "ALICE", "Bob" }, records.Items.Cast<string>());
        Assert.Equal($"{className}\nTrainer ID: 12345\nWin streak: 21\nOpen Level", trainer.Text);
        Assert.Equal(members.Split('|'), partyList.Items.Cast<string>());
        Assert.NotNull(Find<PictureBox>(form, "PB_Sprite").Image);

        // Class 1 has no sprite in either game's table.
        records.SelectedIndex = 1;
        Assert.Equal("-\nTrainer ID: 7\nWin streak: 3\nLv. 50", trainer.Text);
        Assert.Equal(new[] { "Pika Lv. 5" }, partyList.Items.Cast<string>());
        Assert.Null(Find<PictureBox>(form, "PB_Sprite").Image);
    }

    [Fact]
    public void NoRecordsGiveAnEmptyList() {
        // A blank block has species 0 in every slot's first member, so no record is listed.
        using var form = new BattleTower(Saves.Make(Saves.E), new Editor());
        Assert.Empty(Find<ListBox>(form, "LB_Records").Items);
    }

    [Fact]
    public void LoadButtonHandsThePartyMemberToTheEditor() {
        var editor = new Editor();
        using var form = Open(Saves.RS, 0x14C, 0xA4, 0x1C, 3, editor);
        // PerformClick raises Click only when the button can be selected, which needs a shown
        // form.
        form.Show();
        Find<Button>(form, "B_Load").PerformClick();
        var pk = Assert.IsType<PKHeX.Core.PK3>(editor.Loaded);
        Assert.Equal(277, pk.Species);
        Assert.Equal(68, pk.HeldItem);
        Assert.Equal(50, pk.CurrentLevel);
        Assert.Equal(new[] { 10, 11, 12, 13 }, pk.Moves);
        Assert.Equal(new[] { 0, 1, 2, 3 }, pk.PPUps);
        Assert.Equal(new[] { 40, 41, 42, 43, 44, 45 }, pk.EVs);
        Assert.Equal(new[] { 2, 1, 0, 0, 0, 31 }, pk.IVs);
        Assert.True(pk.AbilityBit);
        Assert.Equal(12345, pk.TID);
        Assert.Equal(2, pk.SID);
        Assert.Equal(0xDEADBEEFu, pk.PID);
        Assert.Equal("TREE", pk.Nickname);
        Assert.Equal(70, pk.Friendship);
    }
}
