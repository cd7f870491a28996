// Stand-in for PKHeX.Core's Pokémon types: the fields that the Battle Tower window hands to the editor.
namespace PKHeX.Core {
    public abstract class PKM {
        /// <summary>The games' internal species index, as Gen 3 stores it.</summary>
        public int Species { get; set; }
        public int HeldItem { get; set; }
        public int[] Moves { get; set; } = new int[4];
        public int[] PPUps { get; set; } = new int[4];
        public int CurrentLevel { get; set; }
        /// <summary>HP, Atk, Def, Spe, SpA, SpD.</summary>
        public int[] EVs { get; set; } = new int[6];
        /// <summary>HP, Atk, Def, Spe, SpA, SpD.</summary>
        public int[] IVs { get; set; } = new int[6];
        public bool AbilityBit { get; set; }
        public int TID { get; set; }
        public int SID { get; set; }
        public uint PID { get; set; }
        public string Nickname { get; set; }
        public int Friendship { get; set; }
    }

    public sealed class PK3 : PKM { }
}
