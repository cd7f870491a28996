/*
 * Turns a 32-bit seed into tile numbers and classifies them. Test3 steps a linear congruential
 * generator and keeps six tiles from 4 to 447. Test4 slices the seed's four bytes into one tile
 * per block of 132.
 */
using System.Windows.Forms;

namespace Test {
    public static class Test3 {

        public static uint[] GetTiles(uint seed) {
            int i = 0;
            uint[] tiles = new uint[6];
            uint k = 0;

            while (i < 6) {
                seed = 0x41C64E6D * seed + 0x00003039;
                // The upper 16 bits mod 447 give 0..446, and 0 is mapped to 447, so k is 1..447.
                // Values below 4 are redrawn, and the seed keeps advancing until six tiles are
                // kept.
                k = (seed >> 16) % 447;
                if (k == 0) k = 447;
                if (k < 4) continue;
                tiles[i] = k;
                i++;
            }

            return tiles;
        }

        public static bool IsAccessible(uint tile) {
            switch (tile) {
                // This range is checked before the listed tiles are excluded.
                case uint n when (n < 4 || n > 447): return false;
                case 105: return false;
                case 119: return false;
                case 132: return false;
                case 144: return false;
                case 296: return false;
                case 297: return false;
                case 298: return false;
                default: return true;
            }
        }

        public static bool IsUnderBridge(uint tile) {
            switch (tile) {
                case 132: return true;
                default: return false;
            }
        }
    }

    public static class Test4 {

        public static uint[] GetTiles(uint seed) {
            int i = 0;
            uint[] tiles = new uint[4];

            while (i < 4) {
                // Bytes are taken from the most significant first. For example, seed 0xFF000000 at
                // i=0 gives 255 % 132 = 123. Tile i always falls in 132*i to 132*i+131, so the
                // largest possible tile is 527.
                tiles[i] = (uint)(((seed >> (24 - 8 * i)) & 0xFF) % 132 + 132 * i);
                i++;
            }

            return tiles;
        }

        public static bool IsAccessible(uint tile) {
            switch (tile) {
                case uint n when (n > 528): return false;
                default: return true;
            }
        }
    }
}
