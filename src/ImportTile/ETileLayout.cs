namespace QUAMERA.HMES.ImportTile
{
    /// <summary>
    /// The tile grids of the tile importer, in the order of its layout list; Persist.TileLayout
    /// holds the position (6, the default, is TwoByTwo). Both words count tiles, one to five.
    /// </summary>
    internal enum ETileLayout
    {
        OneByOne,
        OneByTwo,
        OneByThree,
        OneByFour,
        OneByFive,
        TwoByOne,
        TwoByTwo,
        TwoByThree,
        TwoByFour,
        TwoByFive,
        ThreeByOne,
        ThreeByTwo,
        ThreeByThree,
        ThreeByFour,
        ThreeByFive,
        FourByOne,
        FourByTwo,
        FourByThree,
        FourByFour,
        FourByFive,
        FiveByOne,
        FiveByTwo,
        FiveByThree,
        FiveByFour,
        FiveByFive,
    }
}
