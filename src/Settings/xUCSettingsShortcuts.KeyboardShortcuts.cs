/*
 * Describes the application's keyboard and mouse shortcuts as read-only string properties of a
 * nested class, so that a DevExpress PropertyGridControl can list them. Each getter returns a
 * fixed literal, and its attributes give the grid a category heading, a row caption and help text.
 * The outer control's SheetInitialize gives a new instance to the grid as its SelectedObject, and
 * the grid reads the attributes through the component model. GetShortcutsList in the other part of
 * the class writes the same texts out by hand, so the two must be edited together.
 */
using System.ComponentModel;
using DevExpress.XtraVerticalGrid;

namespace QUAMERA.HMES.Settings;

internal partial class xUCSettingsShortcuts
{
	/// <summary>
	/// Has no fields and only getter properties, so every instance returns the same values and one
	/// can replace another freely. The grid finds rows by reflecting over public properties. A new
	/// public property therefore appears in the grid with no other change, but GetShortcutsList
	/// will not include it until a line is added there.
	/// </summary>
	internal class KeyboardShortcuts
	{
		/// <summary>
		/// Browsable(true) is the default, written out here; setting it to false would hide the
		/// row. ReadOnly(true) tells the grid not to offer an editor, and with no setter the value
		/// could not be written back anyway. Category groups the row under a heading, DisplayName
		/// replaces the property name as the caption, and Description is the text the linked
		/// PropertyDescriptionControl shows for the focused row.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Menu")]
		[DisplayName("File menu")]
		[Description("The keyboard shortcut to display the File Menu.")]
		public string MenuFileMenu => "Alt+f";

		/// <summary>
		/// Menu entries pair Alt with a single lower-case letter, and each letter is used once
		/// within the Menu category.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Menu")]
		[DisplayName("Edit menu")]
		[Description("The keyboard shortcut to display the Edit Menu.")]
		public string MenuEditMenu => "Alt+e";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Menu")]
		[DisplayName("Generate menu")]
		[Description("The keyboard shortcut to display the Generate Menu.")]
		public string MenuGenerateMenu => "Alt+g";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Menu")]
		[DisplayName("Noisemap menu")]
		[Description("The keyboard shortcut to display the Noisemap Menu.")]
		public string MenuNoisemapMenu => "Alt+n";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Menu")]
		[DisplayName("Weightmap menu")]
		[Description("The keyboard shortcut to display the Weightmap Menu.")]
		public string MenuWeightmapMenu => "Alt+w";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Menu")]
		[DisplayName("Adjust menu")]
		[Description("The keyboard shortcut to display the Adjust Menu.")]
		public string MenuAdjustMenu => "Alt+a";

		/// <summary>
		/// The letter is not always the first letter of the menu name: Filter uses i while f is
		/// listed for File, and the same holds for Geology (y, with g on Generate) and Erosion (r,
		/// with e on Edit).
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Menu")]
		[DisplayName("Filter menu")]
		[Description("The keyboard shortcut to display the Filter Menu.")]
		public string MenuFilterMenu => "Alt+i";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Menu")]
		[DisplayName("Modify menu")]
		[Description("The keyboard shortcut to display the Modify Menu.")]
		public string MenuModifyMenu => "Alt+m";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Menu")]
		[DisplayName("Transform menu")]
		[Description("The keyboard shortcut to display the Transform Menu.")]
		public string MenuTransformMenu => "Alt+t";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Menu")]
		[DisplayName("Geology menu")]
		[Description("The keyboard shortcut to display the Geology Menu.")]
		public string MenuGeologyMenu => "Alt+y";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Menu")]
		[DisplayName("Erosion menu")]
		[Description("The keyboard shortcut to display the Erosion Menu.")]
		public string MenuErosionMenu => "Alt+r";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Menu")]
		[DisplayName("Create menu")]
		[Description("The keyboard shortcut to display the Create Menu.")]
		public string MenuCreateMenu => "Alt+c";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Menu")]
		[DisplayName("View menu")]
		[Description("The keyboard shortcut to display the View Menu.")]
		public string MenuViewMenu => "Alt+v";

