using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.FileFormats.Hmes
{
	// TSworld: the HMES project file format.
	//
	// [Identifier]  2 x 16 bytes  Common's FILE_IDENTIFIER_1 and FILE_IDENTIFIER_2.
	// [Header]      128 bytes, file description "WORLD", file length and area count patched at the end.
	// [Thumbnail]   128 x 128 x 3 bytes, 24-bit.
	// [Areas]       one area per saved component, each framed by Common's area markers:
	//               PROJINFO (project properties, GIS), SCENE (camera, lights, fog, water, grids,
	//               backdrop, designer, terrain, white box, planner), MATERIAL (colorset),
	//               TERSTACK (terrain stack and its devices), EXTRACTOR, GENERATOR, MODIFIER (the
	//               settings of every device) and DATAMAP (the base datamap).
	// [Footer]      64 bytes.
	//
	// The size of each area is measured, so the areas can be found by their markers. Inside an area
	// the blocks are read back in the order they were written.
	internal class TSworld : BFileFormat
	{
		/// <summary>
		/// Identifies the owner of a file block. Each device writes its block as: block start fields
		/// (marker, size, data marker), name (60) and version (4) fields, the device properties and
		/// padding, and the block end fields. The numeric values are stored in files and in the
		/// device property strings, so members are only ever appended.
		/// </summary>
		public enum EBlockIdentifier
		{
			Unknown = 0,
			Device,
			DeviceControlCopyDatamap,
			DeviceControlNewDatamap,
			DeviceBiomeBeachIsland,
			DeviceBiomeBeachMountain,
			DeviceBiomeMeadowMountain,
			DeviceExtractorAltitude,
			DeviceExtractorConcavity,
			DeviceExtractorConvexity,
			DeviceExtractorCurveMax,
			DeviceExtractorCurveMin,
			DeviceExtractorDirection,
			DeviceExtractorFlowline,
			DeviceExtractorFlowmap,
			DeviceExtractorFrequencyHigh,
			DeviceExtractorFrequencyLow,
			DeviceExtractorSlope,
			DeviceExtractorSteep,
			DeviceExtractorUphill,
			DeviceFileDatamapLoad,
			DeviceFileDatamapSave,
			DeviceGeneratorGeneralConstant,
			DeviceGeneratorFilledCircle,
			DeviceGeneratorFilledDiamond,
			DeviceGeneratorFilledQuadrilateral,
			DeviceGeneratorFilledRectangle,
			DeviceGeneratorFilledSquare,
			DeviceGeneratorFilledTriangle,
			DeviceGeneratorGradientBorder,
			DeviceGeneratorGradientDiagonal,
			DeviceGeneratorGradientGaussian,
			DeviceGeneratorGradientHorizontal,
			DeviceGeneratorGradientLinear,
			DeviceGeneratorGradientPyramid,
			DeviceGeneratorGradientRadial,
			DeviceGeneratorGradientVertical,
			DeviceGeneratorPatternBrick,
			DeviceGeneratorPatternChecker,
			DeviceGeneratorPatternStripes,
			DeviceGeneratorShapePulse,
			DeviceGeneratorShapeSinewave,
			DeviceGeneratorNoisemapBillow,
			DeviceGeneratorNoisemapBoxMuller,
			DeviceGeneratorNoisemapGaussian,
			DeviceGeneratorNoisemapGradient,
			DeviceGeneratorNoisemapPerlin,
			DeviceGeneratorNoisemapRandom,
			DeviceGeneratorNoisemapRidged,
			DeviceGeneratorNoisemapSimplex,
			DeviceGeneratorNoisemapValue,
			DeviceGeneratorNoisemapVoronoi,
			DeviceModifierAddNoise,
			DeviceModifierAltitude,
			DeviceModifierAltitudeBottom,
			DeviceModifierAltitudeCenter,
			DeviceModifierAltitudeCenterBottom,
			DeviceModifierAltitudeCenterTop,
			DeviceModifierAltitudeTop,
			DeviceModifierBeach,
			DeviceModifierBiasGainLevel,
			DeviceModifierBitLevel,
			DeviceModifierBlend,
			DeviceModifierBlur,
			DeviceModifierBorder,
			DeviceModifierBrightness,
			DeviceModifierBrush,
			DeviceModifierCenter,
			DeviceModifierClamp,
			DeviceModifierCombine,
			DeviceModifierContrast,
			DeviceModifierConvolution,
			DeviceModifierCrater,
			DeviceModifierCrop,
			DeviceModifierDeNoisePixelRemover,
			DeviceModifierDespike,
			DeviceModifierDilate,
			DeviceModifierDisplace,
			DeviceModifierDisplacement,
			DeviceModifierDownsample,
			DeviceModifierDozer,
			DeviceModifierAutoExposure,
			DeviceModifierEqualize,
			DeviceModifierErode,
			DeviceModifierErosionDune,
			DeviceModifierErosionHydraulic,
			DeviceModifierErosionRain,
			DeviceModifierErosionSlope,
			DeviceModifierErosionThermal,
			DeviceModifierExponent,
			DeviceModifierExposure,
			DeviceModifierFeedback,
			DeviceModifierFillRegion,
			DeviceModifierFlatDetail,
			DeviceModifierFlattenEdges,
			DeviceModifierFlipHorizontal,
			DeviceModifierFlipVertical,
			DeviceModifierFloodLevel,
			DeviceModifierGamma,
			DeviceModifierIntensity,
			DeviceModifierInterpolate,
			DeviceModifierInvert,
			DeviceModifierLensWarp,
			DeviceModifierMinMax,
			DeviceModifierMirror,
			DeviceModifierNormalize,
			DeviceModifierOffset,
			DeviceModifierPather,
			DeviceModifierPeakCompressor,
			DeviceModifierPixelate,
			DeviceModifierPlanetize,
			DeviceModifierRepeat,
			DeviceModifierReplace,
			DeviceModifierResample,
			DeviceModifierReshape,
			DeviceModifierRotate180,
			DeviceModifierRotateClockwise,
			DeviceModifierRotateCounterclockwise,
			DeviceModifierRotateCustom,
			DeviceModifierShaper,
			DeviceModifierSinewave,
			DeviceModifierSize,
			DeviceModifierSmear,
			DeviceModifierSmooth,
			DeviceModifierSpin,
			DeviceModifierStratify,
			DeviceModifierStretch,
			DeviceModifierTerrace,
			DeviceModifierThreshold,
			DeviceModifierTileable,
			DeviceModifierTilt,
			DeviceModifierTransform,
			DeviceModifierVoidFill,
			DeviceModifierVoidFix,
		}

		/// <summary>
		/// The project parts, in the order of the Component properties; the open and save dialogs
		/// fill their check lists from it and read the checks back by index.
		/// </summary>
		public static string[] ComponentList = new string[]
		{
			"Project Properties",
			"Scene Objects",
			"Terrain Material",
			"Terrain Stack",
			"Extractors",
			"Generators",
			"Modifiers",
			"Base Datamap",
		};

		private const long THUMBNAIL_SIZE = Common.THUMBNAIL_DIMENSION * Common.THUMBNAIL_DIMENSION * 3;

		private readonly byte[] m_baThumbnailByteArray = new byte[THUMBNAIL_SIZE];

		public TSworld()
		{
			ComponentProjectProperties = true;
			ComponentSceneObjects = true;
			ComponentTerrainMaterial = true;
			ComponentTerrainStack = true;
			ComponentExtractors = true;
			ComponentGenerators = true;
			ComponentModifiers = true;
			ComponentBaseDatamap = true;
		}

		#region Properties

		/// <summary>
		/// The 24-bit 128 x 128 thumbnail; callers fill it in place before saving.
		/// </summary>
		public byte[] ThumbnailByteArray => m_baThumbnailByteArray;

		public bool ComponentProjectProperties { get; set; }
		public bool ComponentSceneObjects { get; set; }
		public bool ComponentTerrainMaterial { get; set; }
		public bool ComponentTerrainStack { get; set; }
		public bool ComponentExtractors { get; set; }
		public bool ComponentGenerators { get; set; }
		public bool ComponentModifiers { get; set; }
		public bool ComponentBaseDatamap { get; set; }

		#endregion

		#region Dialogs

		/// <summary>
		/// Returns false only when the dialog is cancelled. The checks made there select the
		/// components that LoadFile reads.
		/// </summary>
		public bool ShowOpenDialog(string zFilespec)
		{
			using (xformProjectOpen cXform = new xformProjectOpen())
			{
				cXform.dlgFilespec = zFilespec;
				cXform.dlgTSworld = this;
				return cXform.ShowDialog() != DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Returns false only when the dialog is cancelled. The checks made there select the
		/// components that SaveFile writes.
		/// </summary>
		public bool ShowSaveDialog(string zFilespec)
		{
			using (xformProjectSave cXform = new xformProjectSave())
			{
				cXform.dlgFilespec = zFilespec;
				cXform.dlgTSworld = this;
				return cXform.ShowDialog() != DialogResult.Cancel;
			}
		}

		#endregion

		#region Read

		/// <summary>
		/// Checks the structure of the file and reads its thumbnail and project properties (into
		/// the shared ProjectProperties).
		/// </summary>
		public override bool GetProperties(string zFilespec)
		{
			try
			{
				using (BinaryReader cBinaryReader = new BinaryReader(new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.ASCII))
				{
					if (!ReadStructure(cBinaryReader))
					{
						return false;
					}

					if (ReadArea(cBinaryReader, Common.AREA_START_PROJECTINFORMATION_MARKER))
					{
						ProjectProperties.ReadBlock(cBinaryReader);
					}
				}

				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsHmesTSworld_EventLog_HeaderParsed, zFilespec));
				return true;
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Read, cException);
				return false;
			}
		}

		/// <summary>
		/// Reads the selected components of a project file into the device manager, the terrain
		/// stack and the scene. A null function control or viewport skips the parts they hold.
		/// </summary>
		public bool LoadFile(string zFilespec, DeviceExecute.DeviceManager cDeviceManager, Editor.Function.xUCFunctionControl cFunctionControl, Editor.Viewport.xUCViewportControl cViewportControl, BackgroundWorker cBackgroundWorker)
		{
			bool nFullyLoaded = true;

			try
			{
				using (BinaryReader cBinaryReader = new BinaryReader(new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.ASCII))
				{
					if (!ReadStructure(cBinaryReader))
					{
						ErrorManager.SetError(Resources.zFileFormatsHmesTSworld_EventLog_Error_BadFileLinkage);
						return false;
					}
					DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormatsHmesTSworld_EventLog_BlockListRead);

					if (ComponentProjectProperties && ReadArea(cBinaryReader, Common.AREA_START_PROJECTINFORMATION_MARKER))
					{
						ReadBlocks(cBinaryReader, new[]
						{
							new BlockIO(ProjectProperties.WriteBlock, ProjectProperties.ReadBlock),
							new BlockIO(GIS.Common.WriteBlock, GIS.Common.ReadBlock),
						});
						Log(Resources.zFileFormatsHmesTSworld_EventLog_ProjectPropertiesRead);
					}

					if (ComponentSceneObjects && cViewportControl != null && ReadArea(cBinaryReader, Common.AREA_START_SCENE_MARKER))
					{
						ReadBlocks(cBinaryReader, new[]
						{
							new BlockIO(cViewportControl.Camera.WriteBlock, cViewportControl.Camera.ReadBlock),
							new BlockIO(w => cViewportControl.Lights.SaveBlock(w), cViewportControl.Lights.ReadBlock),
							new BlockIO(w => cViewportControl.Fog.WriteBlock(w), cViewportControl.Fog.ReadBlock),
							new BlockIO(w => cViewportControl.Water.WriteBlock(w), cViewportControl.Water.ReadBlock),
							new BlockIO(w => cViewportControl.HomeGrid.WriteBlock(w), cViewportControl.HomeGrid.ReadBlock),
							new BlockIO(w => cViewportControl.UserGrids.WriteBlock(w), cViewportControl.UserGrids.ReadBlock),
							new BlockIO(cViewportControl.Backdrop.WriteBlock, cViewportControl.Backdrop.ReadBlock),
							new BlockIO(w => cViewportControl.Designer.WriteBlock(w), cViewportControl.Designer.ReadBlock),
							new BlockIO(w => cViewportControl.Terrain.WriteBlock(w), r => nFullyLoaded &= cViewportControl.Terrain.ReadBlock(r)),
							new BlockIO(WhiteBox.MeshList.WriteBlock, r => nFullyLoaded &= WhiteBox.MeshList.ReadBlock(r)),
							new BlockIO(Planner.PlannerList.WriteBlock, r => nFullyLoaded &= Planner.PlannerList.ReadBlock(r)),
						});
						Log(Resources.zFileFormatsHmesTSworld_EventLog_SceneObjectsRead);
					}

					if (ComponentTerrainMaterial && cViewportControl != null && ReadArea(cBinaryReader, Common.AREA_START_MATERIAL_MARKER))
					{
						Material.Common.ReadBlock(cBinaryReader, cViewportControl.Colorset);
						Log(Resources.zFileFormatsHmesTSworld_EventLog_TerrainMaterialRead);
					}

					bool nStackInFile = Common.GetAreaPosition(Common.AREA_START_TERRAINSTACK_MARKER, out _);
					if (ComponentTerrainStack && nStackInFile)
					{
						// The list rows and the stack items go together; the base datamap is read
						// again below when it is selected.
						if (cFunctionControl != null)
						{
							cFunctionControl.ClearTerrainStack();
						}
						else
						{
							TerrainStack.Stack.Clear(false);
						}
					}

					if (ComponentBaseDatamap && ReadArea(cBinaryReader, Common.AREA_START_DATAMAP_MARKER))
					{
						nFullyLoaded &= TerrainStack.Stack.Items[0].Datamap.ReadBlock(cBinaryReader);
						Log(Resources.zFileFormatsHmesTSworld_EventLog_DatamapRead);
					}

					if (ComponentTerrainStack && ReadArea(cBinaryReader, Common.AREA_START_TERRAINSTACK_MARKER))
					{
						nFullyLoaded &= TerrainStack.Stack.ReadBlock(cBinaryReader, false);
						cFunctionControl?.RefreshTerrainStackList();
						Log(Resources.zFileFormatsHmesTSworld_EventLog_TerrainStackRead);
					}
					else
					{
						TerrainStack.Stack.ResizeToBase();
					}

					if (cDeviceManager != null)
					{
						if (ComponentExtractors && ReadArea(cBinaryReader, Common.AREA_START_EXTRACTOR_MARKER))
						{
							ReadDevices(cBinaryReader, cDeviceManager, EArea.Extractors);
							Log(Resources.zFileFormatsHmesTSworld_EventLog_ExtractorsRead);
						}
						if (ComponentGenerators && ReadArea(cBinaryReader, Common.AREA_START_GENERATOR_MARKER))
						{
							ReadDevices(cBinaryReader, cDeviceManager, EArea.Generators);
							Log(Resources.zFileFormatsHmesTSworld_EventLog_GeneratorsRead);
						}
						if (ComponentModifiers && ReadArea(cBinaryReader, Common.AREA_START_MODIFIER_MARKER))
						{
							ReadDevices(cBinaryReader, cDeviceManager, EArea.Modifiers);
							Log(Resources.zFileFormatsHmesTSworld_EventLog_ModifiersRead);
						}
					}
				}
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Read, cException);
				return false;
			}

			// The property sheets show the settings that were read.
			if (cFunctionControl != null)
			{
				cFunctionControl.RefreshCameraSheet();
				cFunctionControl.RefreshGridsHomeGridSheet();
				cFunctionControl.RefreshGridsUserGridsSheet();
				cFunctionControl.RefreshLayoutDesignerSheet();
				cFunctionControl.RefreshLayoutPlannerSheet();
				cFunctionControl.RefreshLayoutWhiteBoxSheet();
				cFunctionControl.RefreshLightsAmbientSheet();
				cFunctionControl.RefreshLightsDirectionalSheet();
				cFunctionControl.RefreshLightsOmniSpotSheet();
				cFunctionControl.RefreshSceneBackdropSheet();
				cFunctionControl.RefreshSceneFogSheet();
				cFunctionControl.RefreshSceneObjectsSheet();
				cFunctionControl.RefreshSceneWaterSheet();
				cFunctionControl.RefreshTerrainMaterialSheet();
				cFunctionControl.RefreshTerrainPropertiesSheet();
			}

			Log(Stringx.JoinWithSpace(nFullyLoaded ? Resources.zFileFormatsHmesTSworld_EventLog_ProjectFileLoaded : Resources.zFileFormatsHmesTSworld_EventLog_ProjectFileNotFullyLoaded, zFilespec));
			return true;
		}

		/// <summary>
		/// Identifier, header, the area index and the thumbnail; the stream is left at an unknown
		/// position.
		/// </summary>
		private bool ReadStructure(BinaryReader cBinaryReader)
		{
			if (!Common.ReadIdentifier(cBinaryReader))
			{
				return false;
			}
			if (!Common.ReadHeader(cBinaryReader, Common.FILEDESCRIPTION_WORLD))
			{
				return false;
			}
			Log(Resources.zFileFormatsHmesTSworld_EventLog_HeaderRead);

			if (!Common.GetAreaPositionsList(cBinaryReader))
			{
				return false;
			}

			if (!Common.GetAreaThumbnailBlockPosition(out long lPosition))
			{
				return false;
			}
			cBinaryReader.BaseStream.Position = lPosition;
			if (!Common.ReadProjectThumbnail(cBinaryReader, m_baThumbnailByteArray))
			{
				return false;
			}
			Log(Resources.zFileFormatsHmesTSworld_EventLog_ThumbnailRead);

			return true;
		}

		/// <summary>
		/// Moves to the first block of an area; false when the file has no such area.
		/// </summary>
		private static bool ReadArea(BinaryReader cBinaryReader, string zAreaStartMarker)
		{
			if (!Common.GetAreaPosition(zAreaStartMarker, out long lPosition))
			{
				return false;
			}
			cBinaryReader.BaseStream.Position = lPosition + Common.AREA_START_SIZE_DATA_MARKERS_LENGTH;
			return true;
		}

		private static void ReadDevices(BinaryReader cBinaryReader, DeviceExecute.DeviceManager cDeviceManager, EArea eArea)
		{
			System.Collections.Generic.List<BlockIO> cList = new System.Collections.Generic.List<BlockIO>();
			foreach (Devices.BDevice cDevice in GetDevices(cDeviceManager, eArea))
			{
				cList.Add(new BlockIO(cDevice.WriteBlock, cDevice.ReadBlock));
			}
			ReadBlocks(cBinaryReader, cList);
		}

		/// <summary>
		/// A block's writer and reader, as a pair.
		/// </summary>
		private class BlockIO
		{
			public readonly Action<BinaryWriter> Write;
			public readonly Action<BinaryReader> Read;

			public BlockIO(Action<BinaryWriter> fnWrite, Action<BinaryReader> fnRead)
			{
				Write = fnWrite;
				Read = fnRead;
			}
		}

		/// <summary>
		/// Reads the blocks of the area the reader stands at. Each reader gets the block that
		/// carries the name its writer writes, so a block that is missing, added or read short does
		/// not shift the others.
		/// </summary>
		private static void ReadBlocks(BinaryReader cBinaryReader, System.Collections.Generic.IEnumerable<BlockIO> cBlockIOs)
		{
			long lAreaStart = cBinaryReader.BaseStream.Position;
			cBinaryReader.BaseStream.Position = lAreaStart - Common.AREA_START_SIZE_DATA_MARKERS_LENGTH;
			if (!Common.ReadBlockStartMarkerAndSize(cBinaryReader, out _, out long lAreaSize))
			{
				return;
			}
			cBinaryReader.BaseStream.Position = lAreaStart;
			byte[] baArea = cBinaryReader.ReadBytes((int)lAreaSize);

			// Block name -> positions of the blocks with that name, in file order.
			System.Collections.Generic.Dictionary<string, System.Collections.Generic.Queue<long>> cBlocks = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Queue<long>>();
			byte[] baMarker = Encoding.ASCII.GetBytes(Common.BLOCK_START_MARKER);
			for (int i = 0; i + Common.BLOCK_START_SIZE_DATA_MARKERS_LENGTH + Common.BLOCK_NAME_VERSION_LENGTH <= baArea.Length; i++)
			{
				if (!IsAt(baArea, i, baMarker))
				{
					continue;
				}
				string zName = GetBlockName(baArea, i);
				if (!cBlocks.TryGetValue(zName, out System.Collections.Generic.Queue<long> cPositions))
				{
					cPositions = new System.Collections.Generic.Queue<long>();
					cBlocks.Add(zName, cPositions);
				}
				cPositions.Enqueue(lAreaStart + i);
			}

			foreach (BlockIO cBlockIO in cBlockIOs)
			{
				byte[] baBlock;
				using (MemoryStream cMemoryStream = new MemoryStream())
				using (BinaryWriter cBlockWriter = new BinaryWriter(cMemoryStream, Encoding.ASCII))
				{
					cBlockIO.Write(cBlockWriter);
					cBlockWriter.Flush();
					baBlock = cMemoryStream.ToArray();
				}
				if (baBlock.Length < Common.BLOCK_START_SIZE_DATA_MARKERS_LENGTH + Common.BLOCK_NAME_VERSION_LENGTH)
				{
					continue;
				}
				if (cBlocks.TryGetValue(GetBlockName(baBlock, 0), out System.Collections.Generic.Queue<long> cPositions) && cPositions.Count > 0)
				{
					cBinaryReader.BaseStream.Position = cPositions.Dequeue();
					cBlockIO.Read(cBinaryReader);
				}
			}
		}

		private static bool IsAt(byte[] baData, int iOffset, byte[] baPattern)
		{
			for (int i = 0; i < baPattern.Length; i++)
			{
				if (baData[iOffset + i] != baPattern[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The name field that follows a block's start, size and data markers.
		/// </summary>
		private static string GetBlockName(byte[] baData, int iBlockStart)
		{
			using (BinaryReader cBinaryReader = new BinaryReader(new MemoryStream(baData, iBlockStart + Common.BLOCK_START_SIZE_DATA_MARKERS_LENGTH, Common.BLOCK_NAME_VERSION_LENGTH), Encoding.ASCII))
			{
				return Common.ReadDataBlockNameField(cBinaryReader);
			}
		}

		#endregion

		#region Write

		/// <summary>
		/// Writes the selected components to a project file. A backup of an existing file is kept.
		/// </summary>
		public bool SaveFile(string zFilespec, DeviceExecute.DeviceManager cDeviceManager, Editor.Function.xUCFunctionControl cFunctionControl, Editor.Viewport.xUCViewportControl cViewportControl, BackgroundWorker cBackgroundWorker)
		{
			if (!Filex.CreateFileBackup(zFilespec))
			{
				return false;
			}

			try
			{
				using (BinaryWriter cBinaryWriter = new BinaryWriter(new FileStream(zFilespec, FileMode.Create, FileAccess.ReadWrite, FileShare.None), Encoding.ASCII))
				{
					uint uiAreaCount = 0;

					Common.WriteIdentifier(cBinaryWriter);
					Log(Resources.zFileFormatsHmesTSworld_EventLog_FileIDWritten);
					Common.WriteHeader(cBinaryWriter, Common.FILEDESCRIPTION_WORLD);
					Log(Resources.zFileFormatsHmesTSworld_EventLog_HeaderWritten);
					Common.WriteProjectThumbnail(cBinaryWriter, m_baThumbnailByteArray);
					Log(Resources.zFileFormatsHmesTSworld_EventLog_ThumbnailWritten);

					if (ComponentProjectProperties)
					{
						uiAreaCount += WriteArea(cBinaryWriter, Common.WriteAreaProjInfoStartFields, w =>
						{
							ProjectProperties.WriteBlock(w);
							GIS.Common.WriteBlock(w);
						});
						Log(Resources.zFileFormatsHmesTSworld_EventLog_ProjectPropertiesWritten);
					}

					if (ComponentSceneObjects && cViewportControl != null)
					{
						uiAreaCount += WriteArea(cBinaryWriter, Common.WriteAreaSceneStartFields, w =>
						{
							cViewportControl.Camera.WriteBlock(w);
							cViewportControl.Lights.SaveBlock(w);
							cViewportControl.Fog.WriteBlock(w);
							cViewportControl.Water.WriteBlock(w);
							cViewportControl.HomeGrid.WriteBlock(w);
							cViewportControl.UserGrids.WriteBlock(w);
							cViewportControl.Backdrop.WriteBlock(w);
							cViewportControl.Designer.WriteBlock(w);
							cViewportControl.Terrain.WriteBlock(w);
							WhiteBox.MeshList.WriteBlock(w);
							Planner.PlannerList.WriteBlock(w);
						});
						Log(Resources.zFileFormatsHmesTSworld_EventLog_SceneObjectsWritten);
					}

					if (ComponentTerrainMaterial && cViewportControl != null)
					{
						uiAreaCount += WriteArea(cBinaryWriter, Common.WriteAreaMaterialStartFields, w => Material.Common.WriteBlock(w, cViewportControl.Colorset));
						Log(Resources.zFileFormatsHmesTSworld_EventLog_TerrainMaterialWritten);
					}

					if (ComponentTerrainStack)
					{
						uiAreaCount += WriteArea(cBinaryWriter, Common.WriteAreaTerrainStackStartFields, w => TerrainStack.Stack.WriteBlock(w, false));
						Log(Resources.zFileFormatsHmesTSworld_EventLog_TerrainStackWritten);
					}

					if (cDeviceManager != null)
					{
						if (ComponentExtractors)
						{
							uiAreaCount += WriteArea(cBinaryWriter, Common.WriteAreaExtractorsStartFields, w => WriteDevices(w, cDeviceManager, EArea.Extractors));
							Log(Resources.zFileFormatsHmesTSworld_EventLog_ExtractorsWritten);
						}
						if (ComponentGenerators)
						{
							uiAreaCount += WriteArea(cBinaryWriter, Common.WriteAreaGeneratorsStartFields, w => WriteDevices(w, cDeviceManager, EArea.Generators));
							Log(Resources.zFileFormatsHmesTSworld_EventLog_GeneratorsWritten);
						}
						if (ComponentModifiers)
						{
							uiAreaCount += WriteArea(cBinaryWriter, Common.WriteAreaModifiersStartFields, w => WriteDevices(w, cDeviceManager, EArea.Modifiers));
							Log(Resources.zFileFormatsHmesTSworld_EventLog_ModifiersWritten);
						}
					}

					if (ComponentBaseDatamap && !Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap))
					{
						uiAreaCount += WriteArea(cBinaryWriter, Common.WriteAreaDatamapStartFields, w => TerrainStack.Stack.Items[0].Datamap.WriteBlock(w));
						Log(Resources.zFileFormatsHmesTSworld_EventLog_DatamapWritten);
					}

					Common.WriteFooter(cBinaryWriter);
					Log(Resources.zFileFormatsHmesTSworld_EventLog_FooterWritten);

					// Both patches seek back into the header; nothing is written after them.
					Common.WriteHeaderAreaCountField(cBinaryWriter, uiAreaCount);
					Common.WriteHeaderFileLengthField(cBinaryWriter);
				}
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Write, cException);
				return false;
			}

			Log(Stringx.JoinWithSpace(Resources.zFileFormatsHmesTSworld_EventLog_ProjectFileSaved, zFilespec));
			return true;
		}

		/// <summary>
		/// Writes the blocks into memory first so that the area carries its real size; an area with
		/// no blocks is left out. Returns the number of areas written.
		/// </summary>
		private static uint WriteArea(BinaryWriter cBinaryWriter, Func<BinaryWriter, long, bool> fnWriteStartFields, Action<BinaryWriter> fnWriteBlocks)
		{
			using (MemoryStream cMemoryStream = new MemoryStream())
			using (BinaryWriter cAreaWriter = new BinaryWriter(cMemoryStream, Encoding.ASCII))
			{
				fnWriteBlocks(cAreaWriter);
				cAreaWriter.Flush();

				if (!fnWriteStartFields(cBinaryWriter, cMemoryStream.Length))
				{
					return 0;
				}
				cMemoryStream.WriteTo(cBinaryWriter.BaseStream);
				Common.WriteAreaEndFields(cBinaryWriter);
				return 1;
			}
		}

		private static void WriteDevices(BinaryWriter cBinaryWriter, DeviceExecute.DeviceManager cDeviceManager, EArea eArea)
		{
			foreach (Devices.BDevice cDevice in GetDevices(cDeviceManager, eArea))
			{
				cDevice.WriteBlock(cBinaryWriter);
			}
		}

		#endregion

		#region Devices

		private enum EArea
		{
			Extractors,
			Generators,
			Modifiers,
		}

		/// <summary>
		/// The device manager's own instances of one area, in declaration order, read from its
		/// fields so that its LastDevice stays as it is. Extractors take the extractor and biome
		/// devices, generators the generator, noisemap, control and file-load devices, modifiers the
		/// rest.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<Devices.BDevice> GetDevices(DeviceExecute.DeviceManager cDeviceManager, EArea eArea)
		{
			foreach (FieldInfo cFieldInfo in typeof(DeviceExecute.DeviceManager).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
			{
				if (!typeof(Devices.BDevice).IsAssignableFrom(cFieldInfo.FieldType))
				{
					continue;
				}
				if (!(cFieldInfo.GetValue(cDeviceManager) is Devices.BDevice cDevice))
				{
					continue;
				}
				if (GetArea(cDevice.Group) == eArea)
				{
					yield return cDevice;
				}
			}
		}

		private static EArea GetArea(Devices.BDevice.EDeviceGroup eDeviceGroup)
		{
			switch (eDeviceGroup)
			{
				case Devices.BDevice.EDeviceGroup.Extractor:
					return EArea.Extractors;
				case Devices.BDevice.EDeviceGroup.Control:
				case Devices.BDevice.EDeviceGroup.FileLoad:
				case Devices.BDevice.EDeviceGroup.Generator:
				case Devices.BDevice.EDeviceGroup.Noisemap:
					return EArea.Generators;
				default:
					return EArea.Modifiers;
			}
		}

		#endregion

		private static void Log(string zMessage)
		{
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), zMessage);
		}
	}
}
