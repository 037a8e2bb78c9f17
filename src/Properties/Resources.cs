/*
 * Exposes embedded bitmap images as static read-only properties on the internal partial Resources
 * class. Each getter asks the class's ResourceManager for the object stored under the property's
 * own name, passes resourceCulture to choose the culture, and casts the result to
 * System.Drawing.Bitmap. Nothing is cached at this level, so every read of a property repeats the
 * lookup. The properties share only the ResourceManager and resourceCulture members, have no order
 * in which they must be called, and none depends on another.
 */
namespace QUAMERA.HMES.Properties
{
internal partial class Resources
{
    /// <summary>
    /// The getter runs on every read, because it is an expression-bodied property and not a stored
    /// field. nameof turns the property name into the string "imgDeviceModifierWeightmapGenerator"
    /// at compile time, and that string is the lookup key. If the property is renamed, the key
    /// changes with it, so the resource entry must be renamed as well. If no entry has that name,
    /// GetObject returns null, and the cast passes null through to the caller. If the entry exists
    /// but holds something other than a Bitmap, the explicit cast throws InvalidCastException when
    /// the property is read.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgDeviceModifierWeightmapGenerator => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgDeviceModifierWeightmapGenerator), resourceCulture);

    /// <summary>
    /// resourceCulture is passed as the culture argument of GetObject. When it is null,
    /// ResourceManager uses the current thread's UI culture. If a culture-specific entry is
    /// missing, the lookup falls back through parent cultures to the neutral resources. A localized
    /// copy of imgDice therefore wins over the neutral one only if such an entry exists for the
    /// active culture chain.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgDice => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgDice), resourceCulture);

