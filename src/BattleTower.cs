/*
 * Lists the Battle Tower records held in a Gen 3 save's first block and copies a chosen party
 * member into the host's Pokémon editor. The constructor scans five fixed slots, keeping each
 * non-empty slot's offset in Records beside its name in LB_Records. Selecting a record fills the
 * label and sprite and lists its non-empty members, whose offsets go to Members. Load reads the
 * selected member into a PK3 and hands it to PopulateFields. Each offset list runs in step with
 * its list box, so a selection index also indexes that list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PKHeX.Core;

namespace Test {
    /// <summary>
    /// Lists the Battle Tower trainers that a Ruby/Sapphire or Emerald save received by mixing records.
    /// </summary>
    public partial class BattleTower : Form {
        // Facility class -> Spr_RS_<name> sprite; '-' has no sprite.
        private static readonly string[] ClassesRS = ("- - - Aroma_Lady Ruin_Maniac Interviewer Tuber_F Tuber_M Cooltrainer_M Cooltrainer_F Hex_Maniac Lady Beauty Rich_Boy PokéManiac Swimmer_M Black_Belt Guitarist Kindler Camper Bug_Maniac Psychic_M Psychic_F Gentleman - - - - - School_Kid_M School_Kid_F Sr_and_Jr Pokéfan_M Pokéfan_F Expert_M Expert_F Youngster - Fisherman Triathlete_Biker_M Triathlete_Biker_F Triathlete_Runner_M Triathlete_Runner_F Triathlete_Swimmer_M Triathlete_Swimmer_F Dragon_Tamer Bird_Keeper Ninja_Boy Battle_Girl Parasol_Lady Swimmer_F Picnicker Twins Sailor - - Collector - - - - - - - Pokémon_Breeder_M Pokémon_Breeder_F Pokémon_Ranger_M Pokémon_Ranger_F - - - Lass Bug_Catcher Hiker Young_Couple Old_Couple Sis_and_Bro").Split(' ');
        /// <summary>
        /// The games order classes differently: byte 3 is Aroma_Lady in ClassesRS but Cooltrainer_M
        /// here.
        /// </summary>
        private static readonly string[] ClassesE = ("Hiker - Pokémon_Breeder_F Cooltrainer_M Bird_Keeper Collector - Swimmer_M - Expert_M Black_Belt - Hex_Maniac Aroma_Lady Ruin_Maniac Interviewer Tuber_F Tuber_M Cooltrainer_F Lady Beauty Rich_Boy Expert_F PokéManiac - Guitarist Kindler Camper Picnicker Bug_Maniac Psychic_M Psychic_F Gentleman - - - - - School_Kid_M School_Kid_F Sr_and_Jr Pokéfan_M Pokéfan_F Youngster - Fisherman Triathlete_Biker_M Triathlete_Biker_F Triathlete_Runner_M Triathlete_Runner_F Triathlete_Swimmer_M Triathlete_Swimmer_F Dragon_Tamer Ninja_Boy Battle_Girl Parasol_Lady Swimmer_F Twins Sailor - - - - - - - Pokémon_Breeder_M Bug_Catcher Pokémon_Ranger_M Pokémon_Ranger_F - Lass Young_Couple Old_Couple Sis_and_Bro").Split(' ');

        private readonly byte[] Small;
        private readonly bool Emerald;
        private readonly IPKMView PKMEditor;
        private readonly List<int> Records = new List<int>();
        private readonly List<int> Members = new List<int>();

        public BattleTower(SaveFile sav, IPKMView pkmEditor) {
            InitializeComponent();
            // Throws InvalidCastException unless the save is a SAV3.
            Small = ((SAV3)sav).Small;
            // Every version but E, including R, S and RS, is read with the Ruby/Sapphire layout.
            Emerald = sav.Version == GameVersion.E;
            PKMEditor = pkmEditor;
            for (int i = 0; i < 5; i++) {
                // Slot 2, for example, starts at 0x738 + 2*0xEC = 0x910 in Emerald and at 0x14C +
                // 2*0xA4 = 0x294 otherwise.
                int ofs = (Emerald ? 0x738 : 0x14C) + i * (Emerald ? 0xEC : 0xA4);
                // A slot whose first party member has species 0 is empty.
                if (ReadU16(ofs + PartyOffset) == 0)
                    continue;
                Records.Add(ofs);
                LB_Records.Items.Add(StringConverter3.GetString(Small, ofs + 0x04, 8));
            }
            // Setting the index raises SelectedIndexChanged, which fills the details; that handler
            // must not run with no records, as it indexes Records by the selection.
            if (Records.Count > 0)
                LB_Records.SelectedIndex = 0;
        }

        private int PartyOffset => Emerald ? 0x34 : 0x1C;

        private ushort ReadU16(int ofs) => BitConverter.ToUInt16(Small, ofs);

        private void LB_Records_SelectedIndexChanged(object sender, EventArgs e) {
            int ofs = Records[LB_Records.SelectedIndex];
            var classes = Emerald ? ClassesE : ClassesRS;
            // A class byte past the table's end shows as '-', like a class without a sprite.
            string name = Small[ofs + 0x01] < classes.Length ? classes[Small[ofs + 0x01]] : "-";
            // GetObject gives null for a name with no resource, which leaves the picture empty.
            PB_Sprite.Image = name == "-" ? null : (Bitmap)Properties.Resources.ResourceManager.GetObject("Spr_RS_" + name);
            // A zero mode byte at +0x00 means Lv. 50; any other value means Open Level.
            L_Trainer.Text = $"{name.Replace('_', ' ')}\nTrainer ID: {ReadU16(ofs + 0x0C)}\nWin streak: {ReadU16(ofs + 0x02)}\n"
                + (Small[ofs] == 0 ? "Lv. 50" : "Open Level");
            LB_Party.Items.Clear();
            Members.Clear();
            // Members are 0x2C bytes apart, so Emerald member 2 starts at record + 0x34 + 0x58.
            for (int i = 0; i < (Emerald ? 4 : 3); i++) {
                int member = ofs + PartyOffset + i * 0x2C;
                if (ReadU16(member) == 0)
                    continue;
                Members.Add(member);
                LB_Party.Items.Add($"{StringConverter3.GetString(Small, member + 0x20, 11)} Lv. {Small[member + 0x0C]}");
            }
            if (Members.Count > 0)
                LB_Party.SelectedIndex = 0;
        }

        private void B_Load_Click(object sender, EventArgs e) {
            // No party entry is selected when there are no records or the record has no filled
            // members.
            if (LB_Party.SelectedIndex < 0)
                return;
            int member = Members[LB_Party.SelectedIndex];
            // Bits 0-29 hold six 5-bit IVs in IVs array order, and bit 31 holds the ability bit.
            uint ivs = BitConverter.ToUInt32(Small, member + 0x18);
            // Low half TID, high half SID: 0x00023039 gives TID 12345 and SID 2.
            uint id = BitConverter.ToUInt32(Small, member + 0x14);
            var pk = new PK3 {
                Species = ReadU16(member),
                HeldItem = ReadU16(member + 0x02),
                CurrentLevel = Small[member + 0x0C],
                TID = (int)(id & 0xFFFF),
                SID = (int)(id >> 16),
                AbilityBit = (ivs >> 31) != 0,
                PID = BitConverter.ToUInt32(Small, member + 0x1C),
                Nickname = StringConverter3.GetString(Small, member + 0x20, 11),
                Friendship = Small[member + 0x2B],
            };
            for (int i = 0; i < 4; i++) {
                pk.Moves[i] = ReadU16(member + 0x04 + 2 * i);
                // Two bits per move, move 0 lowest: 0b11100100 gives 0, 1, 2, 3.
                pk.PPUps[i] = (Small[member + 0x0D] >> (2 * i)) & 3;
            }
            for (int i = 0; i < 6; i++) {
                pk.EVs[i] = Small[member + 0x0E + i];
                pk.IVs[i] = (int)(ivs >> (5 * i)) & 0x1F;
            }
            PKMEditor.PopulateFields(pk);
        }
    }
}
