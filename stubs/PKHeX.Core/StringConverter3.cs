// Stand-in for PKHeX.Core's Gen 3 text decoder (international characters).
using System.Text;

namespace PKHeX.Core {
    public static class StringConverter3 {
        /// <summary>Decodes up to <paramref name="count"/> bytes, stopping at the 0xFF terminator.</summary>
        public static string GetString(byte[] data, int offset, int count) {
            var text = new StringBuilder();
            for (int i = offset; i < offset + count && data[i] != 0xFF; i++) {
                char c = GetChar(data[i]);
                if (c != '\0')
                    text.Append(c);
            }
            return text.ToString();
        }

        /// <summary>
        /// This stub drops every byte outside these ranges, whereas PKHeX's Gen 3 table also
        /// decodes accented letters and symbols.
        /// </summary>
        private static char GetChar(byte b) => b switch {
            0x00 => ' ',
            >= 0xA1 and <= 0xAA => (char)('0' + b - 0xA1),
            >= 0xAB and <= 0xAE => "!?.-"[b - 0xAB],
            0xB4 => '\'',
            0xB8 => ',',
            0xBA => '/',
            >= 0xBB and <= 0xD4 => (char)('A' + b - 0xBB),
            >= 0xD5 and <= 0xEE => (char)('a' + b - 0xD5),
            _ => '\0',
        };
    }
}
