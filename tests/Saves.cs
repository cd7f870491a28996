/*
 * Creates the save images and the Editor double used by the window and plug-in tests. Make stores
 * the game code at 0xAC, runs the caller's fill, and copies the block to sector 0 of a 128 KiB
 * image with the sector signature and a zero counter, which SAV3 then picks as the active block.
 * Editor keeps the last PKM handed to it.
 */
using System;
using PKHeX.Core;

/// <summary>Builds Gen 3 saves for the tests: one slot, whose first block the caller fills.</summary>
static class Saves {
    public const uint RS = 0, FRLG = 1, E = 0x1234ABCD;

    public static SAV3 Make(uint game, Action<byte[]> fill = null) {
        var small = new byte[0xF80];
        BitConverter.GetBytes(game).CopyTo(small, 0xAC);
        fill?.Invoke(small);
        var data = new byte[0x20000];
        small.CopyTo(data, 0);
        BitConverter.GetBytes(0x08012025u).CopyTo(data, 0xFF8);
        return new SAV3(data);
    }

    /// <summary>Gen 3 text of letters, ended by 0xFF.</summary>
    public static void Text(byte[] data, int offset, string text) {
        for (int i = 0; i < text.Length; i++)
            data[offset + i] = (byte)(text[i] >= 'a' ? 0xD5 + text[i] - 'a' : 0xBB + text[i] - 'A');
        data[offset + text.Length] = 0xFF;
    }

    public static void U16(byte[] data, int offset, int value) => BitConverter.GetBytes((ushort)value).CopyTo(data, offset);
}

class Editor : ISaveFileProvider, IPKMView {
    public SaveFile SAV { get; set; }
    public PKM Loaded;
    public void PopulateFields(PKM pk) => Loaded = pk;
}
