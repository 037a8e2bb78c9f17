/*
 * Holds the scene display settings as static state and moves them between memory and the profile
 * file. Defaults sets fixed starting values and resets the five shared scene objects in place.
 * Load reads each value from a section whose name comes from resources, passing a default and, for
 * numbers, a minimum and maximum. Save writes the same keys back. Most enums are stored as
 * ordinals, the colour set as its name, and the terrain LOD resolutions as entries of the Terrain
 * value tables, which Load maps back to indices. Load and Save log a debug entry on success and a
 * warning on any exception.
 */
using System;
using System.Reflection;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.EventLog;
namespace QUAMERA.HMES.Settings {
	/// <summary>
	/// Every member is static, so the whole program shares one copy of these settings. Until
	/// Defaults or Load runs, the value fields hold the CLR defaults (false, 0 or the enum's zero
	/// value), while the five scene objects already exist from their initializers.
	/// </summary>
	internal static class Scene {
		/// <summary>
		/// Load passes these bounds and this default to the integer reader; the PerspectiveViewFOV
		/// setter applies none of them.
		/// </summary>
		public const int PERSPECTIVE_VIEW_FOV_MINIMUM = 30;
		public const int PERSPECTIVE_VIEW_FOV_MAXIMUM = 180;
		public const int PERSPECTIVE_VIEW_FOV_DEFAULT = 90;

		/// <summary>
		/// The LineWidth setter stores any float unchecked, so this range applies only when Load
		/// reads LineWidth.
		/// </summary>
		public const float LINEWIDTH_MINIMUM = 1.0f;
		public const float LINEWIDTH_MAXIMUM = 8.0f;
		public const float LINEWIDTH_DEFAULT = 1.0f;

		/// <summary>
		/// Load casts these to int so the stored unit ordinal is bounded to 0..1 (fps to ms) and
		/// defaults to ms.
		/// </summary>
		private const EPerformanceStatsUnits PERFORMANCESTATSUNITS_MINIMUM = EPerformanceStatsUnits.fps;
		private const EPerformanceStatsUnits PERFORMANCESTATSUNITS_MAXIMUM = EPerformanceStatsUnits.ms;
		private const EPerformanceStatsUnits PERFORMANCESTATSUNITS_DEFAULT = EPerformanceStatsUnits.ms;

		/// <summary>
		/// Matches the two members of EPerformanceStatsUnits and the two entries of
		/// PerformanceStatsUnitsList, so all three must change together.
		/// </summary>
		public const int PERFORMANCESTATSUNITS_COUNT = 2;

		/// <summary>
		/// Save writes the explicit values 0 and 1 and Load reads them back, so renumbering them
		/// would change the meaning of existing profile files.
		/// </summary>
		public enum EPerformanceStatsUnits {
			fps = 0,
			ms = 1
		}
		/// <summary>
		/// The labels are ordered like the enum, frames per second at index 0 and milliseconds at
		/// index 1, so (int)unit selects the matching label.
		/// </summary>
		public static string[] PerformanceStatsUnitsList = [Properties.Resources.zSettings_Scene_FramesPerSecond,
															Properties.Resources.zSettings_Scene_Milliseconds];

		private const bool SHOWAXIS_DEFAULT = true;
		private static bool m_nShowAxis;

		private static int m_iPerspectiveViewFOV;

		private static float m_fLineWidth;

		/// <summary>
		/// This class creates the five scene objects once and never replaces them. Defaults and
		/// Load change their members in place, so references taken from the Backdrop, Designer,
		/// Fog, Lights and Water properties stay valid and see the new values.
		/// </summary>
		private static Backdrop m_cBackdrop = new();
		private static OpenGL.Scene.Designer m_cDesigner = new();
		private static Fog m_cFog = new();
		private static OpenGL.Light.Lights m_cLights = new();
		private static Water m_cWater = new();

