/*
 * Tests the static tile helpers of Test3 and Test4 with fixed seeds and boundary tiles.
 * Test3.GetTiles turns one seed into six tiles and Test4.GetTiles into four. IsAccessible is
 * checked on each side of its accepted range, and Test3.IsUnderBridge on a tile and its neighbour.
 */
using Test;
using Xunit;

public class PartyGenTests {
    [Fact]
    public void Test3_GetTiles_MapsZeroTo447() {
        // Seed 0 steps to 12345, whose top 16 bits are 0.
        Assert.Equal(new uint[] { 447, 149, 291, 351, 369, 78 }, Test3.GetTiles(0));
    }

    [Fact]
    public void Test3_GetTiles_RedrawsDrawsUnder4() {
        // Seed 160 steps to 0x1BF13459: 0x1BF1 % 447 = 1, which fills no slot.
        Assert.Equal(new uint[] { 257, 294, 204, 102, 47, 293 }, Test3.GetTiles(160));
    }

    /// <summary>
    /// 4 and 447 pass while their neighbours 3 and 448 fail; 105 fails although it lies between
    /// them.
    /// </summary>
    [Theory]
    [InlineData(3u, false)]
    [InlineData(4u, true)]
    [InlineData(105u, false)]
    [InlineData(447u, true)]
    [InlineData(448u, false)]
    public void Test3_IsAccessible(uint tile, bool accessible) {
        Assert.Equal(accessible, Test3.IsAccessible(tile));
    }

    [Fact]
    public void Test3_IsUnderBridge_OnlyTile132() {
        Assert.True(Test3.IsUnderBridge(132));
        Assert.False(Test3.IsUnderBridge(133));
    }

    [Fact]
    public void Test4_GetTiles_TakesBytesMostSignificantFirst() {
        // 0x12 -> 18; 0xFF at i=1 -> 123+132; 0x34 -> 52+264; 0x56 -> 86+396.
        Assert.Equal(new uint[] { 18, 255, 316, 482 }, Test4.GetTiles(0x12FF3456));
    }

    [Fact]
    public void Test4_IsAccessible_UpTo528() {
        Assert.True(Test4.IsAccessible(528));
        Assert.False(Test4.IsAccessible(529));
    }
}
