// Stand-in for PKHeX.Core's Gen 3 save file: finds the active slot's first data block and the game.
using System;

namespace PKHeX.Core {
    public sealed class SAV3 : SaveFile {
        /// <summary>The 0xF80 data bytes of the active slot's sector with id 0.</summary>
        public readonly byte[] Small = new byte[0xF80];

        public SAV3(byte[] data) {
            // Slots 0 and 1 are sectors 0..27; a sector counts only when its signature matches,
            // and the active slot's sectors carry the higher save counter.
            int small = -1;
            uint counter = 0;
            for (int i = 0; i < Math.Min(28, data.Length / 0x1000); i++) {
                int ofs = i * 0x1000;
                if (BitConverter.ToUInt32(data, ofs + 0xFF8) != 0x08012025 || BitConverter.ToUInt16(data, ofs + 0xFF4) != 0)
                    continue;
                uint saveCounter = BitConverter.ToUInt32(data, ofs + 0xFFC);
                if (small < 0 || saveCounter > counter) {
                    small = ofs;
                    counter = saveCounter;
                }
            }
            Array.Copy(data, small, Small, 0, Small.Length);
            Version = BitConverter.ToUInt32(Small, 0xAC) switch {
                0 => GameVersion.RS,
                1 => GameVersion.FRLG,
                _ => GameVersion.E,
            };
        }
    }
}