		private const bool PERFORMANCESTATSVISIBLE_DEFAULT = false;
		private static EPerformanceStatsUnits m_ePerformanceStatsUnit;
		private static bool m_nPerformanceStatsVisible; // flag
		private const bool SCENESTATSVISIBLE_DEFAULT = false;
		private static bool m_nSceneStatsVisible; // flag
		private static TexturePlane.ETextureSize m_eTexturePlaneTextureSize;

		/// <summary>
		/// Load falls back to this when the stored colour-set name is not found in
		/// Material.Colorset.NameList.
		/// </summary>
		private const Material.Colorset.EName COLORSET_DEFAULT = Material.Colorset.EName.Earth;
		private const bool ISCOLORSETAUTORANGE_DEFAULT = false;
		private static Material.Colorset.EName m_eColorset;
		private static bool m_nIsColorSetAutoRange;
		/// <summary>
		/// The three resolution fields hold enum indices into the matching Terrain value tables,
		/// and the *Value properties below dereference them.
		/// </summary>
		private static Terrain.ETerrainLODMode m_eTerrainLODMode;
		private static Terrain.EAggressiveLODResolution m_eAggressiveLODResolution;
		private static Terrain.ENormalLODResolution m_eNormalLODResolution;
		private static Terrain.EHighLODResolution m_eHighLODResolution;

		private static WorldExtents.ESegments m_eWorldExtentsCubeSegments;

		/// <summary>
		/// Like every settable property here, the setter stores the value as given; ranges are
		/// enforced only when Load reads from the profile.
		/// </summary>
		public static bool ShowAxis {
			get { return m_nShowAxis; }
			set { m_nShowAxis = value; }
		}
		public static int PerspectiveViewFOV {
			get { return m_iPerspectiveViewFOV; }
			set { m_iPerspectiveViewFOV = value; }
		}
		public static float LineWidth {
			get { return m_fLineWidth; }
			set { m_fLineWidth = value; }
		}

		public static Backdrop Backdrop => m_cBackdrop;
		public static OpenGL.Scene.Designer Designer => m_cDesigner;
		public static Fog Fog => m_cFog;
		public static OpenGL.Light.Lights Lights => m_cLights;
		public static Water Water => m_cWater;

		public static EPerformanceStatsUnits PerformanceStatsUnit {
			get { return m_ePerformanceStatsUnit; }
			set { m_ePerformanceStatsUnit = value; }
		}
		public static bool PerformanceStatsVisible {
			get { return m_nPerformanceStatsVisible; }
			set { m_nPerformanceStatsVisible = value; }
		}
		public static bool SceneStatsVisible {
			get { return m_nSceneStatsVisible; }
			set { m_nSceneStatsVisible = value; }
		}
		public static TexturePlane.ETextureSize TexturePlaneTextureSize {
			get { return m_eTexturePlaneTextureSize; }
			set { m_eTexturePlaneTextureSize = value; }
		}

		public static Material.Colorset.EName ColorsetName {
			get { return m_eColorset; }
			set { m_eColorset = value; }
		}
		public static bool IsColorSetAutoRange {
			get { return m_nIsColorSetAutoRange; }
			set { m_nIsColorSetAutoRange = value; }
		}
		public static Terrain.ETerrainLODMode TerrainLODMode {
			get { return m_eTerrainLODMode; }
			set { m_eTerrainLODMode = value; }
		}
		public static Terrain.EAggressiveLODResolution AggressiveLODResolution {
			get { return m_eAggressiveLODResolution; }
			set { m_eAggressiveLODResolution = value; }
		}
		/// <summary>
		/// Uses the enum's ordinal as an index into Terrain.AggressiveLODResolutionValue, so an
		/// enum value beyond the table's length throws IndexOutOfRangeException. Save writes this
		/// table value, not the ordinal.
		/// </summary>
		public static int AggressiveLODResolutionValue {
			get { return Terrain.AggressiveLODResolutionValue[(int) m_eAggressiveLODResolution]; }
		}
		public static Terrain.ENormalLODResolution NormalLODResolution {
			get { return m_eNormalLODResolution; }
			set { m_eNormalLODResolution = value; }
		}
		public static int NormalLODResolutionValue {
			get { return Terrain.NormalLODResolutionValue[(int) m_eNormalLODResolution]; }
		}
		public static Terrain.EHighLODResolution HighLODResolution {
			get { return m_eHighLODResolution; }
			set { m_eHighLODResolution = value; }
		}
		public static int HighLODResolutionValue {
			get { return Terrain.HighLODResolutionValue[(int) m_eHighLODResolution]; }
		}

