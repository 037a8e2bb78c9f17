/*
 * Holds one colour per item for each interface group in a jagged array indexed first by Group and
 * then by the item's enum value, and every instance starts as a copy of the static defaults. The
 * typed GetColor, SetColor and GetColorDefault overloads only cast their enum to an index and pass
 * it to the Group-based forms or read the default row. Group order must match the row order of
 * m_taGroupItems and m_caDefaults, and each item enum's order must match its row's colours. Reset,
 * Defaults and Copy overwrite rows in place, so each instance keeps its own arrays.
 */
using System.Drawing;

namespace QUAMERA.HMES
{
    /// <summary>
    /// The interface colour table: one colour per item of each group (the enums below), with a
    /// built-in default for each. Settings.Colors holds the shared table and loads and saves it
    /// under the keys GetIniName gives; the settings sheet edits a copy.
    /// </summary>
    internal class InterfaceColors
    {
        /// <summary>
        /// Each value is the row index into m_caDefaults, m_caColors and m_taGroupItems, so a new
        /// group needs an entry at the same position in both static arrays.
        /// </summary>
        public enum Group { Editor, Gizmos, HeightmapViewer, Interface, MaskEditor, MeshConverter, Viewer, Viewport }

        /// <summary>
        /// Item enums have no explicit values, so each member's position is its column:
        /// Editor.WorldExtents is 4, the fifth colour of the Editor row.
        /// </summary>
        public enum Editor { Selection, TerrainExtents, TerrainSectionExtents, TerrainWireframe, WorldExtents }
        public enum Gizmo { Light, Selection, TargetLine }
        public enum HeightmapViewer { Background }
        public enum Interface { Background }
        public enum MaskEditor { Background }
        public enum MeshConverter { Background }
        public enum Viewer { Background, Grid, Selection }
        public enum Viewport { Background, Grid, GridMajorLines, GridOriginLines, AxisX, AxisY, AxisZ, CompassDark, CompassLight, FocusBorder }

        /// <summary>
        /// The item enum of each group, in Group order.
        /// </summary>
        private static readonly System.Type[] m_taGroupItems =
        {
            typeof(Editor), typeof(Gizmo), typeof(HeightmapViewer), typeof(Interface),
            typeof(MaskEditor), typeof(MeshConverter), typeof(Viewer), typeof(Viewport),
        };

        /// <summary>
        /// Defaults per group and item, in enum order.
        /// </summary>
        private static readonly Color[][] m_caDefaults =
        {
            new[] { Color.FromArgb(255, 200, 0), Color.FromArgb(255, 255, 255), Color.FromArgb(160, 160, 160), Color.FromArgb(96, 96, 96), Color.FromArgb(0, 160, 255) },
            new[] { Color.FromArgb(255, 255, 0), Color.FromArgb(255, 200, 0), Color.FromArgb(255, 128, 0) },
            new[] { Color.FromArgb(48, 48, 48) },
            new[] { Color.FromArgb(240, 240, 240) },
            new[] { Color.FromArgb(48, 48, 48) },
            new[] { Color.FromArgb(48, 48, 48) },
            new[] { Color.FromArgb(48, 48, 48), Color.FromArgb(96, 96, 96), Color.FromArgb(255, 200, 0) },
            new[] { Color.FromArgb(64, 64, 64), Color.FromArgb(96, 96, 96), Color.FromArgb(128, 128, 128), Color.FromArgb(192, 192, 192),
                    Color.FromArgb(220, 40, 40), Color.FromArgb(40, 200, 40), Color.FromArgb(40, 80, 230),
                    Color.FromArgb(80, 80, 80), Color.FromArgb(200, 200, 200), Color.FromArgb(255, 160, 0) },
        };

        /// <summary>
        /// The group names for the settings sheet's group list, in Group order.
        /// </summary>
        public static readonly object[] GroupList = System.Enum.GetNames(typeof(Group));

        /// <summary>
        /// This instance's colours, [group][item], with the same row lengths as m_caDefaults.
        /// </summary>
        private readonly Color[][] m_caColors;

        public InterfaceColors()
        {
            // Clone gives the instance its own rows, so SetColor never changes m_caDefaults; since
            // Color is a struct, the cloned row holds independent values.
            m_caColors = new Color[m_caDefaults.Length][];
            for (int i = 0; i < m_caDefaults.Length; i++)
                m_caColors[i] = (Color[])m_caDefaults[i].Clone();
        }

        #region Counts

        /// <summary>
        /// Counts are the row lengths, which is the number of defaults given for the group: Editor
        /// has 5 and Viewport has 10.
        /// </summary>
        public int EditorCount => m_caColors[(int)Group.Editor].Length;
        public int GizmosCount => m_caColors[(int)Group.Gizmos].Length;
        public int HeightmapViewerCount => m_caColors[(int)Group.HeightmapViewer].Length;
        public int InterfaceCount => m_caColors[(int)Group.Interface].Length;
        public int MaskEditorCount => m_caColors[(int)Group.MaskEditor].Length;
        public int MeshConverterCount => m_caColors[(int)Group.MeshConverter].Length;
        public int ViewerCount => m_caColors[(int)Group.Viewer].Length;
        public int ViewportCount => m_caColors[(int)Group.Viewport].Length;

        #endregion

        #region Colors

