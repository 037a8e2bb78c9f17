using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.ImportTile;

using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// The tile importer's grid: the layout chosen decides which tiles are used, and the swaps
    /// move tiles only among those.
    /// </summary>
    public class ToolWindowsTests
    {
        [Fact]
        public void TileLayoutNamesColumnsThenRowsAndSwapStaysInsideIt()
        {
            // OneByTwo is one column of two rows, so the tiles in use are 0 and 5 (index = row * 5 + column).
            for (int i = 0; i < Persist.ITEM_COUNT; i++) Persist.TileItems[i].Clear();
            Persist.TileLayout = (int)ETileLayout.OneByTwo;
            Persist.TileItems[0].Filespec = "north.asc";
            Persist.TileItems[5].Filespec = "south.asc";
            try
            {
                using (xformImportTile cForm = new xformImportTile())
                {
                    cForm.Show();
                    Application.DoEvents();
                    TileControl cTiles = (TileControl)cForm.Controls.Find("tileControlMain", true).Single();
                    TileItem[] aItems = cTiles.Groups["TileGroupMain"].Items.ToArray();
                    Assert.Equal("north", aItems[0].Elements[1].Text);
                    Assert.Equal("south", aItems[5].Elements[1].Text);
                    Assert.Null(aItems[1].Elements[1].Text);

                    ((SimpleButton)cForm.Controls.Find("simpleButtonSwapVert", true).Single()).PerformClick();

                    Assert.Equal("south.asc", Persist.TileItems[0].Filespec);
                    Assert.Equal("north.asc", Persist.TileItems[5].Filespec);
                    Assert.Equal("south", aItems[0].Elements[1].Text);
                    Assert.Equal("north", aItems[5].Elements[1].Text);
                    cForm.Close();
                }
            }
            finally
            {
                for (int i = 0; i < Persist.ITEM_COUNT; i++) Persist.TileItems[i].Clear();
                Persist.TileLayout = (int)ETileLayout.TwoByTwo;
            }
        }
    }
}