		public static WorldExtents.ESegments WorldExtentsCubeSegments {
			get { return m_eWorldExtentsCubeSegments; }
			set { m_eWorldExtentsCubeSegments = value; }
		}


		/// <summary>
		/// Resets every setting in this class without touching the profile file. Scalar fields get
		/// their constants or fixed enum values, and each scene object resets itself through its
		/// own Default. Call Save afterwards if the reset must persist.
		/// </summary>
		public static void Defaults() {
			// Scene
			m_nShowAxis = true;

			m_iPerspectiveViewFOV = PERSPECTIVE_VIEW_FOV_DEFAULT;

			m_fLineWidth = LINEWIDTH_DEFAULT;

			// Backdrop
			m_cBackdrop.Default();

			// Designer
			m_cDesigner.Default();

			// Fog
			m_cFog.Default();

			// Lights
			m_cLights.Default();

			// Water
			m_cWater.Default();

			// Switches
			m_ePerformanceStatsUnit = PERFORMANCESTATSUNITS_DEFAULT;
			m_nPerformanceStatsVisible = PERFORMANCESTATSVISIBLE_DEFAULT;
			m_nSceneStatsVisible = SCENESTATSVISIBLE_DEFAULT;

			m_eTexturePlaneTextureSize = TexturePlane.ETextureSize.S1024;
			m_eColorset = COLORSET_DEFAULT;
			m_nIsColorSetAutoRange = ISCOLORSETAUTORANGE_DEFAULT;

			m_eTerrainLODMode = Terrain.ETerrainLODMode.Aggressive;
			m_eAggressiveLODResolution = Terrain.EAggressiveLODResolution.res1024;
			m_eNormalLODResolution = Terrain.ENormalLODResolution.res4096;
			m_eHighLODResolution = Terrain.EHighLODResolution.res8192;

			m_eWorldExtentsCubeSegments = WorldExtents.ESegments.Segments01;

			// Event Log
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Scene_EntriesDefault_EventLog);
		}