		/// <summary>
		/// Tools uses l because t is already listed for Transform in this category.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Menu")]
		[DisplayName("Tools menu")]
		[Description("The keyboard shortcut to display the Tools Menu.")]
		public string MenuToolsMenu => "Alt+l";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Menu")]
		[DisplayName("Help menu")]
		[Description("The keyboard shortcut to display the Help Menu.")]
		public string MenuHelpMenu => "Alt+h";

		/// <summary>
		/// File entries pair Ctrl with a lower-case letter. The grid shows each value exactly as
		/// returned, so changing the letter case changes the text the user sees.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("File")]
		[DisplayName("New file")]
		[Description("The keyboard shortcut to display the New Project File dialog.")]
		public string FileNewFile => "Ctrl+n";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("File")]
		[DisplayName("Open file")]
		[Description("The keyboard shortcut to display the Open Project File dialog.")]
		public string FileOpenFile => "Ctrl+o";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("File")]
		[DisplayName("Save file")]
		[Description("The keyboard shortcut to save the current project.")]
		public string FileSaveFile => "Ctrl+s";

		/// <summary>
		/// Save file as returns Ctrl+a, a separate value from Save file's Ctrl+s.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("File")]
		[DisplayName("Save file as")]
		[Description("The keyboard shortcut to display the Save Project File As dialog.")]
		public string FileSaveFileAs => "Ctrl+a";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("File")]
		[DisplayName("Close file")]
		[Description("The keyboard shortcut to close the current project.")]
		public string FileCloseFile => "Ctrl+x";

		/// <summary>
		/// This is the only File entry that uses Alt instead of Ctrl.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("File")]
		[DisplayName("Exit")]
		[Description("The keyboard shortcut to exit the application.")]
		public string FileExit => "Alt+F4";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Edit")]
		[DisplayName("Undo")]
		[Description("The keyboard shortcut to undo the last action.")]
		public string EditUndo => "Ctrl+z";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Edit")]
		[DisplayName("Redo")]
		[Description("The keyboard shortcut to redo the last undo.")]
		public string EditRedo => "Ctrl+y";

		/// <summary>
		/// Repeat is a bare function key with no modifier, unlike the Ctrl combinations around it
		/// in the Edit category.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Edit")]
		[DisplayName("Repeat")]
		[Description("The keyboard shortcut to repeat the last action.")]
		public string EditRepeat => "F4";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Edit")]
		[DisplayName("Copy")]
		[Description("The keyboard shortcut to copy the current object contents.")]
		public string EditCopy => "Ctrl+c";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Edit")]
		[DisplayName("Paste")]
		[Description("The keyboard shortcut to paste the current object contents.")]
		public string EditPaste => "Ctrl+v";

		/// <summary>
		/// The first six View entries use single unmodified letters, each taken from the view's
		/// name: p, t, f, b, l and r.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Perspective view")]
		[Description("The keyboard shortcut to set the viewport to the Perspective View.")]
		public string ViewPerspectiveView => "p";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Top view")]
		[Description("The keyboard shortcut to set the viewport to the Top View.")]
		public string ViewTopView => "t";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Front view")]
		[Description("The keyboard shortcut to set the viewport to the Front View.")]
		public string ViewFrontView => "f";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Back view")]
		[Description("The keyboard shortcut to set the viewport to the Back View.")]
		public string ViewBackView => "b";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Left view")]
		[Description("The keyboard shortcut to set the viewport to the Left View.")]
		public string ViewLeftView => "l";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Right view")]
		[Description("The keyboard shortcut to set the viewport to the Right View.")]
		public string ViewRightView => "r";

		/// <summary>
		/// F2 here and F3 on the next property appear again under Terrain Stack for Build To Item
		/// and Build From Item. Each category is its own group in the grid, so both rows are shown.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("LOD type")]
		[Description("The keyboard shortcut to set the viewport LOD Type.")]
		public string ViewLODType => "F2";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Wire/Facet/Smooth")]
		[Description("The keyboard shortcut to set the viewport Mesh rendering to Wire, Facet, or Smooth.")]
		public string ViewWireFacetSmooth => "F3";

		/// <summary>
		/// The value differs from ViewBackdrop's neighbour ViewBoundingBoxes only by letter case,
		/// Ctrl+b against Ctrl+B. The same lower/upper pairing occurs for Ctrl+g/Ctrl+G,
		/// Ctrl+t/Ctrl+T and Ctrl+w/Ctrl+W, so case must be kept when these strings are edited.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Backdrop toggle")]
		[Description("The keyboard shortcut to set the viewport Backdrop visibility.")]
		public string ViewBackdrop => "Ctrl+b";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Bounding Boxes toggle")]
		[Description("The keyboard shortcut to set the viewport Bounding Boxes visibility.")]
		public string ViewBoundingBoxes => "Ctrl+B";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Designer toggle")]
		[Description("The keyboard shortcut to set the viewport Designer visibility.")]
		public string ViewDesigner => "Ctrl+d";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Fog toggle")]
		[Description("The keyboard shortcut to set the viewport Fog visibility.")]
		public string ViewFog => "Ctrl+f";

		/// <summary>
		/// Alternatives are joined into one display string with " or ", so the value is text to
		/// read, not a list to parse. ViewRedraw and TerrainStackBuild use the same form.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Home grid toggle")]
		[Description("The keyboard shortcut to set the viewport Home Grid visibility.")]
		public string ViewHomeGrid => "g or Ctrl+g";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Geometry toggle")]
		[Description("The keyboard shortcut to set the viewport Geometry visibility.")]
		public string ViewGeometry => "Ctrl+G";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Lighting toggle")]
		[Description("The keyboard shortcut to set the viewport Lighting visibility.")]
		public string ViewLighting => "Ctrl+l";

		/// <summary>
		/// Ctrl+O is upper case, while the File category's Open file uses lower-case Ctrl+o. The
		/// two rows show different texts.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Origin Axes toggle")]
		[Description("The keyboard shortcut to set the viewport Origin Axes visibility.")]
		public string ViewOriginAxes => "Ctrl+O";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Planner toggle")]
		[Description("The keyboard shortcut to set the viewport Planner visibility.")]
		public string ViewPlanner => "Ctrl+p";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Terrain toggle")]
		[Description("The keyboard shortcut to set the viewport Terrain visibility.")]
		public string ViewTerrain => "Ctrl+t";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Terrain Extents toggle")]
		[Description("The keyboard shortcut to set the viewport Terrain Extents visibility.")]
		public string ViewTerrainExtents => "Ctrl+T";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Water toggle")]
		[Description("The keyboard shortcut to set the viewport Water visibility.")]
		public string ViewWater => "Ctrl+w";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("World Extents toggle")]
		[Description("The keyboard shortcut to set the viewport World Extents visibility.")]
		public string ViewWorldExtents => "Ctrl+W";

		/// <summary>
		/// Three alternatives are listed in one string. The grid shows the characters as written.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Redraw viewport")]
		[Description("The keyboard shortcut to Redraw the viewport.")]
		public string ViewRedraw => "~ or ` or F8";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Zoom extents")]
		[Description("The keyboard shortcut to Zoom the viewport to Extents.")]
		public string ViewZoomExtents => "z";

		/// <summary>
		/// Digit keys with no modifier. Statistics and Scene statistics differ only in the digit, 7
		/// against 8.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Statistics toggle")]
		[Description("The keyboard shortcut to set the viewport Statistics display visibility.")]
		public string ViewStatistics => "7";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Scene statistics toggle")]
		[Description("The keyboard shortcut to set the viewport Scene Statistics display visibility.")]
		public string ViewSceneStatistics => "8";

		/// <summary>
		/// The Description limits this shortcut to the Orbit camera. The value itself is a single
		/// unmodified character.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("View")]
		[DisplayName("Animation toggle")]
		[Description("The keyboard shortcut to start or stop the viewport Camera Animation (Orbit Camera only).")]
		public string ViewAnimation => "/";

		/// <summary>
		/// Both Tools entries use F9, and the custom-size variant adds Ctrl.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Tools")]
		[DisplayName("Save Screenshot")]
		[Description("The keyboard shortcut to save a Screenshot of the current viewport image.")]
		public string ToolsScreenshot => "F9";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Tools")]
		[DisplayName("Save Custom Screenshot")]
		[Description("The keyboard shortcut to save a custom size Screenshot of the current viewport image.")]
		public string ToolsScreenshotCustom => "Ctrl+F9";

		/// <summary>
		/// Help is a category with this single row.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Help")]
		[DisplayName("Help")]
		[Description("The keyboard shortcut to launch the software application help file.")]
		public string Help => "F1";

		/// <summary>
		/// Camera key values spell the keys as UpArrow, PageUp and so on, while the Terrain Stack
		/// values below write Up Arrow and PgUp. Each string is shown verbatim, so each style
		/// appears as written.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Camera keys")]
		[DisplayName("Home")]
		[Description("The keyboard shortcut to move the camera to home position.")]
		public string CameraHome => "Ctrl+Home";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Camera keys")]
		[DisplayName("Forward")]
		[Description("The keyboard shortcut to move the camera forward.")]
		public string CameraForward => "Ctrl+UpArrow";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Camera keys")]
		[DisplayName("Backward")]
		[Description("The keyboard shortcut to move the camera backward.")]
		public string CameraBackward => "Ctrl+DownArrow";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Camera keys")]
		[DisplayName("Left")]
		[Description("The keyboard shortcut to move the camera left.")]
		public string CameraLeft => "Ctrl+LeftArrow";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Camera keys")]
		[DisplayName("Right")]
		[Description("The keyboard shortcut to move the camera right.")]
		public string CameraRight => "Ctrl+RightArrow";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Camera keys")]
		[DisplayName("Up")]
		[Description("The keyboard shortcut to pedestal the camera up.")]
		public string CameraUp => "Ctrl+PageUp";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Camera keys")]
		[DisplayName("Down")]
		[Description("The keyboard shortcut to pedestal the camera down.")]
		public string CameraDown => "Ctrl+PageDown";

		/// <summary>
		/// From here to OrthoDolly the values describe mouse input, a button plus a movement axis
		/// or the wheel, rather than keys. The Description of each row says so.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Orbit Camera")]
		[DisplayName("Orbit")]
		[Description("The mouse button and movement axis to Orbit the Orbit camera along the XZ axes.")]
		public string OrbitOrbit => "left button + x axis";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Orbit Camera")]
		[DisplayName("Pitch")]
		[Description("The mouse button and movement axis to Pitch the Orbit camera along the Y axis.")]
		public string OrbitPitch => "left button + y axis";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Orbit Camera")]
		[DisplayName("Dolly")]
		[Description("The mouse wheel to Dolly the Orbit camera.")]
		public string OrbitDolly => "wheel";

		/// <summary>
		/// The text "left button + x axis" is also returned by OrbitOrbit and OrthoTruck. Only the
		/// Category heading tells these grid rows apart.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Free Camera")]
		[DisplayName("Pan")]
		[Description("The mouse button and movement axis to Pan the Free camera (left-right).")]
		public string FreePan => "left button + x axis";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Free Camera")]
		[DisplayName("Dolly")]
		[Description("The mouse button and movement axis to Dolly the Free camera (in-out).")]
		public string FreeDolly => "left button + y axis or wheel";

		/// <summary>
		/// FreeLook is the only right-button gesture. Truck and Pedestal below need both buttons,
		/// and differ from each other only in the axis.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Free Camera")]
		[DisplayName("FreeLook")]
		[Description("The mouse button and movement axis to Free-Look the Free camera (spin 360).")]
		public string FreeFreeLook => "right button + xy axes";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Free Camera")]
		[DisplayName("Truck")]
		[Description("The mouse button and movement axis to Truck the Free camera (side-side).")]
		public string FreeTruck => "left+right button + x axis";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Free Camera")]
		[DisplayName("Pedestal")]
		[Description("The mouse button and movement axis to Pedestal the Free camera (up-down).")]
		public string FreePedestal => "left+right button + y axis";

		/// <summary>
		/// The Ortho camera reuses the left-button x/y texts for Truck and Pedestal, where the Free
		/// camera uses both buttons for the same actions.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Ortho Camera")]
		[DisplayName("Truck")]
		[Description("The mouse button and movement axis to Truck the Orthogonal camera (side-side).")]
		public string OrthoTruck => "left button + x axis";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Ortho Camera")]
		[DisplayName("Pedestal")]
		[Description("The mouse button and movement axis to Pedestal the Orthogonal camera (up-down).")]
		public string OrthoPedestal => "left button + y axis";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Ortho Camera")]
		[DisplayName("Dolly")]
		[Description("The mouse wheel to Dolly the Orthogonal camera (in-out).")]
		public string OrthoDolly => "wheel";

		/// <summary>
		/// Devices holds only this row. F5 appears again inside TerrainStackBuild's value under
		/// Terrain Stack.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Devices")]
		[DisplayName("Noise Generator Preview")]
		[Description("The keyboard shortcut to generate the noisemap preview.")]
		public string MiscPreview => "F5";

		/// <summary>
		/// Six properties share the DisplayName "Selection Navigation", so their captions look the
		/// same in the grid. Only the value and the Description differ, and their distinct property
		/// names keep them as separate rows.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Selection Navigation")]
		[Description("The keyboard shortcut to move the selection up to the next item.")]
		public string TerrainStackSelUp => "Up Arrow";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Selection Navigation")]
		[Description("The keyboard shortcut to move the selection down to the next item.")]
		public string TerrainStackSelDn => "Down Arrow";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Selection Navigation")]
		[Description("The keyboard shortcut to move the selection up one page.")]
		public string TerrainStackPgUp => "PgUp";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Selection Navigation")]
		[Description("The keyboard shortcut to move the selection down one page.")]
		public string TerrainStackPgDn => "PgDn";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Selection Navigation")]
		[Description("The keyboard shortcut to move the selection to the first item.")]
		public string TerrainStackHome => "Home";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Selection Navigation")]
		[Description("The keyboard shortcut to move the selection to the last item.")]
		public string TerrainStackEnd => "End";

		/// <summary>
		/// Space is written as a key name, not as a space character.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Item Enabled toggle")]
		[Description("The keyboard shortcut to toggle the item enabled setting.")]
		public string TerrainStackEnabled => "Space";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("New Item")]
		[Description("The keyboard shortcut to create a new item.")]
		public string TerrainStackNewItem => "Ctrl+i";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Move Item Up")]
		[Description("The keyboard shortcut to move the item up in the list.")]
		public string TerrainStackMoveItemUp => "Ctrl+u";

		/// <summary>
		/// Ctrl+d is also the View Designer toggle's value. Ctrl+p (Duplicate Item) and Ctrl+l
		/// (Load Stack) likewise repeat the Planner and Lighting values, each shown under its own
		/// category.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Move Item Down")]
		[Description("The keyboard shortcut to move the item down in the list.")]
		public string TerrainStackMoveItemDn => "Ctrl+d";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Edit Device")]
		[Description("The keyboard shortcut to edit the selected item device.")]
		public string TerrainStackEditDevice => "Ctrl+e";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Edit Mask")]
		[Description("The keyboard shortcut to edit the selected item mask.")]
		public string TerrainStackEditMask => "Ctrl+m";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Delete Item")]
		[Description("The keyboard shortcut to delete the selected item.")]
		public string TerrainStackDelete => "Del";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Duplicate Item")]
		[Description("The keyboard shortcut to duplicate the selected item.")]
		public string TerrainStackDuplicate => "Ctrl+p";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Load Stack")]
		[Description("The keyboard shortcut to load a terrain stack.")]
		public string TerrainStackLoad => "Ctrl+l";

		/// <summary>
		/// Two alternatives are joined by " or ", as in ViewHomeGrid.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Build All")]
		[Description("The keyboard shortcut to build the entire terrain stack.")]
		public string TerrainStackBuild => "Ctrl+b or F5";

		/// <summary>
		/// Build To Item, Build From Item and Build Item use F2, F3 and F6, all without a modifier.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Build To Item")]
		[Description("The keyboard shortcut to build to the current terrain stack item.")]
		public string TerrainStackBuildToItem => "F2";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Build From Item")]
		[Description("The keyboard shortcut to build from the current terrain stack item.")]
		public string TerrainStackBuildFromItem => "F3";

		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Build Item")]
		[Description("The keyboard shortcut to build the current terrain stack item.")]
		public string TerrainStackBuildItem => "F6";

		/// <summary>
		/// This is the last property, and GetShortcutsList ends with the matching "Display Item
		/// Properties, Enter" line.
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category("Terrain Stack")]
		[DisplayName("Display Item Properties")]
		[Description("The keyboard shortcut to display the item properties.")]
		public string TerrainStackProperties => "Enter";
	}
}