    internal static global::System.Drawing.Bitmap imgDocumentInfo => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgDocumentInfo), resourceCulture);

    /// <summary>
    /// The getter keeps no reference to what GetObject returns. Whether two reads of imgDownload
    /// give the same Bitmap instance therefore depends on ResourceManager, not on this code.
    /// Callers that compare images by reference should not rely on identity. A caller that needs
    /// the image often can read it once and keep the reference.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgDownload => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgDownload), resourceCulture);

    /// <summary>
    /// The _32x32 suffix is only part of the key string "imgDownload_32x32". This is a separate
    /// resource entry from imgDownload, and the code links the two in no way. Replacing one leaves
    /// the other unchanged, and either can be missing while the other resolves.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgDownload_32x32 => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgDownload_32x32), resourceCulture);

    /// <summary>
    /// Like every property here, this one is a plain key lookup followed by a cast, with no
    /// argument checks or side effects of its own. The only failures that can reach the caller come
    /// from GetObject or from the Bitmap cast.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgEnableDisable => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgEnableDisable), resourceCulture);

    /// <summary>
    /// imgEventLog and the imgEventLog* properties after it are six independent lookups that happen
    /// to share a name prefix. The code keeps no list or mapping over them, so a caller that
    /// chooses among them by some level must do that mapping itself. Adding a new variant means
    /// adding both a property and a matching resource entry.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgEventLog => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgEventLog), resourceCulture);

    internal static global::System.Drawing.Bitmap imgEventLogDebug => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgEventLogDebug), resourceCulture);

    internal static global::System.Drawing.Bitmap imgEventLogError => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgEventLogError), resourceCulture);

    internal static global::System.Drawing.Bitmap imgEventLogInformation => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgEventLogInformation), resourceCulture);

    internal static global::System.Drawing.Bitmap imgEventLogSystem => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgEventLogSystem), resourceCulture);

    internal static global::System.Drawing.Bitmap imgEventLogWarning => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgEventLogWarning), resourceCulture);

    internal static global::System.Drawing.Bitmap imgExclamation => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgExclamation), resourceCulture);

    internal static global::System.Drawing.Bitmap imgFileType => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgFileType), resourceCulture);

    internal static global::System.Drawing.Bitmap imgFrameSeqHeightmap => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgFrameSeqHeightmap), resourceCulture);

    internal static global::System.Drawing.Bitmap imgFrameSeqImage => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgFrameSeqImage), resourceCulture);

    /// <summary>
    /// imgHeightmap, imgHeightmapColor, imgHeightmapEditorSendTo and imgHeightmapFile are four
    /// distinct keys. Looking up the shorter name never returns a longer-named entry, and the
    /// reverse is also true.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgHeightmap => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgHeightmap), resourceCulture);

    internal static global::System.Drawing.Bitmap imgHeightmapColor => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgHeightmapColor), resourceCulture);

    internal static global::System.Drawing.Bitmap imgHeightmapEditorSendTo => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgHeightmapEditorSendTo), resourceCulture);

    internal static global::System.Drawing.Bitmap imgHeightmapFile => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgHeightmapFile), resourceCulture);

    internal static global::System.Drawing.Bitmap imgHelp => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgHelp), resourceCulture);

    /// <summary>
    /// imgIconDisabled and imgIconEnabled are separate entries. The code does not derive either one
    /// from the other, so both must be present in the resources for callers that switch between
    /// them.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgIconDisabled => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgIconDisabled), resourceCulture);

    internal static global::System.Drawing.Bitmap imgIconEnabled => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgIconEnabled), resourceCulture);

    internal static global::System.Drawing.Bitmap imgIconEqual => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgIconEqual), resourceCulture);

    internal static global::System.Drawing.Bitmap imgIconPlus => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgIconPlus), resourceCulture);

    internal static global::System.Drawing.Bitmap imgIconQuestion => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgIconQuestion), resourceCulture);

    internal static global::System.Drawing.Bitmap imgImageColorPicker => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgImageColorPicker), resourceCulture);

    internal static global::System.Drawing.Bitmap imgInformation => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInformation), resourceCulture);

    internal static global::System.Drawing.Bitmap imgInformationComment => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInformationComment), resourceCulture);

    /// <summary>
    /// The imgInternet* properties from here to imgInternetYouTube each read their own key and are
    /// unrelated in code. Editing one of these entries has no effect on the others.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgInternet => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInternet), resourceCulture);

    internal static global::System.Drawing.Bitmap imgInternetBlog => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInternetBlog), resourceCulture);

    internal static global::System.Drawing.Bitmap imgInternetDiscord => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInternetDiscord), resourceCulture);

    internal static global::System.Drawing.Bitmap imgInternetDownload => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInternetDownload), resourceCulture);

    internal static global::System.Drawing.Bitmap imgInternetExclamation => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInternetExclamation), resourceCulture);

    internal static global::System.Drawing.Bitmap imgInternetFacebook => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInternetFacebook), resourceCulture);

    internal static global::System.Drawing.Bitmap imgInternetGoogleDrive => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInternetGoogleDrive), resourceCulture);

    internal static global::System.Drawing.Bitmap imgInternetInstagram => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInternetInstagram), resourceCulture);

    internal static global::System.Drawing.Bitmap imgInternetPatreon => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInternetPatreon), resourceCulture);

    internal static global::System.Drawing.Bitmap imgInternetPatreon_32x32 => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInternetPatreon_32x32), resourceCulture);

    internal static global::System.Drawing.Bitmap imgInternetPayPal => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInternetPayPal), resourceCulture);

    internal static global::System.Drawing.Bitmap imgInternetPayPal_100x28 => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInternetPayPal_100x28), resourceCulture);

    internal static global::System.Drawing.Bitmap imgInternetShopify => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInternetShopify), resourceCulture);

    internal static global::System.Drawing.Bitmap imgInternetTwitch => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInternetTwitch), resourceCulture);

    internal static global::System.Drawing.Bitmap imgInternetTwitter => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInternetTwitter), resourceCulture);

    internal static global::System.Drawing.Bitmap imgInternetYouTube => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgInternetYouTube), resourceCulture);

    internal static global::System.Drawing.Bitmap imgItemAdd => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgItemAdd), resourceCulture);

    internal static global::System.Drawing.Bitmap imgItemMoveDown => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgItemMoveDown), resourceCulture);

    internal static global::System.Drawing.Bitmap imgItemMoveUp => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgItemMoveUp), resourceCulture);

    internal static global::System.Drawing.Bitmap imgItemRemove => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgItemRemove), resourceCulture);

    internal static global::System.Drawing.Bitmap imgLicenseAccept => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgLicenseAccept), resourceCulture);

    internal static global::System.Drawing.Bitmap imgLicenseError => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgLicenseError), resourceCulture);

    internal static global::System.Drawing.Bitmap imgLightbulb => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgLightbulb), resourceCulture);

    internal static global::System.Drawing.Bitmap imgLightIndicator => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgLightIndicator), resourceCulture);

    internal static global::System.Drawing.Bitmap imgLock => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgLock), resourceCulture);

    internal static global::System.Drawing.Bitmap imgLock_32x32 => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgLock_32x32), resourceCulture);

    internal static global::System.Drawing.Bitmap imgLogoUnreal => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgLogoUnreal), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMarkerPin => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMarkerPin), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMaskGenerator => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMaskGenerator), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMaskViewModeBase => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMaskViewModeBase), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMaskViewModeMask => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMaskViewModeMask), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMaskViewModeOverlay => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMaskViewModeOverlay), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMaterialAutoMaterial => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMaterialAutoMaterial), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMaterialColorset => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMaterialColorset), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMaterialGrayscale => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMaterialGrayscale), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMaterialLayer => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMaterialLayer), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMaterialSplatmap => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMaterialSplatmap), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMaterialTexture => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMaterialTexture), resourceCulture);

    /// <summary>
    /// The imgMenuEdit* and imgMenuFile* properties that follow are independent lookups. The code
    /// does not group them into menus; any such arrangement lives with the callers that read these
    /// properties.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgMenuEditClear => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuEditClear), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuEditClone => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuEditClone), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuEditCopy => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuEditCopy), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuEditCut => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuEditCut), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuEditDelete => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuEditDelete), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuEditDuplicate => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuEditDuplicate), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuEditPaste => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuEditPaste), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuEditPreviousData => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuEditPreviousData), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuEditProperties => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuEditProperties), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuEditRedo => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuEditRedo), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuEditRename => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuEditRename), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuEditRepeat => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuEditRepeat), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuEditSelectByName => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuEditSelectByName), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuEditSelectNone => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuEditSelectNone), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuEditUndo => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuEditUndo), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuFileClose => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuFileClose), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuFileCloseAll => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuFileCloseAll), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuFileExport => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuFileExport), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuFileImport => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuFileImport), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuFileNew => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuFileNew), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuFileOpen => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuFileOpen), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuFileRecent => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuFileRecent), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuFileSave => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuFileSave), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuFileSaveAs => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuFileSaveAs), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuFileSaveIncremental => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuFileSaveIncremental), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuFileSplit => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuFileSplit), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuFileStitch => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuFileStitch), resourceCulture);

    /// <summary>
    /// imgMenuToolsFileScreenshot, imgMenuToolsFormCenter and imgMenuToolsSetFormSize follow the
    /// same single-key pattern. Their key strings must match the property names character for
    /// character, including case, unless the ResourceManager has been told to ignore case.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgMenuToolsFileScreenshot => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuToolsFileScreenshot), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuToolsFormCenter => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuToolsFormCenter), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMenuToolsSetFormSize => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMenuToolsSetFormSize), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMeshShaded => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMeshShaded), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMeshSolid => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMeshSolid), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMeshWire => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMeshWire), resourceCulture);

    internal static global::System.Drawing.Bitmap imgModify => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgModify), resourceCulture);

    /// <summary>
    /// The digits in imgMouseSpeed025 through imgMouseSpeed8 are only characters in the key, and
    /// the getter parses no value from them. They are declared in name order, not numeric order:
    /// 025, 05, 1, 16, 2, 4, 8. A caller that picks one by a numeric setting needs its own mapping
    /// to these properties.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgMouseSpeed025 => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMouseSpeed025), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMouseSpeed05 => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMouseSpeed05), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMouseSpeed1 => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMouseSpeed1), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMouseSpeed16 => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMouseSpeed16), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMouseSpeed2 => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMouseSpeed2), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMouseSpeed4 => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMouseSpeed4), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMouseSpeed8 => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMouseSpeed8), resourceCulture);

    /// <summary>
    /// imgMouseWheelSpeed025 through imgMouseWheelSpeed8 are a different set of keys from the
    /// imgMouseSpeed* ones. This set has no "16" entry. Because no code enumerates either set, a
    /// caller expecting a matching wheel image for every speed must allow for that gap.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgMouseWheelSpeed025 => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMouseWheelSpeed025), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMouseWheelSpeed05 => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMouseWheelSpeed05), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMouseWheelSpeed1 => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMouseWheelSpeed1), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMouseWheelSpeed2 => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMouseWheelSpeed2), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMouseWheelSpeed4 => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMouseWheelSpeed4), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMouseWheelSpeed8 => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMouseWheelSpeed8), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMoveDown => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMoveDown), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMoveUp => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMoveUp), resourceCulture);

    internal static global::System.Drawing.Bitmap imgMoveUpDown => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgMoveUpDown), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNewPlus => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNewPlus), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoFile => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoFile), resourceCulture);

    /// <summary>
    /// imgNoisemapShapeDefault and the imgNoisemapShape* properties down to
    /// imgNoisemapShapeVSmallInverse are about twenty independent lookups. Nothing here ties a
    /// shape value to its image, so any selection by shape happens in the calling code.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgNoisemapShapeDefault => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeDefault), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoisemapShapeHighCutFastDecrease => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeHighCutFastDecrease), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoisemapShapeHighCutSlowDecrease => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeHighCutSlowDecrease), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoisemapShapeHighCutSweep => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeHighCutSweep), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoisemapShapeLowCutFastIncrease => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeLowCutFastIncrease), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoisemapShapeLowCutSlowIncrease => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeLowCutSlowIncrease), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoisemapShapeLowCutSweep => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeLowCutSweep), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoisemapShapeSawtoothHiLo => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeSawtoothHiLo), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoisemapShapeSawtoothLoHi => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeSawtoothLoHi), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoisemapShapeSquarewaveHiLoLarge => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeSquarewaveHiLoLarge), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoisemapShapeSquarewaveHiLoSmall => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeSquarewaveHiLoSmall), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoisemapShapeSquarewaveLoHiLarge => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeSquarewaveLoHiLarge), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoisemapShapeSquarewaveLoHiSmall => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeSquarewaveLoHiSmall), resourceCulture);

    /// <summary>
    /// The Inverse variants, such as imgNoisemapShapeUInverse, are separate entries. They are not
    /// flipped at run time from the base image, so each one must exist in the resources.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgNoisemapShapeU => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeU), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoisemapShapeUInverse => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeUInverse), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoisemapShapeV => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeV), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoisemapShapeVInverse => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeVInverse), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoisemapShapeVSmall => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeVSmall), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNoisemapShapeVSmallInverse => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNoisemapShapeVSmallInverse), resourceCulture);

    internal static global::System.Drawing.Bitmap imgNormalmapConverter => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgNormalmapConverter), resourceCulture);

    /// <summary>
    /// imgObjectSwap, imgObjectSwapA and imgObjectSwapB are three unrelated keys. Reading one has
    /// no effect on the others, and one can be missing without affecting the rest.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgObjectHold => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgObjectHold), resourceCulture);

    internal static global::System.Drawing.Bitmap imgObjectSwap => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgObjectSwap), resourceCulture);

    internal static global::System.Drawing.Bitmap imgObjectSwapA => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgObjectSwapA), resourceCulture);

    internal static global::System.Drawing.Bitmap imgObjectSwapB => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgObjectSwapB), resourceCulture);

    internal static global::System.Drawing.Bitmap imgOriginAxes => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgOriginAxes), resourceCulture);

    internal static global::System.Drawing.Bitmap imgPainterMask => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgPainterMask), resourceCulture);

    internal static global::System.Drawing.Bitmap imgPainterRegion => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgPainterRegion), resourceCulture);

    internal static global::System.Drawing.Bitmap imgPanResetCenter => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgPanResetCenter), resourceCulture);

    internal static global::System.Drawing.Bitmap imgPanResetOrigin => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgPanResetOrigin), resourceCulture);

    /// <summary>
    /// The imgPrimitive* properties from here to imgPrimitiveDisc are independent lookups, like all
    /// the others. There is no shared fallback image, so a missing entry makes that property return
    /// null.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgPrimitiveCone => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgPrimitiveCone), resourceCulture);

    internal static global::System.Drawing.Bitmap imgPrimitiveCube => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgPrimitiveCube), resourceCulture);

    internal static global::System.Drawing.Bitmap imgPrimitiveCylinder => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgPrimitiveCylinder), resourceCulture);

    internal static global::System.Drawing.Bitmap imgPrimitiveDiamond => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgPrimitiveDiamond), resourceCulture);

    /// <summary>
    /// A new image is added by declaring one more property in this same form. The property name and
    /// the resource entry name must be identical, because nameof makes the name the key.
    /// </summary>
    internal static global::System.Drawing.Bitmap imgPrimitiveDisc => (global::System.Drawing.Bitmap) ResourceManager.GetObject(nameof (imgPrimitiveDisc), resourceCulture);
}
}
