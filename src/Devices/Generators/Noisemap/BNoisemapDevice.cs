/*
 * Base for noisemap generator devices: on top of BGeneratorDevice it keeps a hold-buffer state,
 * which is shown as an icon, and the path of the noisemap file that derived devices set when they
 * load or save.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileSystem;

#nullable enable

namespace QUAMERA.HMES.Devices.Generators.Noisemap;

internal class BNoisemapDevice : BGeneratorDevice, IGeneratorDevice
{
	public enum EHoldBuffer
	{
		None,
		BufferA,
		BufferB
	}

	/// <summary>
	/// Stays None until a derived device first copies into its hold. After that, its swaps flip it
	/// between BufferA and BufferB.
	/// </summary>
	protected EHoldBuffer m_eHoldBuffer;
	protected string m_zNoisemapSessionPersistentFilespec = null!;

	public EHoldBuffer HoldBufferIndex => m_eHoldBuffer;

	public System.Drawing.Bitmap HoldBufferImage
	{
		get
		{
			switch (m_eHoldBuffer)
			{
				case EHoldBuffer.BufferA: return QUAMERA.HMES.Properties.Resources.imgObjectSwapA;
				case EHoldBuffer.BufferB: return QUAMERA.HMES.Properties.Resources.imgObjectSwapB;
				default: return QUAMERA.HMES.Properties.Resources.imgObjectSwap;
			}
		}
	}

	public string NoisemapFileName => FileName.GetFileNameWithoutExtension(m_zNoisemapSessionPersistentFilespec);

	public string NoisemapFilespec
	{
		get { return m_zNoisemapSessionPersistentFilespec; }
		set { m_zNoisemapSessionPersistentFilespec = value; }
	}

	public virtual void RandomizeProperties()
	{
	}
}
