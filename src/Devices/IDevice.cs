/*
 * Declares the contract that every device in the editor fulfils: identity and naming, runtime
 * statistics, cancellation flags, datamap and colorset inputs, two optional result masks, and
 * lifecycle methods for defaulting, editing, preparing, executing, clipboard transfer and block
 * serialization. Three derived interfaces differ in how Execute receives datamaps: an extractor
 * gets a source and a result datamap, a generator gets only an output datamap, and a modifier gets
 * a single datamap. Every Execute overload also takes a BackgroundWorker, the .NET component for
 * running work off the UI thread with progress reporting and cancellation.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor;
using QUAMERA.HMES.Editor.Viewport;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.Material;
using System;
using System.ComponentModel;
using System.IO;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;

namespace QUAMERA.HMES.Devices
{
    internal interface IDevice
    {        /* ####################################################################################################
         * Common Properties
         * #################################################################################################### */
        public EDeviceType Type { get; }

        public EBlockIdentifier Identifier { get; }

        public BDevice.EDeviceGroup Group { get; }

        public string Title { get; }

        public string Name { get; set; }

        public string Comment { get; set; }

        public long FileBlockSizeInBytes { get; }

        /* ####################################################################################################
         * Runtime Properties
         * #################################################################################################### */
        public xformMain FormMain { get; set; }

        public bool IsOnTerrainStack { get; set; }

        public bool DoesSupportTerrainStackMask { get; set; }

        public long MemoryUsed { get; }

        public int SIMDCount { get; }

        public int ThreadCount { get; }

        public int ExecuteTime { get; set; }

        public int ExecuteTimeInTicks { get; set; }

        /* ####################################################################################################
         * Custom Properties
         * #################################################################################################### */
        public bool IsClipping { get; }

        public bool DoSkipEdit { get; set; }

        /// <summary>
        /// Cancellation is split across three flags: the support flag and the request flag are
        /// settable, while WasCancelled is read-only, so callers can request cancellation but only
        /// the device reports whether it happened.
        /// </summary>
        public bool DoesSupportsCancellation { get; set; }

        public bool DoCancelAsync { get; set; }

        public bool WasCancelled { get; }

        public Datamap Datamap { get; set; }

        public Colorset Colorset { get; set; }

        /// <summary>
        /// Result masks A and B are each described by three read-only members: a presence flag, a
        /// caption and the Datamap itself.
        /// </summary>
        public bool HasResultMaskA { get; }

        public bool HasResultMaskB { get; }

        public string ResultMaskACaption { get; }

        public string ResultMaskBCaption { get; }

        public Datamap ResultMaskA { get; }

        public Datamap ResultMaskB { get; }

        /* ####################################################################################################
         * Methods
         * #################################################################################################### */
        public void Default();

        public bool Edit(xUCViewportControl cViewportControl);

        public bool Prepare();

        public bool Execute(BackgroundWorker backgroundWorker);

        public void ToClipboard();

        public void FromClipboard();

        /// <summary>
        /// The reader and writer are passed in rather than opened here, so the block is read or
        /// written at whatever position the caller's stream is at.
        /// </summary>
        public void ReadBlock(BinaryReader binaryReader);

        public void WriteBlock(BinaryWriter binaryWriter);

        public long CalculateMemoryUsed();

        public void FixupTerrainStackIndexes();
    }

    /// <summary>
    /// Adds an Execute overload that takes an input datamap and a separate result datamap.
    /// </summary>
    internal interface IExtractorDevice : IDevice
    {
        public bool Execute(Datamap cDatamap, Datamap cDatamapResult, BackgroundWorker cBackgroundWorker);
    }

    /// <summary>
    /// Adds an Execute overload with only an output datamap.
    /// </summary>
    internal interface IGeneratorDevice : IDevice
    {
        public bool Execute(Datamap cDatamapOutput, BackgroundWorker cBackgroundWorker);

        /// <summary>
        /// Generator and modifier declare the same hold and file members but do not share a base
        /// for them, so code handling both must check each interface.
        /// </summary>
        public void CopyToHold();

        public void SwapWithHold();

        public bool LoadFile();

        public bool SaveFile();
    }

    internal interface IModifierDevice : IDevice
    {
        /// <summary>
        /// Adds an Execute overload that takes one datamap.
        /// </summary>
        public bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker);

        public void CopyToHold();

        public void SwapWithHold();

        public bool LoadFile();

        public bool SaveFile();
    }
}
