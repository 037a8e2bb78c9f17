/*
 * Keeps process-wide import settings in static fields: the chosen file format, a tile layout
 * number, a list of tile records, and the last filter index and starting directory for the open
 * and save dialogs. The static constructor sets all of them before any member is first used. Every
 * property is a plain read/write pass-through with no checks. Callers share one tile list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QUAMERA.HMES.ImportTile
{
	internal static class Persist
	{
		public enum EFileFormat { ASC, BIL, FLT, GTOPO, HGT, PNG, TIF };

		private static int m_iTileLayout;
		private static EFileFormat m_eFileFormat;

		private static List<Item> m_tileItems;

		public const int ITEM_COUNT = 25;

		/// <summary>
		/// Fills the list with ITEM_COUNT cleared items, so indexes 0 to 24 are valid until a
		/// caller assigns a different list.
		/// </summary>
		static Persist()
		{
			//
			// Initialize the list of tiles
			//
			m_iTileLayout = 6;
			m_eFileFormat = EFileFormat.ASC;
			m_tileItems = new List<Item>();
			m_iOpenFileDialogLastFilterIndex = 0;
			m_zOpenFileDialogLastInitialDirectory = null;
			m_iSaveFileDialogLastFilterIndex = 0;
			m_zSaveFileDialogLastInitialDirectory = null;

			for (int i = 0; i < ITEM_COUNT; i++)
			{
				m_tileItems.Add(new Item());
				m_tileItems[i].Clear();
			}
		}

		//
		// Properties
		//
		public static EFileFormat FileFormat
		{
			get { return (m_eFileFormat); }
			set { m_eFileFormat = value; }
		}

		public static int TileLayout
		{
			get { return (m_iTileLayout); }
			set { m_iTileLayout = value; }
		}

		/// <summary>
		/// The setter replaces the whole list, so the 25-item count no longer holds once a caller
		/// assigns a list of a different size.
		/// </summary>
		public static List<Item> TileItems
		{
			get { return m_tileItems; }
			set { m_tileItems = value; }
		}

		static int m_iOpenFileDialogLastFilterIndex;
		static string m_zOpenFileDialogLastInitialDirectory;
		static int m_iSaveFileDialogLastFilterIndex;
		static string m_zSaveFileDialogLastInitialDirectory;

		public static int OpenFilterIndex
		{
			get { return (m_iOpenFileDialogLastFilterIndex); }
			set { m_iOpenFileDialogLastFilterIndex = value; }
		}

		public static string OpenInitialDirectory
		{
			get { return (m_zOpenFileDialogLastInitialDirectory); }
			set { m_zOpenFileDialogLastInitialDirectory = value; }
		}

		public static int SaveFilterIndex
		{
			get { return (m_iSaveFileDialogLastFilterIndex); }
			set { m_iSaveFileDialogLastFilterIndex = value; }
		}

		public static string SaveInitialDirectory
		{
			get { return (m_zSaveFileDialogLastInitialDirectory); }
			set { m_zSaveFileDialogLastInitialDirectory = value; }
		}
	}
}
