using System.ComponentModel;

using QUAMERA.HMES.Material;
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.FileFormats
{
	// this is the base class to all file format classes

	class BFileFormat
	{
		/// <summary>
		/// Grid dimensions in samples; 0 until a format reads or is given a size.
		/// </summary>
		protected int m_iWidth;
		protected int m_iLength;

		protected bool m_nDoRawFileMode;

		/// <summary>
		/// Void settings control how nodata samples are treated on load; they are off by default so
		/// data is taken as read.
		/// </summary>
		protected bool m_nDoVoidFill;
		protected VoidFill.EVoidFillType m_eVoidFillType;

		protected bool m_nDoVoidFix;
		protected float m_fVoidFixThreshold;

		/// <summary>
		/// Sample value that counts as nodata; defaults to 0.0.
		/// </summary>
		protected float m_fVoidNodataValue;
		protected string m_zVoidProxyFilespec;

		/// <summary>
		/// These are null until a derived format records a parse, load or save message, so callers
		/// must allow for null. They are read-only to outside code.
		/// </summary>
		protected string m_zParseFileMessage;
		protected string m_zLoadFileMessage;
		protected string m_zSaveFileMessage;

		public BFileFormat()
		{
			m_iWidth = 0;
			m_iLength = 0;

			m_nDoRawFileMode = false;

			m_nDoVoidFill = false;
			m_eVoidFillType = VoidFill.EVoidFillType.Minimum;

			m_nDoVoidFix = false;
			m_fVoidFixThreshold = 0.0f;

			m_fVoidNodataValue = 0.0f;
			m_zVoidProxyFilespec = null;

			m_zParseFileMessage = null;
			m_zLoadFileMessage = null;
			m_zSaveFileMessage = null;
		}

		/// <summary>
		/// Length is the second grid dimension, alongside Width.
		/// </summary>
		public int Width
		{
			get { return m_iWidth; }
			set { m_iWidth = value; }
		}

		public int Length
		{
			get { return m_iLength; }
			set { m_iLength = value; }
		}

		public bool DoRawFileMode
		{
			get { return m_nDoRawFileMode; }
			set { m_nDoRawFileMode = value; }
		}

		public bool DoVoidFill
		{
			get { return m_nDoVoidFill; }
			set { m_nDoVoidFill = value; }
		}

		public VoidFill.EVoidFillType VoidFillType
		{
			get { return m_eVoidFillType; }
			set { m_eVoidFillType = value; }
		}

		public bool DoVoidFix
		{
			get { return m_nDoVoidFix; }
			set { m_nDoVoidFix = value; }
		}

		public float VoidFixThreshold
		{
			get { return m_fVoidFixThreshold; }
			set { m_fVoidFixThreshold = value; }
		}

		public float VoidNodataValue
		{
			get { return m_fVoidNodataValue; }
			set { m_fVoidNodataValue = value; }
		}

		public string VoidProxyFilespec
		{
			get { return m_zVoidProxyFilespec; }
			set { m_zVoidProxyFilespec = value; }
		}

		public string ParseFileMessage
		{
			get { return m_zParseFileMessage; }
		}

		public string LoadFileMessage
		{
			get { return m_zLoadFileMessage; }
		}

		public string SaveFileMessage
		{
			get { return m_zSaveFileMessage; }
		}

		// call this before 'Load'/'Save' to set the class extended properties
		public virtual bool GetProperties(string zFilespec)
		{
			return true;
		}

		// call this to load a Datamap/Colormap from a file
		public virtual bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			return true;
		}

		// call this to load a Meshmap from a file
		public virtual bool LoadFile(string zFilespec, Meshmap cMeshmap, BackgroundWorker cBackgroundWorker)
		{
			return true;
		}

		// call these to load or save a Datamap without a progress dialog (command line)
		public bool LoadFile(string zFilespec, Datamap cDatamap)
		{
			return LoadFile(zFilespec, cDatamap, (BackgroundWorker)null);
		}

		public bool SaveFile(string zFilespec, Datamap cDatamap)
		{
			return SaveFile(zFilespec, cDatamap, null, null);
		}

		// call this to save a Datamap/Colormap to a file
		public virtual bool SaveFile(string zFilespec, Datamap cDatamap, Colorset cColorset, BackgroundWorker cBackgroundWorker)
		{
			return true;
		}

		// call this to save a Meshmap to a file
		public virtual bool SaveFile(string zFilespec, Meshmap cMeshmap, BackgroundWorker cBackgroundWorker)
		{
			return true;
		}
	}
}
