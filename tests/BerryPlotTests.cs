/*
 * Tests the plug-in's entry points against a bare menu and the Editor double. Load passes the
 * editor as both of Initialize's first two arguments, along with a MenuStrip holding a Tools item,
 * and returns the first item placed under Tools. The tests check that item's starting state, that
 * an RS or Emerald save enables it while FRLG does not, and that TryLoadFile declines a file.
 */
using System.Windows.Forms;
using Test;
using Xunit;

public class BerryPlotTests {
    private static (BerryPlot, Editor, ToolStripMenuItem) Load() {
        var tools = new ToolStripMenuItem("Tools") { Name = "Menu_Tools" };
        var menu = new MenuStrip();
        menu.Items.Add(tools);
        var editor = new Editor();
        var plugin = new BerryPlot();
        plugin.Initialize(editor, editor, menu);
        return (plugin, editor, (ToolStripMenuItem)tools.DropDownItems[0]);
    }

    [Fact]
    public void Initialize_AddsDisabledItemUnderTools() {
        var (_, _, item) = Load();
        Assert.Equal("Mixed Records Battle Tower", item.Text);
        Assert.NotNull(item.Image);
        Assert.False(item.Enabled);
    }

    [Theory]
    [InlineData(Saves.RS, true)]
    [InlineData(Saves.E, true)]
    [InlineData(Saves.FRLG, false)]
    public void NotifySaveLoaded_EnablesForRubySapphireAndEmerald(uint game, bool enabled) {
        var (plugin, editor, item) = Load();
        editor.SAV = Saves.Make(game);
        plugin.NotifySaveLoaded();
        Assert.Equal(enabled, item.Enabled);
    }

    [Fact]
    public void TryLoadFile_TakesNoAction() {
        Assert.False(new BerryPlot().TryLoadFile("save.sav"));
    }
}