		/// <summary>
		/// Overwrites the in-memory settings from the profile one key at a time, in the order
		/// written. Each reader gets a default, and numeric readers also get a minimum and maximum.
		/// </summary>
		public static void Load() {
			// One try covers every read. If any call throws, the settings assigned before it keep
			// their new values, the rest keep what they held, and only a warning is logged, so the
			// state can mix loaded and earlier values.
			try {
				// Save uses the same resource keys for its section names; Load and Save must keep
				// using the same ones or they stop pairing up.
				string lcSection = Properties.Resources.zSettings_Scene_SectionName;
				string lcSectionBackdrop = Properties.Resources.zSettings_SceneBackdrop_SectionName;
				string lcSectionDesigner = Properties.Resources.zSettings_SceneDesigner_SectionName;
				string lcSectionFog = Properties.Resources.zSettings_SceneFog_SectionName;
				string lcSectionLights = Properties.Resources.zSettings_SceneLights_SectionName;
				string lcSectionWater = Properties.Resources.zSettings_SceneWater_SectionName;

				// Scene
				m_nShowAxis = PrivateProfile.ReadBoolean(lcSection, "ShowAxisWidget", true);

				m_iPerspectiveViewFOV = PrivateProfile.ReadInteger(lcSection, "PerspectiveViewFOV", PERSPECTIVE_VIEW_FOV_DEFAULT, PERSPECTIVE_VIEW_FOV_MINIMUM, PERSPECTIVE_VIEW_FOV_MAXIMUM);

				m_fLineWidth = PrivateProfile.ReadSingle(lcSection, "LineWidth", LINEWIDTH_DEFAULT, LINEWIDTH_MINIMUM, LINEWIDTH_MAXIMUM);

				// Backdrop
				m_cBackdrop.BackdropCube.CubeColor = Colorx.HexStringToColor(PrivateProfile.ReadString(lcSectionBackdrop, "Color", Colorx.ColorToHexString(BackdropCube.CUBE_COLOR_DEFAULT)),
					Colorx.ColorToHexString(BackdropCube.CUBE_COLOR_DEFAULT), true);

				// Only the backdrop colour and its startup visibility are read here; no other
				// Backdrop member is touched.
				m_cBackdrop.IsVisible = PrivateProfile.ReadBoolean(lcSectionBackdrop, "VisibleOnStartup", false);

				// Designer
				m_cDesigner.MeshAlpha = PrivateProfile.ReadInteger(lcSectionDesigner, "Alpha", 255, 0, 255);
				// Colours round-trip as hex strings. The default colour is converted to hex once
				// as the reader's default and again as an extra argument to HexStringToColor.
				m_cDesigner.MeshColor = Colorx.HexStringToColor(PrivateProfile.ReadString(lcSectionDesigner, "Color", Colorx.ColorToHexString(OpenGL.Scene.Designer.MESHCOLOR_DEFAULT)),
					Colorx.ColorToHexString(OpenGL.Scene.Designer.MESHCOLOR_DEFAULT), true);

				// Designer sizes are bounded to 1..10485760 with default 2621440, and each
				// location axis to -5242880..5242880 with default 0.
				m_cDesigner.MeshWidth = PrivateProfile.ReadInteger(lcSectionDesigner, "Width", 2621440, 1, 10485760);
				m_cDesigner.MeshLength = PrivateProfile.ReadInteger(lcSectionDesigner, "Length", 2621440, 1, 10485760);

				m_cDesigner.MeshLocationX = PrivateProfile.ReadInteger(lcSectionDesigner, "LocationX", 0, -5242880, 5242880);
				m_cDesigner.MeshLocationY = PrivateProfile.ReadInteger(lcSectionDesigner, "LocationY", 0, -5242880, 5242880);
				m_cDesigner.MeshLocationZ = PrivateProfile.ReadInteger(lcSectionDesigner, "LocationZ", 0, -5242880, 5242880);

				m_cDesigner.DoTextureFlipHorizontal = PrivateProfile.ReadBoolean(lcSectionDesigner, "FlipHorizontal", false);
				m_cDesigner.DoTextureFlipVertical = PrivateProfile.ReadBoolean(lcSectionDesigner, "FlipVertical", false);
				m_cDesigner.DoTextureRotate = PrivateProfile.ReadBoolean(lcSectionDesigner, "Rotate", false);

				m_cDesigner.IsVisible = PrivateProfile.ReadBoolean(lcSectionDesigner, "VisibleOnStartup", false);

				// Fog
				m_cFog.Mode = (Fog.EFogMode) PrivateProfile.ReadInteger(lcSectionFog, "FogMode", 0, 0, 2);
				// FogMode and ColorSource are stored as ordinals and cast straight back to their
				// enums. The bounds 0..2 and 0..1 passed to the reader are the only check on those
				// casts.
				m_cFog.ColorSource = (Fog.EFogColorSource) PrivateProfile.ReadInteger(lcSectionFog, "ColorSource", 0, 0, 1);
				m_cFog.CustomColor = Colorx.HexStringToColor(PrivateProfile.ReadString(lcSectionFog, "FogColor", Colorx.ColorToHexString(Fog.FOG_COLOR_DEFAULT)),
					Colorx.ColorToHexString(Fog.FOG_COLOR_DEFAULT), true);

				// FogStart and FogEnd are bounded separately below, each within 0..20971520; no
				// ordering between them is enforced here.
				m_cFog.FogDensity = PrivateProfile.ReadInteger(lcSectionFog, "FogDensity", 5, 0, 1000);
				m_cFog.FogStart = PrivateProfile.ReadInteger(lcSectionFog, "FogStart", 0, 0, 20971520);
				m_cFog.FogEnd = PrivateProfile.ReadInteger(lcSectionFog, "FogEnd", 20971520, 0, 20971520);

				m_cFog.IsVisible = PrivateProfile.ReadBoolean(lcSectionFog, "VisibleOnStartup", false);

				// Lights
				m_cLights.AmbientLight.LightColor = Colorx.HexStringToColor(PrivateProfile.ReadString(lcSectionLights, "AmbientLightColor", Colorx.ColorToHexString(OpenGL.Light.Ambient.COLOR_DEFAULT)),
					Colorx.ColorToHexString(OpenGL.Light.Ambient.COLOR_DEFAULT), true);

				m_cLights.DirectionalLight.LightDiffuseColor = Colorx.HexStringToColor(PrivateProfile.ReadString(lcSectionLights, "DirectionalLightColor", Colorx.ColorToHexString(OpenGL.Light.Directional.COLOR_DIFFUSE_DEFAULT)),
					Colorx.ColorToHexString(OpenGL.Light.Directional.COLOR_DIFFUSE_DEFAULT), true);
				// Pitch is limited to -90..0 with default -45, and yaw to 0..359 with default 225,
				// so 360 is outside the stored yaw range.
				m_cLights.DirectionalLight.LightPitchDegrees = PrivateProfile.ReadInteger(lcSectionLights, "DirectionalLightPitch", -45,
					-90, 0);
				m_cLights.DirectionalLight.LightYawDegrees = PrivateProfile.ReadInteger(lcSectionLights, "DirectionalLightYaw", 225,
					0, 359);

				// Water
				m_cWater.Style = (Water.EWaterStyle) PrivateProfile.ReadInteger(lcSectionWater, "Style", 0, 0, 1);

				// Water alpha defaults to 95 on the 0..255 scale, where the designer mesh defaults
				// to 255.
				m_cWater.MeshAlpha = PrivateProfile.ReadInteger(lcSectionWater, "Alpha", 95, 0, 255);
				m_cWater.MeshColor = Colorx.HexStringToColor(PrivateProfile.ReadString(lcSectionWater, "Color", Colorx.ColorToHexString(Water.MESHCOLOR_DEFAULT)),
					Colorx.ColorToHexString(Water.MESHCOLOR_DEFAULT), true);

				m_cWater.MeshWidth = PrivateProfile.ReadInteger(lcSectionWater, "Width", 2621440, 1, 10485760);
				m_cWater.MeshLength = PrivateProfile.ReadInteger(lcSectionWater, "Length", 2621440, 1, 10485760);

				m_cWater.MeshWidthSegments = PrivateProfile.ReadInteger(lcSectionWater, "WidthSegments", 8, 1, 16);
				m_cWater.MeshLengthSegments = PrivateProfile.ReadInteger(lcSectionWater, "LengthSegments", 8, 1, 16);

				// The water location is a float, unlike the designer's integer axes, and only its
				// Y component is persisted.
				m_cWater.MeshLocationY = PrivateProfile.ReadSingle(lcSectionWater, "LocationY", 0.0f, -5242880.0f, 5242880.0f);

				// Diffuse tiling in U and V is stored under the keys TileX and TileY, each bounded
				// to 1..256 with default 1.
				m_cWater.TextureDiffuseTileU = PrivateProfile.ReadSingle(lcSectionWater, "TileX", 1.0f, 1.0f, 256.0f);
				m_cWater.TextureDiffuseTileV = PrivateProfile.ReadSingle(lcSectionWater, "TileY", 1.0f, 1.0f, 256.0f);

				m_cWater.IsVisible = PrivateProfile.ReadBoolean(lcSectionWater, "VisibleOnStartup", false);

				// Switches
				m_nPerformanceStatsVisible = PrivateProfile.ReadBoolean(lcSection, "PerformanceStatisticsVisibility", PERFORMANCESTATSVISIBLE_DEFAULT);
				// The unit is read as an ordinal between the MINIMUM and MAXIMUM constants (0 and
				// 1) and cast back, defaulting to ms (1).
				m_ePerformanceStatsUnit = (EPerformanceStatsUnits) PrivateProfile.ReadInteger(lcSection, "PerformanceStatisticsUnit", (int) PERFORMANCESTATSUNITS_DEFAULT, (int) PERFORMANCESTATSUNITS_MINIMUM, (int) PERFORMANCESTATSUNITS_MAXIMUM);
				m_nSceneStatsVisible = PrivateProfile.ReadBoolean(lcSection, "SceneStatisticsVisibility", SCENESTATSVISIBLE_DEFAULT);

				// Stored as the ETextureSize ordinal, bounded to 0..5 with default ordinal 1; the
				// cast adds no further check.
				m_eTexturePlaneTextureSize = (TexturePlane.ETextureSize) PrivateProfile.ReadInteger(lcSection, "TexturePlaneTextureSize", 1,
					0, 5);

				// The colour set is stored by name. The reader's default is the name at index 16
				// of NameList, so NameList needs at least 17 entries or this line throws into the
				// catch below.
				string lcColorset = PrivateProfile.ReadString(lcSection, "Colorset", Material.Colorset.NameList[16]);
				// Array.IndexOf compares strings ordinally and case-sensitively, so a name that
				// differs only in case is not found. The found index becomes the enum value, which
				// relies on NameList order matching EName.
				int luColorset = Array.IndexOf(Material.Colorset.NameList, lcColorset);
				// For example, a stored name that is not in the list gives -1, and the setting
				// falls back to COLORSET_DEFAULT (Earth) instead of casting -1.
				if (luColorset > -1)
					m_eColorset = (Material.Colorset.EName) luColorset;
				else
					m_eColorset = COLORSET_DEFAULT;
				m_nIsColorSetAutoRange = PrivateProfile.ReadBoolean(lcSection, "IsColorSetAutoRange", ISCOLORSETAUTORANGE_DEFAULT);
				// The mode is an ordinal bounded to 0..2, default 0.
				m_eTerrainLODMode = (Terrain.ETerrainLODMode) PrivateProfile.ReadInteger(lcSection, "TerrainLODMode", 0,
					0, 2);
				// LOD resolutions are stored as table values, not indices. Arrayx.GetIndexOf looks
				// up the integer read within 512..1024 (default 1024) in
				// Terrain.AggressiveLODResolutionValue, and the result becomes the enum. Save
				// writes the table entry back.
				m_eAggressiveLODResolution = (Terrain.EAggressiveLODResolution) Arrayx.GetIndexOf(PrivateProfile.ReadInteger(lcSection, "AggressiveLODResolution", 1024,
					512, 1024), Terrain.AggressiveLODResolutionValue, 2);
				m_eNormalLODResolution = (Terrain.ENormalLODResolution) Arrayx.GetIndexOf(PrivateProfile.ReadInteger(lcSection, "NormalLODResolution", 4096,
					2048, 4096), Terrain.NormalLODResolutionValue, 2);
				// The minimum and maximum are both 8192, so 8192 is the only value this range
				// admits.
				m_eHighLODResolution = (Terrain.EHighLODResolution) Arrayx.GetIndexOf(PrivateProfile.ReadInteger(lcSection, "HighLODResolution", 8192,
					8192, 8192), Terrain.HighLODResolutionValue, 0);

				// Cube segments are an ordinal bounded to 0..6, default 0.
				m_eWorldExtentsCubeSegments = (WorldExtents.ESegments) PrivateProfile.ReadInteger(lcSection, "WorldExtentsCubeSegments", 0,
					0, 6);

				// Event Log
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Scene_EntriesLoad_EventLog);
			}
			catch (Exception lcException) {
				// Any exception lands here. The success debug entry is skipped, a warning joins
				// the load-error text with the exception message, and Load returns normally, so
				// callers never see the exception.
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_LoadError_EventLog, lcException.Message));
			}
		}

		/// <summary>
		/// Writes the current in-memory values under the same sections and keys Load reads, with no
		/// range checks. Values set through the unchecked setters are stored as given and meet
		/// Load's bounds only on the next read.
		/// </summary>
		public static void Save() {
			// As in Load, a throw partway through leaves the keys before it written and the later
			// keys unwritten by this call.
			try {
				string lcSection = Properties.Resources.zSettings_Scene_SectionName;
				string lcSectionBackdrop = Properties.Resources.zSettings_SceneBackdrop_SectionName;
				string lcSectionDesigner = Properties.Resources.zSettings_SceneDesigner_SectionName;
				string lcSectionFog = Properties.Resources.zSettings_SceneFog_SectionName;
				string lcSectionLights = Properties.Resources.zSettings_SceneLights_SectionName;
				string lcSectionWater = Properties.Resources.zSettings_SceneWater_SectionName;

				// Scene
				PrivateProfile.WriteBoolean(lcSection, "ShowAxisWidget", m_nShowAxis);

				PrivateProfile.WriteInteger(lcSection, "PerspectiveViewFOV", m_iPerspectiveViewFOV);

				PrivateProfile.WriteSingle(lcSection, "LineWidth", m_fLineWidth);

				// Backdrop
				PrivateProfile.WriteString(lcSectionBackdrop, "Color", Colorx.ColorToHexString(m_cBackdrop.BackdropCube.CubeColor));

				PrivateProfile.WriteBoolean(lcSectionBackdrop, "VisibleOnStartup", m_cBackdrop.IsVisible);

				// Designer
				PrivateProfile.WriteInteger(lcSectionDesigner, "Alpha", m_cDesigner.MeshAlpha);
				PrivateProfile.WriteString(lcSectionDesigner, "Color", Colorx.ColorToHexString(m_cDesigner.MeshColor));

				PrivateProfile.WriteInteger(lcSectionDesigner, "Width", m_cDesigner.MeshWidth);
				PrivateProfile.WriteInteger(lcSectionDesigner, "Length", m_cDesigner.MeshLength);

				PrivateProfile.WriteInteger(lcSectionDesigner, "LocationX", m_cDesigner.MeshLocationX);
				PrivateProfile.WriteInteger(lcSectionDesigner, "LocationY", m_cDesigner.MeshLocationY);
				PrivateProfile.WriteInteger(lcSectionDesigner, "LocationZ", m_cDesigner.MeshLocationZ);

				PrivateProfile.WriteBoolean(lcSectionDesigner, "FlipHorizontal", m_cDesigner.DoTextureFlipHorizontal);
				PrivateProfile.WriteBoolean(lcSectionDesigner, "FlipVertical", m_cDesigner.DoTextureFlipVertical);
				PrivateProfile.WriteBoolean(lcSectionDesigner, "Rotate", m_cDesigner.DoTextureRotate);

				PrivateProfile.WriteBoolean(lcSectionDesigner, "VisibleOnStartup", m_cDesigner.IsVisible);

				// Fog
				PrivateProfile.WriteInteger(lcSectionFog, "FogMode", (int) m_cFog.Mode);
				PrivateProfile.WriteInteger(lcSectionFog, "ColorSource", (int) m_cFog.ColorSource);
				PrivateProfile.WriteString(lcSectionFog, "FogColor", Colorx.ColorToHexString(m_cFog.CustomColor));
				PrivateProfile.WriteInteger(lcSectionFog, "FogDensity", m_cFog.FogDensity);
				PrivateProfile.WriteInteger(lcSectionFog, "FogStart", m_cFog.FogStart);
				PrivateProfile.WriteInteger(lcSectionFog, "FogEnd", m_cFog.FogEnd);

				PrivateProfile.WriteBoolean(lcSectionFog, "VisibleOnStartup", m_cFog.IsVisible);

				// Lights
				PrivateProfile.WriteString(lcSectionLights, "AmbientLightColor", Colorx.ColorToHexString(m_cLights.AmbientLight.LightColor));

				PrivateProfile.WriteString(lcSectionLights, "DirectionalLightColor", Colorx.ColorToHexString(m_cLights.DirectionalLight.LightDiffuseColor));
				PrivateProfile.WriteInteger(lcSectionLights, "DirectionalLightPitch", m_cLights.DirectionalLight.LightPitchDegrees);
				PrivateProfile.WriteInteger(lcSectionLights, "DirectionalLightYaw", m_cLights.DirectionalLight.LightYawDegrees);

				// Water
				PrivateProfile.WriteInteger(lcSectionWater, "Style", (int) m_cWater.Style);

				PrivateProfile.WriteInteger(lcSectionWater, "Alpha", m_cWater.MeshAlpha);
				PrivateProfile.WriteString(lcSectionWater, "Color", Colorx.ColorToHexString(m_cWater.MeshColor));

				PrivateProfile.WriteInteger(lcSectionWater, "Width", m_cWater.MeshWidth);
				PrivateProfile.WriteInteger(lcSectionWater, "Length", m_cWater.MeshLength);

				PrivateProfile.WriteInteger(lcSectionWater, "WidthSegments", m_cWater.MeshWidthSegments);
				PrivateProfile.WriteInteger(lcSectionWater, "LengthSegments", m_cWater.MeshLengthSegments);

				PrivateProfile.WriteSingle(lcSectionWater, "LocationY", m_cWater.MeshLocationY);

				PrivateProfile.WriteSingle(lcSectionWater, "TileX", m_cWater.TextureDiffuseTileU);
				PrivateProfile.WriteSingle(lcSectionWater, "TileY", m_cWater.TextureDiffuseTileV);

				PrivateProfile.WriteBoolean(lcSectionWater, "VisibleOnStartup", m_cWater.IsVisible);

				// Switches
				PrivateProfile.WriteBoolean(lcSection, "PerformanceStatisticsVisibility", m_nPerformanceStatsVisible);
				// Written as an ordinal, so Load's 0..1 bound applies when it is read back.
				PrivateProfile.WriteInteger(lcSection, "PerformanceStatisticsUnit", (int) m_ePerformanceStatsUnit);
				PrivateProfile.WriteBoolean(lcSection, "SceneStatisticsVisibility", m_nSceneStatsVisible);

				PrivateProfile.WriteInteger(lcSection, "TexturePlaneTextureSize", (int) m_eTexturePlaneTextureSize);

				// Written as the name at the enum's index in NameList, the inverse of Load's
				// IndexOf lookup; an enum value past the list's end throws and is caught below.
				PrivateProfile.WriteString(lcSection, "Colorset", Material.Colorset.NameList[(int) m_eColorset]);
				PrivateProfile.WriteBoolean(lcSection, "IsColorSetAutoRange", m_nIsColorSetAutoRange);
				PrivateProfile.WriteInteger(lcSection, "TerrainLODMode", (int) m_eTerrainLODMode);
				// Each LOD enum is turned back into its table value here, which is the form Load
				// expects when it calls GetIndexOf.
				PrivateProfile.WriteInteger(lcSection, "AggressiveLODResolution", Terrain.AggressiveLODResolutionValue[(int) m_eAggressiveLODResolution]);
				PrivateProfile.WriteInteger(lcSection, "NormalLODResolution", Terrain.NormalLODResolutionValue[(int) m_eNormalLODResolution]);
				PrivateProfile.WriteInteger(lcSection, "HighLODResolution", Terrain.HighLODResolutionValue[(int) m_eHighLODResolution]);
				PrivateProfile.WriteInteger(lcSection, "WorldExtentsCubeSegments", (int) m_eWorldExtentsCubeSegments);

				// Event Log
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Scene_EntriesSave_EventLog);
			}
			catch (Exception lcException) {
				// Save failures are logged as warnings with the exception message and are not
				// rethrown.
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_SaveError_EventLog, lcException.Message));
			}
		}

	}
}