        /// <summary>
        /// Nothing checks iItem; an item past the row's end throws IndexOutOfRangeException.
        /// </summary>
        public Color GetColor(Group eGroup, int iItem) => m_caColors[(int)eGroup][iItem];
        public Color GetColor(Editor e) => GetColor(Group.Editor, (int)e);
        public Color GetColor(Gizmo e) => GetColor(Group.Gizmos, (int)e);
        public Color GetColor(HeightmapViewer e) => GetColor(Group.HeightmapViewer, (int)e);
        public Color GetColor(Interface e) => GetColor(Group.Interface, (int)e);
        public Color GetColor(MaskEditor e) => GetColor(Group.MaskEditor, (int)e);
        public Color GetColor(MeshConverter e) => GetColor(Group.MeshConverter, (int)e);
        public Color GetColor(Viewer e) => GetColor(Group.Viewer, (int)e);
        public Color GetColor(Viewport e) => GetColor(Group.Viewport, (int)e);

        /// <summary>
        /// Writes only this instance's row, so other instances and the defaults keep their values.
        /// </summary>
        public void SetColor(Group eGroup, int iItem, Color cColor) => m_caColors[(int)eGroup][iItem] = cColor;
        public void SetColor(Editor e, Color cColor) => SetColor(Group.Editor, (int)e, cColor);
        public void SetColor(Gizmo e, Color cColor) => SetColor(Group.Gizmos, (int)e, cColor);
        public void SetColor(HeightmapViewer e, Color cColor) => SetColor(Group.HeightmapViewer, (int)e, cColor);
        public void SetColor(Interface e, Color cColor) => SetColor(Group.Interface, (int)e, cColor);
        public void SetColor(MaskEditor e, Color cColor) => SetColor(Group.MaskEditor, (int)e, cColor);
        public void SetColor(MeshConverter e, Color cColor) => SetColor(Group.MeshConverter, (int)e, cColor);
        public void SetColor(Viewer e, Color cColor) => SetColor(Group.Viewer, (int)e, cColor);
        public void SetColor(Viewport e, Color cColor) => SetColor(Group.Viewport, (int)e, cColor);

        /// <summary>
        /// Reads the static table, so the result does not change after SetColor or Copy.
        /// </summary>
        public Color GetColorDefault(Editor e) => m_caDefaults[(int)Group.Editor][(int)e];
        public Color GetColorDefault(Gizmo e) => m_caDefaults[(int)Group.Gizmos][(int)e];
        public Color GetColorDefault(HeightmapViewer e) => m_caDefaults[(int)Group.HeightmapViewer][(int)e];
        public Color GetColorDefault(Interface e) => m_caDefaults[(int)Group.Interface][(int)e];
        public Color GetColorDefault(MaskEditor e) => m_caDefaults[(int)Group.MaskEditor][(int)e];
        public Color GetColorDefault(MeshConverter e) => m_caDefaults[(int)Group.MeshConverter][(int)e];
        public Color GetColorDefault(Viewer e) => m_caDefaults[(int)Group.Viewer][(int)e];
        public Color GetColorDefault(Viewport e) => m_caDefaults[(int)Group.Viewport][(int)e];

        #endregion

        #region Table

        /// <summary>
        /// The settings key of an item, unique over all groups: "Viewport_Background".
        /// </summary>
        public string GetIniName(Group eGroup, int iItem)
        {
            // The group part is the Group name and the item part comes from its item enum, so
            // (Group.Gizmos, 2) gives "Gizmos_TargetLine". An item number with no enum name gives
            // null from Enum.GetName, which concatenates as empty, so the key ends in "_".
            return eGroup + "_" + System.Enum.GetName(m_taGroupItems[(int)eGroup], iItem);
        }

        /// <summary>
        /// The item names of a group, in item order, for the settings sheet's colour list.
        /// </summary>
        public object[] GetGroupColorList(Group eGroup)
        {
            // The names come back in value order, which matches the row's columns because the item
            // enums run 0, 1, 2 without gaps.
            return System.Enum.GetNames(m_taGroupItems[(int)eGroup]);
        }

        /// <summary>
        /// Restores one colour, for example after a user edit.
        /// </summary>
        public void ResetColor(Group eGroup, int iItem)
        {
            m_caColors[(int)eGroup][iItem] = m_caDefaults[(int)eGroup][iItem];
        }

        public void ResetGroup(Group eGroup)
        {
            // Copies the whole default row over the current row in place, so any reference already
            // holding this instance's row sees the reset.
            m_caDefaults[(int)eGroup].CopyTo(m_caColors[(int)eGroup], 0);
        }

        public void Defaults()
        {
            // Casts each row number to Group, which works because there is one Group value per
            // row.
            for (int i = 0; i < m_caColors.Length; i++)
                ResetGroup((Group)i);
        }

        /// <summary>
        /// Takes over every colour of cSource.
        /// </summary>
        public void Copy(InterfaceColors cSource)
        {
            // Copies values into this instance's own rows rather than sharing cSource's arrays, so
            // later edits to either one do not affect the other; the rows have equal lengths
            // because both come from m_caDefaults.
            for (int i = 0; i < m_caColors.Length; i++)
                cSource.m_caColors[i].CopyTo(m_caColors[i], 0);
        }

        #endregion
    }
}
