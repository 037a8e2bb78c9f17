/*
 * Reads a projection companion text into one static table of key/value strings. The text may hold
 * line-based pairs (Projection, Datum, Units, a Parameters block), well-known-text (WKT)
 * coordinate-system definitions, or both mixed. ParseText splits the text into lines. Bracketed
 * WKT blocks, which may span lines, go to a small recursive-descent parser that builds a WKTNode
 * tree, and the extract methods copy names, units and parameters from that tree into the table
 * under "WKT." keys; every other line goes to the key/value reader. ResolveValues then derives the
 * typed summary fields from the table, preferring line-based entries over WKT ones and filling
 * blank strings with "unspecified". Parse adds file loading and pushes the result into Common
 * through ApplyToGIS. All state is static and shared, so each Parse or ParseText call discards the
 * previous result.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Collections.Generic;
using QUAMERA.HMES.GIS;

namespace QUAMERA.HMES.FileFormats.Dem {
	internal static class ProjectionParser {
		//=================
		// Public Constants
		//=================
		public const string VALUE_UNSPECIFIED = "unspecified";

		// ESRI .prj keys.
		public const string KEY_PROJECTION = "Projection";
		public const string KEY_DATUM = "Datum";
		public const string KEY_SPHEROID = "Spheroid";
		public const string KEY_UNITS = "Units";
		public const string KEY_ZUNITS = "Zunits";
		public const string KEY_XSHIFT = "Xshift";
		public const string KEY_YSHIFT = "Yshift";
		public const string KEY_ZONE = "Zone";
		public const string KEY_FIPSZONE = "Fipszone";
		public const string KEY_QUADRANT = "Quadrant";
		public const string KEY_PARAMETERS = "Parameters";
		/// <summary>
		/// Each line of the Parameters block is stored under this prefix plus its comment text or,
		/// lacking one, its running ordinal, e.g. "Parameter.3".
		/// </summary>
		public const string KEY_PARAMETER_PREFIX = "Parameter."; 

		// WKT keys.
		public const string KEY_WKT = "WKT";
		/// <summary>
		/// Keyword of the root node of the most recently parsed WKT block.
		/// </summary>
		public const string KEY_WKT_TYPE = "WKT.Type";
		public const string KEY_WKT_PROJCS = "WKT.PROJCS";
		public const string KEY_WKT_GEOGCS = "WKT.GEOGCS";
		public const string KEY_WKT_DATUM = "WKT.DATUM";
		public const string KEY_WKT_TOWGS84 = "WKT.TOWGS84";
		public const string KEY_WKT_SPHEROID = "WKT.SPHEROID";
		public const string KEY_WKT_SEMIMAJORAXIS = "WKT.SPHEROID.SemiMajorAxis";
		public const string KEY_WKT_INVERSEFLATTENING = "WKT.SPHEROID.InverseFlattening";
		public const string KEY_WKT_PRIMEM = "WKT.PRIMEM";
		public const string KEY_WKT_PRIMEM_LONGITUDE = "WKT.PRIMEM.Longitude";
		public const string KEY_WKT_ANGULARUNIT = "WKT.UNIT.Angular";
		public const string KEY_WKT_ANGULARUNIT_FACTOR = "WKT.UNIT.Angular.Factor";
		public const string KEY_WKT_PROJECTION = "WKT.PROJECTION";
		/// <summary>
		/// Followed by the parameter name taken from the WKT, e.g.
		/// "WKT.PARAMETER.central_meridian".
		/// </summary>
		public const string KEY_WKT_PARAMETER_PREFIX = "WKT.PARAMETER.";
		public const string KEY_WKT_LINEARUNIT = "WKT.UNIT.Linear";
		public const string KEY_WKT_LINEARUNIT_FACTOR = "WKT.UNIT.Linear.Factor";
		public const string KEY_WKT_VERTCS = "WKT.VERT_CS";
		public const string KEY_WKT_VERTDATUM = "WKT.VERT_DATUM";
		public const string KEY_WKT_VERTUNIT = "WKT.UNIT.Vertical";
		public const string KEY_WKT_VERTUNIT_FACTOR = "WKT.UNIT.Vertical.Factor";
		/// <summary>
		/// Stored as "name:code", e.g. "EPSG:26915".
		/// </summary>
		public const string KEY_WKT_AUTHORITY = "WKT.AUTHORITY";


		//==================
		// Private Constants
		//==================
		private const long MAXIMUM_FILE_LENGTH = 1048576;

		private static readonly string[] ESRI_KEYS = new string[] {
			KEY_PROJECTION,
			KEY_DATUM,
			KEY_SPHEROID,
			KEY_UNITS,
			KEY_ZUNITS,
			KEY_XSHIFT,
			KEY_YSHIFT,
			KEY_ZONE,
			KEY_FIPSZONE,
			KEY_QUADRANT,
			KEY_PARAMETERS
		};

		/// <summary>
		/// Used only to decide whether a line opens a WKT block: the keyword before the first
		/// bracket must be one of these. Nested-only keywords such as BASEGEOGCRS are absent here
		/// and appear only in the search lists below.
		/// </summary>
		private static readonly string[] WKT_ROOT_KEYWORDS = new string[] {
			"PROJCS",
			"GEOGCS",
			"GEOCCS",
			"VERT_CS",
			"COMPD_CS",
			"LOCAL_CS",
			"FITTED_CS",
			"PROJCRS",
			"PROJECTEDCRS",
			"GEOGCRS",
			"GEOGRAPHICCRS",
			"GEODCRS",
			"GEODETICCRS",
			"VERTCRS",
			"VERTICALCRS",
			"COMPOUNDCRS",
			"BOUNDCRS",
			"ENGCRS",
			"ENGINEERINGCRS"
		};

		private static readonly string[] WKT_PROJCS = new string[] {
			"PROJCS",
			"PROJCRS",
			"PROJECTEDCRS"
		};

		/// <summary>
		/// Includes the base keywords so the geographic system nested inside a projected WKT2
		/// definition is found as well.
		/// </summary>
		private static readonly string[] WKT_GEOGCS = new string[] {
			"GEOGCS",
			"GEOGCRS",
			"GEOGRAPHICCRS",
			"GEODCRS",
			"GEODETICCRS",
			"BASEGEOGCRS",
			"BASEGEODCRS"
		};

		private static readonly string[] WKT_VERTCS = new string[] {
			"VERT_CS",
			"VERTCRS",
			"VERTICALCRS",
			"BASEVERTCRS"
		};

		/// <summary>
		/// ENSEMBLE lets a datum ensemble stand in for DATUM; the spheroid search in ExtractGeogCS
		/// then looks inside it.
		/// </summary>
		private static readonly string[] WKT_DATUM = new string[] {
			"DATUM",
			"GEODETICDATUM",
			"TRF",
			"ENSEMBLE"
		};

		private static readonly string[] WKT_VERTDATUM = new string[] {
			"VERT_DATUM",
			"VDATUM",
			"VERTICALDATUM",
			"VRF"
		};

		private static readonly string[] WKT_SPHEROID = new string[] {
			"SPHEROID",
			"ELLIPSOID"
		};

		private static readonly string[] WKT_PRIMEM = new string[] {
			"PRIMEM",
			"PRIMEMERIDIAN"
		};

		/// <summary>
		/// UNIT is in both this list and WKT_LINEARUNIT; which meaning applies depends on whether
		/// the search runs under a geographic or a projected node.
		/// </summary>
		private static readonly string[] WKT_ANGULARUNIT = new string[] {
			"UNIT",
			"ANGLEUNIT"
		};

		private static readonly string[] WKT_LINEARUNIT = new string[] {
			"UNIT",
			"LENGTHUNIT"
		};

		private static readonly string[] WKT_PROJECTION = new string[] {
			"PROJECTION",
			"METHOD",
			"PROJECTIONMETHOD"
		};

		/// <summary>
		/// WKT2 places the method and parameters inside a conversion node; ExtractProjCS falls back
		/// to the projected node itself when none exists.
		/// </summary>
		private static readonly string[] WKT_CONVERSION = new string[] {
			"CONVERSION",
			"DERIVINGCONVERSION"
		};

		private static readonly string[] WKT_PARAMETER = new string[] {
			"PARAMETER"
		};

		private static readonly string[] WKT_TOWGS84 = new string[] {
			"TOWGS84"
		};

		private static readonly string[] WKT_AUTHORITY = new string[] {
			"AUTHORITY",
			"ID"
		};


		//======================
		// Private Static Fields
		//======================
		private static List<KeyValuePair<string, string>> m_listValues = new List<KeyValuePair<string, string>>();
		/// <summary>
		/// Set by Parse only after ParseText succeeds, because ParseText begins with Clear, which
		/// would null it.
		/// </summary>
		private static string m_zFilespec;
		/// <summary>
		/// Running "name=value; name=value" list built by AddParameter from both the line-based
		/// Parameters block and WKT PARAMETER nodes.
		/// </summary>
		private static string m_zParameters = string.Empty;
		/// <summary>
		/// True only when a line used one of ESRI_KEYS; unknown keys are still stored but do not
		/// set this.
		/// </summary>
		private static bool m_nHasKeyValues;
		private static bool m_nHasWKT;
		/// <summary>
		/// Counts line-based parameter lines only, supplying names for lines that carry no comment.
		/// </summary>
		private static int m_iParameterCount;
		private static string m_zGeoCoordSystem;
		private static string m_zProjCoordSystem;
		private static string m_zProjection;
		private static string m_zZone;
		private static string m_zDatum;
		private static string m_zSpheroid;
		private static double m_dSemiMajorAxis;
		private static double m_dInverseFlattening;
		private static string m_zPrimeMeridian;
		private static double m_dPrimeMeridianLongitude;
		private static string m_zUnits;
		private static double m_dUnitsFactor;
		private static string m_zZUnits;
		private static Common.ECoordRefSystem m_eCoordRefSystem;
		private static double m_dXShift;
		private static double m_dYShift;
		private static string m_zAuthorityCode;
		private static string m_zProjectionParameters;
		private static string m_zWKT;


		//==================
		// Public Properties
		//==================
		public static string Filespec {
			get { return m_zFilespec; }
		}

		public static IReadOnlyList<KeyValuePair<string, string>> Values {
			// Wraps the live list, so a reference obtained earlier shows the entries of later
			// parses.
			get { return m_listValues.AsReadOnly(); }
		}

		public static int Count {
			get { return m_listValues.Count; }
		}

		public static bool HasKeyValues {
			get { return m_nHasKeyValues; }
		}

		public static bool HasWKT {
			get { return m_nHasWKT; }
		}

		public static string GeoCoordSystem {
			get { return m_zGeoCoordSystem; }
		}

		public static string ProjCoordSystem {
			get { return m_zProjCoordSystem; }
		}

		public static string Projection {
			get { return m_zProjection; }
		}

		public static string Zone {
			get { return m_zZone; }
		}

		public static string Datum {
			get { return m_zDatum; }
		}

		public static string Spheroid {
			get { return m_zSpheroid; }
		}

		public static double SemiMajorAxis {
			get { return m_dSemiMajorAxis; }
		}

		public static double InverseFlattening {
			get { return m_dInverseFlattening; }
		}

		public static string PrimeMeridian {
			get { return m_zPrimeMeridian; }
		}

		public static double PrimeMeridianLongitude {
			get { return m_dPrimeMeridianLongitude; }
		}

		public static string Units {
			get { return m_zUnits; }
		}

		public static double UnitsFactor {
			get { return m_dUnitsFactor; }
		}

		public static string ZUnits {
			get { return m_zZUnits; }
		}

		public static Common.ECoordRefSystem CoordRefSystem {
			get { return m_eCoordRefSystem; }
		}

		public static double XShift {
			get { return m_dXShift; }
		}

		public static double YShift {
			get { return m_dYShift; }
		}

		public static string AuthorityCode {
			get { return m_zAuthorityCode; }
		}

		public static string ProjectionParameters {
			get { return m_zProjectionParameters; }
		}

		public static string WKT {
			get { return m_zWKT; }
		}


		//================
		// Public Methods
		//================
		public static bool Parse(string zPrjFilespec) {
			Clear();

			string zText = LoadPrjFile(zPrjFilespec);

			if (zText == null) {
				return false;
			}

			if (!ParseText(zText)) {
				return false;
			}

			// Assigned after ParseText because ParseText calls Clear.
			m_zFilespec = zPrjFilespec;
			ApplyToGIS();
			// Source and confidence are recorded only on this file path; ParseText alone does not
			// touch Common.
			Common.GISSource = Common.EGISSource.PRJFile;
			Common.GISConfidence = Common.EGISConfidence.CompanionFile;
			return true;
		}

		public static bool ParseText(string zText) {
			Clear();

			// Blank text still runs ResolveValues, so the summary fields read "unspecified" before
			// false is returned.
			if (string.IsNullOrWhiteSpace(zText)) {
				ResolveValues();
				return false;
			}

			// CRLF and lone CR both become LF, so any line-ending style splits into the same
			// lines.
			string[] azLine = zText.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
			// Turned on by a Parameters line and carried from line to line through
			// ParseKeyValueLine's return value.
			bool nIsParameterMode = false;
			// Non-empty while a multi-line WKT block is still open.
			string zWKT = string.Empty;

			for (int i = 0; i < azLine.Length; i++) {
				string zLine = azLine[i].Trim();

				if (zLine.Length == 0) {
					continue;
				}

				// Inside an open block each line is appended after a single space until the
				// bracket depth falls back to zero; e.g. a first line PROJCS["x",GEOGCS["y", has
				// depth 2 and keeps the block open.
				if (zWKT.Length > 0) {
					zWKT = zWKT + " " + zLine;

					if (GetBracketDepth(zWKT) <= 0) {
						ParseWKT(zWKT);
						zWKT = string.Empty;
					}
				}
				else if (IsWKTStart(zLine)) {
					// A block that closes on its own line is parsed at once.
					if (GetBracketDepth(zLine) <= 0) {
						ParseWKT(zLine);
					}
					else {
						zWKT = zLine;
					}
				}
				else {
					nIsParameterMode = ParseKeyValueLine(zLine, nIsParameterMode);
				}
			}

			// A block still unbalanced at the end of the text is parsed anyway; ReadWKTNode
			// returns whatever nodes it built before the text ran out.
			if (zWKT.Length > 0) {
				ParseWKT(zWKT);
			}

			ResolveValues();
			// Unknown keys alone do not make this true.
			return m_nHasKeyValues || m_nHasWKT;
		}

		/// <summary>
		/// Copies every summary field into Common unconditionally, including "unspecified"
		/// placeholders, so whatever the fields currently hold replaces Common's values.
		/// </summary>
		public static void ApplyToGIS() {
			Common.GeoCoordSystem = m_zGeoCoordSystem;
			Common.Projection = m_zProjection;
			Common.Datum = m_zDatum;
			Common.Spheroid = m_zSpheroid;
			Common.Units = m_zUnits;
			Common.ZUnits = m_zZUnits;
			Common.CoordRefSystem = m_eCoordRefSystem;
			Common.ProjCoordSystem = m_zProjCoordSystem;
			Common.Zone = m_zZone;
			Common.SemiMajorAxis = m_dSemiMajorAxis;
			Common.InverseFlattening = m_dInverseFlattening;
			Common.PrimeMeridian = m_zPrimeMeridian;
			Common.PrimeMeridianLongitude = m_dPrimeMeridianLongitude;
			Common.UnitsFactor = m_dUnitsFactor;
			Common.XShift = m_dXShift;
			Common.YShift = m_dYShift;
			Common.AuthorityCode = m_zAuthorityCode;
			Common.ProjectionParameters = m_zProjectionParameters;
			Common.WKT = m_zWKT;
		}

		/// <summary>
		/// Resets the table, both flags, the parameter list and counter, and every summary field to
		/// null, 0.0 or None; it does not fill in "unspecified".
		/// </summary>
		public static void Clear() {
			m_zFilespec = null;
			m_listValues.Clear();
			m_nHasKeyValues = false;
			m_nHasWKT = false;
			m_zParameters = string.Empty;
			m_iParameterCount = 0;
			m_zGeoCoordSystem = null;
			m_zProjCoordSystem = null;
			m_zProjection = null;
			m_zZone = null;
			m_zDatum = null;
			m_zSpheroid = null;
			m_dSemiMajorAxis = 0.0;
			m_dInverseFlattening = 0.0;
			m_zPrimeMeridian = null;
			m_dPrimeMeridianLongitude = 0.0;
			m_zUnits = null;
			m_dUnitsFactor = 0.0;
			m_zZUnits = null;
			m_eCoordRefSystem = Common.ECoordRefSystem.None;
			m_dXShift = 0.0;
			m_dYShift = 0.0;
			m_zAuthorityCode = null;
			m_zProjectionParameters = null;
			m_zWKT = null;
		}

		/// <summary>
		/// Case-insensitive lookup; an existing key with an empty value returns the empty string,
		/// unlike GetFirstValue, which treats empty as missing.
		/// </summary>
		public static string GetValue(string zKey) {
			int iIndex = FindKeyIndex(zKey);

			if (iIndex < 0) {
				return VALUE_UNSPECIFIED;
			}

			return m_listValues[iIndex].Value;
		}

		public static bool HasKey(string zKey) {
			return FindKeyIndex(zKey) >= 0;
		}

		/// <summary>
		/// One "Key: Value" line per entry, CRLF-terminated and in insertion order; an empty table
		/// gives an empty string.
		/// </summary>
		public static string GetKeyValueText() {
			StringBuilder zSB = new StringBuilder();

			for (int i = 0; i < m_listValues.Count; i++) {
				zSB.Append(m_listValues[i].Key);
				zSB.Append(": ");
				zSB.Append(m_listValues[i].Value);
				zSB.Append("\r\n");
			}

			return zSB.ToString();
		}


		//===================
		// Private Functions
		//===================
		private static string LoadPrjFile(string zPrjFilespec) {
			if (string.IsNullOrEmpty(zPrjFilespec)) {
				return null;
			}

			try {
				System.IO.FileInfo zFileInfo = new System.IO.FileInfo(zPrjFilespec);

				if (!zFileInfo.Exists) {
					return null;
				}

				if (zFileInfo.Length == 0) {
					return null;
				}

				if (zFileInfo.Length > MAXIMUM_FILE_LENGTH) {
					return null;
				}

				string zText = File.ReadAllText(zPrjFilespec);

				// A NUL character in the decoded text rejects the file, which keeps binary content
				// out of the line parser.
				if (zText.IndexOf('\0') >= 0) {
					return null;
				}

				return zText;
			}
			catch {
				return null;
			}
		}

		/// <summary>
		/// A line counts as WKT only if a bracket follows some text and that text, trimmed, is a
		/// root keyword; a line beginning with a bracket returns false because the index is 0.
		/// </summary>
		private static bool IsWKTStart(string zLine) {
			int iIndex = zLine.IndexOfAny(new char[] { '[', '(' });

			if (iIndex <= 0) {
				return false;
			}

			return IsKeywordInList(Stringx.Left(zLine, iIndex).Trim(), WKT_ROOT_KEYWORDS);
		}

		/// <summary>
		/// Net count of opening minus closing brackets outside double quotes, with square and round
		/// brackets treated alike; e.g. GEOGCS["a(b",DATUM[ gives 2 because the quoted round
		/// bracket is ignored. An escaped "" toggles the quote state twice and so leaves it
		/// unchanged.
		/// </summary>
		private static int GetBracketDepth(string zText) {
			int iDepth = 0;
			bool nInQuote = false;

			for (int i = 0; i < zText.Length; i++) {
				char c = zText[i];

				if (c == '"') {
					nInQuote = !nInQuote;
				}
				else if (!nInQuote) {
					if (c == '[' || c == '(') {
						iDepth++;
					}

					if (c == ']' || c == ')') {
						iDepth--;
					}
				}
			}

			return iDepth;
		}

		/// <summary>
		/// Linear scan; returns -1 for a null or empty key and when nothing matches ignoring case.
		/// </summary>
		private static int FindKeyIndex(string zKey) {
			if (string.IsNullOrEmpty(zKey)) {
				return -1;
			}

			for (int i = 0; i < m_listValues.Count; i++) {
				if (string.Equals(m_listValues[i].Key, zKey, StringComparison.OrdinalIgnoreCase)) {
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Empty keys are dropped and a null value becomes empty. A key that already exists keeps
		/// its first spelling and only its value changes, so later lines override earlier ones.
		/// </summary>
		private static void SetValue(string zKey, string zValue) {
			if (string.IsNullOrEmpty(zKey)) {
				return;
			}

			if (zValue == null) {
				zValue = string.Empty;
			}

			int iIndex = FindKeyIndex(zKey);

			if (iIndex >= 0) {
				m_listValues[iIndex] = new KeyValuePair<string, string>(m_listValues[iIndex].Key, zValue);
				return;
			}

			m_listValues.Add(new KeyValuePair<string, string>(zKey, zValue));
		}

		/// <summary>
		/// E.g. after "scale=0.9996", a call with "false_easting" and "500000" gives "scale=0.9996;
		/// false_easting=500000".
		/// </summary>
		private static void AddParameter(string zName, string zValue) {
			string zParameter = zName + "=" + zValue;

			if (m_zParameters.Length == 0) {
				m_zParameters = zParameter;
				return;
			}

			m_zParameters = m_zParameters + "; " + zParameter;
		}

		/// <summary>
		/// Parses with the invariant culture and returns 0.0 for null, empty or unparsable text, so
		/// a missing value and a real zero look the same to callers.
		/// </summary>
		private static double ParseDouble(string zValue) {
			if (string.IsNullOrEmpty(zValue)) {
				return 0.0;
			}

			double n;

			if (!double.TryParse(zValue.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out n)) {
				return 0.0;
			}

			return n;
		}

		/// <summary>
		/// Returns the parameter mode for the next line. The key ends at the first whitespace, '='
		/// or ':'; the rest is trimmed and stripped of leading separators, so "Units = METERS" and
		/// "Units:METERS" both give key "Units" and value "METERS". A line without a separator
		/// becomes a key with an empty value.
		/// </summary>
		private static bool ParseKeyValueLine(string zLine, bool nParameterMode) {
			int iSplit = -1;

			for (int i = 0; i < zLine.Length; i++) {
				char c = zLine[i];

				if (char.IsWhiteSpace(c) || c == '=' || c == ':') {
					iSplit = i;
					break;
				}
			}

			string zKey;
			string zValue;

			if (iSplit < 0) {
				zKey = zLine;
				zValue = string.Empty;
			}
			else {
				zKey = Stringx.Left(zLine, iSplit);
				zValue = Stringx.Mid(zLine, iSplit + 1).Trim();
				zValue = zValue.TrimStart('=', ':').Trim();
			}

			string zKnownKey = GetKnownESRIKey(zKey);

			// Once parameter mode is on, every line that is not a known key is a parameter line,
			// and the mode stays on for the rest of the text.
			if (nParameterMode && zKnownKey == null) {
				ParseParameterLine(zLine);
				return true;
			}

			// Outside parameter mode, a line that starts like a number (digit, sign or dot) is
			// still taken as a parameter, without turning the mode on.
			if (zKnownKey == null && zKey.Length > 0) {
				if (char.IsDigit(zKey[0]) || zKey[0] == '-' || zKey[0] == '+' || zKey[0] == '.') {
					ParseParameterLine(zLine);
					return nParameterMode;
				}
			}

			// Known keys are rewritten to their canonical spelling so lookups through the KEY_
			// constants find them.
			if (zKnownKey != null) {
				zKey = zKnownKey;
				m_nHasKeyValues = true;
			}

			// The Parameters line turns parameter mode on; any text on the same line is kept as
			// the Parameters value.
			if (string.Equals(zKey, KEY_PARAMETERS, StringComparison.Ordinal)) {
				if (zValue.Length > 0) {
					SetValue(KEY_PARAMETERS, zValue);
				}

				return true;
			}

			// Unknown keys are kept in the table too, under their original spelling.
			SetValue(zKey, zValue);
			return nParameterMode;
		}

		private static void ParseParameterLine(string zLine) {
			string zValue = zLine;
			string zName = string.Empty;
			m_iParameterCount++;
			int iComment = zLine.IndexOf("/*", StringComparison.Ordinal);

			if (iComment >= 0) {
				zValue = Stringx.Left(zLine, iComment).Trim();
				zName = Stringx.Mid(zLine, iComment + 2).Trim();

				if (Stringx.Right(zName, 2) == "*/") {
					zName = Stringx.Left(zName, zName.Length - 2).Trim();
				}
			}

			if (zName.Length == 0) {
				zName = m_iParameterCount.ToString(CultureInfo.InvariantCulture);
			}

			SetValue(KEY_PARAMETER_PREFIX + zName, zValue);
			AddParameter(zName, zValue);
		}

		/// <summary>
		/// Case-insensitive match that returns the canonical spelling from ESRI_KEYS, or null.
		/// </summary>
		private static string GetKnownESRIKey(string zKey) {
			for (int i = 0; i < ESRI_KEYS.Length; i++) {
				if (string.Equals(zKey, ESRI_KEYS[i], StringComparison.OrdinalIgnoreCase)) {
					return ESRI_KEYS[i];
				}
			}

			return null;
		}

		private static void ParseWKT(string zWKT) {
			int iPosition = 0;
			WKTNode zRootNode = ReadWKTNode(zWKT, ref iPosition);

			// Text that does not begin with a keyword and an opening bracket is ignored without
			// setting the WKT flag.
			if (zRootNode == null) {
				return;
			}

			m_nHasWKT = true;

			// Several blocks in one text are joined with CRLF, and the whole joined text is stored
			// again under the WKT key each time.
			if (string.IsNullOrEmpty(m_zWKT)) {
				m_zWKT = zWKT;
			}
			else {
				m_zWKT = m_zWKT + "\r\n" + zWKT;
			}

			SetValue(KEY_WKT, m_zWKT);
			SetValue(KEY_WKT_TYPE, zRootNode.Keyword);

			// FindNode searches the whole tree including the root, so a geographic system nested
			// in a projected one is found and extracted as well.
			WKTNode zProjCSNode = FindNode(zRootNode, WKT_PROJCS);
			WKTNode zGeogCSNode = FindNode(zRootNode, WKT_GEOGCS);
			WKTNode zVertCSNode = FindNode(zRootNode, WKT_VERTCS);

			if (zProjCSNode != null) {
				ExtractProjCS(zProjCSNode);
			}

			if (zGeogCSNode != null) {
				ExtractGeogCS(zGeogCSNode);
			}

			if (zVertCSNode != null) {
				ExtractVertCS(zVertCSNode);
			}

			// The authority is taken from the projected node if present, else the geographic one,
			// else the root, and only as a direct child of that node.
			if (zProjCSNode != null) {
				ExtractAuthority(zProjCSNode);
			}
			else if (zGeogCSNode != null) {
				ExtractAuthority(zGeogCSNode);
			}
			else {
				ExtractAuthority(zRootNode);
			}
		}

		/// <summary>
		/// Recursive descent: reads a keyword and its opening bracket, then collects quoted
		/// strings, bare words and other tokens into Values in order, and nested keyword[...]
		/// groups into Children, until the matching close bracket, which is consumed. Commas are
		/// skipped. Returns null when there is no keyword or no bracket after it; if the text ends
		/// first, the partly filled node is returned.
		/// </summary>
		private static WKTNode ReadWKTNode(string zText, ref int position) {
			SkipWhiteSpace(zText, ref position);

			string zKeyword = ReadWKTWord(zText, ref position);

			if (zKeyword.Length == 0) {
				return null;
			}

			SkipWhiteSpace(zText, ref position);

			if (position >= zText.Length) {
				return null;
			}

			if (!IsOpenBracket(zText[position])) {
				return null;
			}

			position++;

			WKTNode zNode = new WKTNode();
			// Keywords are upper-cased here so later exact comparisons such as "CS" and "AXIS"
			// work for any input casing.
			zNode.Keyword = zKeyword.ToUpperInvariant();

			while (position < zText.Length) {
				SkipWhiteSpace(zText, ref position);

				if (position >= zText.Length) {
					break;
				}

				char c = zText[position];

				if (IsCloseBracket(c)) {
					position++;
					return zNode;
				}

				if (c == ',') {
					position++;
					continue;
				}

				if (c == '"') {
					string zValue = ReadWKTQuoted(zText, ref position);
					zNode.Values.Add(zValue);
					continue;
				}

				// A word is a child keyword only if an opening bracket follows it after
				// whitespace; the position is then rewound to the word's start so the recursive
				// call reads the keyword itself. Otherwise the word is a bare value, such as EAST
				// in AXIS["x",EAST].
				if (char.IsLetter(c) || c == '_') {
					int iStart = position;
					string zWord = ReadWKTWord(zText, ref position);

					SkipWhiteSpace(zText, ref position);

					if (position < zText.Length && IsOpenBracket(zText[position])) {
						position = iStart;
						WKTNode zChild = ReadWKTNode(zText, ref position);

						if (zChild == null) {
							return zNode;
						}

						zNode.Children.Add(zChild);
					}
					else {
						zNode.Values.Add(zWord);
					}

					continue;
				}

				// Anything else, typically a number such as 6378137.0 or -93, is read up to the
				// next comma or closing bracket.
				string zToken = ReadWKTToken(zText, ref position);
				zNode.Values.Add(zToken);
			}

			return zNode;
		}

		/// <summary>
		/// Reads letters, digits and underscores; returns an empty string when the current
		/// character is none of these.
		/// </summary>
		private static string ReadWKTWord(string zText, ref int position) {
			int iStart = position;

			while (position < zText.Length && (char.IsLetterOrDigit(zText[position]) || zText[position] == '_')) {
				position++;
			}

			return Stringx.Mid(zText, iStart, position - iStart);
		}

		/// <summary>
		/// Called with position on the opening quote. A doubled quote inside the string yields one
		/// literal quote, and position ends just past the closing quote; an unterminated string
		/// runs to the end of the text.
		/// </summary>
		private static string ReadWKTQuoted(string zText, ref int position) {
			StringBuilder zSB = new StringBuilder();
			position++;

			while (position < zText.Length) {
				char c = zText[position];

				if (c == '"') {
					if (position + 1 < zText.Length && zText[position + 1] == '"') {
						zSB.Append('"');
						position += 2;
						continue;
					}

					position++;
					break;
				}

				zSB.Append(c);
				position++;
			}

			return zSB.ToString();
		}

		/// <summary>
		/// The result is trimmed and may contain inner spaces. If the loop consumed nothing, the
		/// position still advances one character so the caller's loop cannot stall.
		/// </summary>
		private static string ReadWKTToken(string zText, ref int position) {
			int iStart = position;

			while (position < zText.Length && zText[position] != ',' && !IsCloseBracket(zText[position])) {
				position++;
			}

			if (position == iStart) {
				position++;
			}

			return Stringx.Mid(zText, iStart, position - iStart).Trim();
		}

		private static void SkipWhiteSpace(string zText, ref int position) {
			while (position < zText.Length && char.IsWhiteSpace(zText[position])) {
				position++;
			}
		}

		private static bool IsOpenBracket(char c) {
			return c == '[' || c == '(';
		}

		private static bool IsCloseBracket(char c) {
			return c == ']' || c == ')';
		}

		/// <summary>
		/// Stores the geographic name, the datum name, the TOWGS84 values joined by commas, the
		/// spheroid name, semi-major axis and inverse flattening (values 0 to 2), the prime
		/// meridian name and longitude, and the angular unit name and factor; any piece not found
		/// leaves its keys unset.
		/// </summary>
		private static void ExtractGeogCS(WKTNode geogcs) {
			SetValue(KEY_WKT_GEOGCS, GetNodeValue(geogcs, 0));

			WKTNode zDatum = FindChild(geogcs, WKT_DATUM);

			if (zDatum != null) {
				SetValue(KEY_WKT_DATUM, GetNodeValue(zDatum, 0));

				WKTNode zTOWGS84 = FindChild(zDatum, WKT_TOWGS84);

				if (zTOWGS84 != null) {
					SetValue(KEY_WKT_TOWGS84, string.Join(",", zTOWGS84.Values));
				}
			}

			// The spheroid is sought anywhere below the datum first, which finds an ellipsoid
			// inside a WKT2 ENSEMBLE, and then anywhere below the geographic node.
			WKTNode zSpheroid = FindNode(zDatum != null ? zDatum : geogcs, WKT_SPHEROID);

			if (zSpheroid == null) {
				zSpheroid = FindNode(geogcs, WKT_SPHEROID);
			}

			if (zSpheroid != null) {
				SetValue(KEY_WKT_SPHEROID, GetNodeValue(zSpheroid, 0));
				SetValue(KEY_WKT_SEMIMAJORAXIS, GetNodeValue(zSpheroid, 1));
				SetValue(KEY_WKT_INVERSEFLATTENING, GetNodeValue(zSpheroid, 2));
			}

			WKTNode zPrimeM = FindChild(geogcs, WKT_PRIMEM);

			if (zPrimeM != null) {
				SetValue(KEY_WKT_PRIMEM, GetNodeValue(zPrimeM, 0));
				SetValue(KEY_WKT_PRIMEM_LONGITUDE, GetNodeValue(zPrimeM, 1));
			}

			// A direct UNIT or ANGLEUNIT child wins; otherwise the first ANGLEUNIT at any depth is
			// used, e.g. one inside a WKT2 CS or AXIS node.
			WKTNode zAngularUnit = FindChild(geogcs, WKT_ANGULARUNIT);

			if (zAngularUnit == null) {
				zAngularUnit = FindNode(geogcs, new string[] { "ANGLEUNIT" });
			}

			if (zAngularUnit != null) {
				SetValue(KEY_WKT_ANGULARUNIT, GetNodeValue(zAngularUnit, 0));
				SetValue(KEY_WKT_ANGULARUNIT_FACTOR, GetNodeValue(zAngularUnit, 1));
			}
		}

		/// <summary>
		/// Stores the projected system name, the method name, every named parameter and a linear
		/// unit.
		/// </summary>
		private static void ExtractProjCS(WKTNode projcs) {
			SetValue(KEY_WKT_PROJCS, GetNodeValue(projcs, 0));

			// For WKT2 the method and parameters sit under CONVERSION; for WKT1 they are direct
			// children of the projected node.
			WKTNode zConversion = FindChild(projcs, WKT_CONVERSION);
			WKTNode zProjectionParent = zConversion != null ? zConversion : projcs;
			WKTNode zProjection = FindChild(zProjectionParent, WKT_PROJECTION);

			if (zProjection != null) {
				SetValue(KEY_WKT_PROJECTION, GetNodeValue(zProjection, 0));
			}

			for (int i = 0; i < zProjectionParent.Children.Count; i++) {
				WKTNode zChild = zProjectionParent.Children[i];

				if (!IsKeywordInList(zChild.Keyword, WKT_PARAMETER)) {
					continue;
				}

				string zName = GetNodeValue(zChild, 0);
				string zValue = GetNodeValue(zChild, 1);

				// Parameters without a name are skipped; one without a value is stored with an
				// empty value.
				if (zName.Length == 0) {
					continue;
				}

				SetValue(KEY_WKT_PARAMETER_PREFIX + zName, zValue);
				AddParameter(zName, zValue);
			}

			// A direct UNIT or LENGTHUNIT child of the projected node is taken first; in WKT1 this
			// is the projected unit, since the geographic unit sits one level deeper. Otherwise
			// the first LENGTHUNIT inside a CS or AXIS child is used.
			WKTNode zLinearUnit = FindChild(projcs, WKT_LINEARUNIT);

			for (int i = 0; i < projcs.Children.Count && zLinearUnit == null; i++) {
				WKTNode zChild = projcs.Children[i];

				if (zChild.Keyword == "CS" || zChild.Keyword == "AXIS") {
					zLinearUnit = FindNode(zChild, new string[] { "LENGTHUNIT" });
				}
			}

			if (zLinearUnit != null) {
				SetValue(KEY_WKT_LINEARUNIT, GetNodeValue(zLinearUnit, 0));
				SetValue(KEY_WKT_LINEARUNIT_FACTOR, GetNodeValue(zLinearUnit, 1));
			}
		}

		/// <summary>
		/// Same pattern for the vertical system: its name, the vertical datum name, and a unit from
		/// a direct child or, failing that, any LENGTHUNIT below.
		/// </summary>
		private static void ExtractVertCS(WKTNode vertcs) {
			SetValue(KEY_WKT_VERTCS, GetNodeValue(vertcs, 0));

			WKTNode zVertDatum = FindChild(vertcs, WKT_VERTDATUM);

			if (zVertDatum != null) {
				SetValue(KEY_WKT_VERTDATUM, GetNodeValue(zVertDatum, 0));
			}

			WKTNode zVertUnit = FindChild(vertcs, WKT_LINEARUNIT);

			if (zVertUnit == null) {
				zVertUnit = FindNode(vertcs, new string[] { "LENGTHUNIT" });
			}

			if (zVertUnit != null) {
				SetValue(KEY_WKT_VERTUNIT, GetNodeValue(zVertUnit, 0));
				SetValue(KEY_WKT_VERTUNIT_FACTOR, GetNodeValue(zVertUnit, 1));
			}
		}

		/// <summary>
		/// Both the authority name and code must be non-empty; e.g. AUTHORITY["EPSG","26915"] and
		/// ID["EPSG",26915] both store "EPSG:26915".
		/// </summary>
		private static void ExtractAuthority(WKTNode node) {
			WKTNode zAuthorityNode = FindChild(node, WKT_AUTHORITY);

			if (zAuthorityNode == null) {
				return;
			}

			string zName = GetNodeValue(zAuthorityNode, 0);
			string zCode = GetNodeValue(zAuthorityNode, 1);

			if (zName.Length == 0 || zCode.Length == 0) {
				return;
			}

			SetValue(KEY_WKT_AUTHORITY, zName + ":" + zCode);
		}

		/// <summary>
		/// First direct child whose keyword is in the list, ignoring case; it does not search
		/// deeper.
		/// </summary>
		private static WKTNode FindChild(WKTNode node, string[] zaKeyword) {
			if (node == null) {
				return null;
			}

			for (int i = 0; i < node.Children.Count; i++) {
				if (IsKeywordInList(node.Children[i].Keyword, zaKeyword)) {
					return node.Children[i];
				}
			}

			return null;
		}

		/// <summary>
		/// Depth-first pre-order search that tests the node itself before its children and returns
		/// the first match.
		/// </summary>
		private static WKTNode FindNode(WKTNode node, string[] zaKeyword) {
			if (node == null) {
				return null;
			}

			if (IsKeywordInList(node.Keyword, zaKeyword)) {
				return node;
			}

			for (int i = 0; i < node.Children.Count; i++) {
				WKTNode zNode = FindNode(node.Children[i], zaKeyword);

				if (zNode != null) {
					return zNode;
				}
			}

			return null;
		}

		/// <summary>
		/// Values are indexed separately from Children, so index 1 is the second value even when
		/// child nodes sit between them in the text. Returns empty for a null node or an index out
		/// of range.
		/// </summary>
		private static string GetNodeValue(WKTNode node, int iIndex) {
			if (node == null) {
				return string.Empty;
			}

			if (iIndex < 0 || iIndex >= node.Values.Count) {
				return string.Empty;
			}

			return node.Values[iIndex];
		}

		private static bool IsKeywordInList(string zKeyword, string[] zaKeyword) {
			for (int i = 0; i < zaKeyword.Length; i++) {
				if (string.Equals(zKeyword, zaKeyword[i], StringComparison.OrdinalIgnoreCase)) {
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Derives the summary fields from the whole table, so it must run after every line is
		/// parsed. For datum, spheroid, units and vertical units a line-based key wins over the
		/// normalized WKT value; the numeric fields come only from WKT or the shift keys.
		/// </summary>
		private static void ResolveValues() {
			m_zGeoCoordSystem = GetFirstValue(KEY_WKT_GEOGCS, null);
			m_zProjCoordSystem = GetFirstValue(KEY_WKT_PROJCS, null);
			m_zProjection = ResolveProjection();
			m_zZone = ResolveZone();
			m_zDatum = GetFirstValue(KEY_DATUM, NormalizeDatum(GetFirstValue(KEY_WKT_DATUM, null)));
			m_zSpheroid = GetFirstValue(KEY_SPHEROID, NormalizeSpheroid(GetFirstValue(KEY_WKT_SPHEROID, null)));
			m_dSemiMajorAxis = ParseDouble(GetFirstValue(KEY_WKT_SEMIMAJORAXIS, null));
			m_dInverseFlattening = ParseDouble(GetFirstValue(KEY_WKT_INVERSEFLATTENING, null));
			m_zPrimeMeridian = GetFirstValue(KEY_WKT_PRIMEM, null);
			m_dPrimeMeridianLongitude = ParseDouble(GetFirstValue(KEY_WKT_PRIMEM_LONGITUDE, null));

			string zUnits;
			string zUnitsFactor;

			// A WKT linear unit is preferred over the angular one when both exist; the factor is
			// taken from whichever WKT unit was chosen, even when a Units line overrides the name.
			if (HasKey(KEY_WKT_LINEARUNIT)) {
				zUnits = GetFirstValue(KEY_WKT_LINEARUNIT, null);
				zUnitsFactor = GetFirstValue(KEY_WKT_LINEARUNIT_FACTOR, null);
			}
			else {
				zUnits = GetFirstValue(KEY_WKT_ANGULARUNIT, null);
				zUnitsFactor = GetFirstValue(KEY_WKT_ANGULARUNIT_FACTOR, null);
			}

			// A line-based Units value is used as written, without normalizing; the WKT name is
			// normalized, e.g. "Meter" becomes "METERS".
			m_zUnits = GetFirstValue(KEY_UNITS, NormalizeUnits(zUnits));
			m_dUnitsFactor = ParseDouble(zUnitsFactor);
			// Computed from the resolved unit name before the "unspecified" defaults below; e.g.
			// "METERS" gives Meters, and a WKT "Degree" normalized to "DD" gives DecimalDegrees.
			m_eCoordRefSystem = ConvertUnitsToCoordRefSystem(m_zUnits);
			m_zZUnits = GetFirstValue(KEY_ZUNITS, NormalizeUnits(GetFirstValue(KEY_WKT_VERTUNIT, null)));
			m_dXShift = ParseDouble(GetFirstValue(KEY_XSHIFT, null));
			m_dYShift = ParseDouble(GetFirstValue(KEY_YSHIFT, null));
			m_zAuthorityCode = GetFirstValue(KEY_WKT_AUTHORITY, null);
			m_zProjectionParameters = m_zParameters.Length > 0 ? m_zParameters : null;

			// Only string fields receive the placeholder; numbers keep 0.0 and the reference
			// system keeps the value already computed.
			if (string.IsNullOrEmpty(m_zGeoCoordSystem)) {
				m_zGeoCoordSystem = VALUE_UNSPECIFIED;
			}

			if (string.IsNullOrEmpty(m_zProjCoordSystem)) {
				m_zProjCoordSystem = VALUE_UNSPECIFIED;
			}

			if (string.IsNullOrEmpty(m_zProjection)) {
				m_zProjection = VALUE_UNSPECIFIED;
			}

			if (string.IsNullOrEmpty(m_zZone)) {
				m_zZone = VALUE_UNSPECIFIED;
			}

			if (string.IsNullOrEmpty(m_zDatum)) {
				m_zDatum = VALUE_UNSPECIFIED;
			}

			if (string.IsNullOrEmpty(m_zSpheroid)) {
				m_zSpheroid = VALUE_UNSPECIFIED;
			}

			if (string.IsNullOrEmpty(m_zPrimeMeridian)) {
				m_zPrimeMeridian = VALUE_UNSPECIFIED;
			}

			if (string.IsNullOrEmpty(m_zUnits)) {
				m_zUnits = VALUE_UNSPECIFIED;
			}

			if (string.IsNullOrEmpty(m_zZUnits)) {
				m_zZUnits = VALUE_UNSPECIFIED;
			}

			if (string.IsNullOrEmpty(m_zAuthorityCode)) {
				m_zAuthorityCode = VALUE_UNSPECIFIED;
			}

			if (string.IsNullOrEmpty(m_zProjectionParameters)) {
				m_zProjectionParameters = VALUE_UNSPECIFIED;
			}

			if (string.IsNullOrEmpty(m_zWKT)) {
				m_zWKT = VALUE_UNSPECIFIED;
			}
		}

		/// <summary>
		/// Order of preference: a Projection line; then, for a projected WKT system, "UTM" if its
		/// name holds a UTM zone, else the WKT method name, else the projected system name itself;
		/// then "GEOGRAPHIC" for a geographic-only system; else null.
		/// </summary>
		private static string ResolveProjection() {
			string zProjection = GetFirstValue(KEY_PROJECTION, null);

			if (!string.IsNullOrEmpty(zProjection)) {
				return zProjection;
			}

			if (HasKey(KEY_WKT_PROJCS)) {
				if (FindUTMZone(GetFirstValue(KEY_WKT_PROJCS, null)) != string.Empty) {
					return "UTM";
				}

				zProjection = GetFirstValue(KEY_WKT_PROJECTION, null);

				if (!string.IsNullOrEmpty(zProjection)) {
					return zProjection;
				}

				return GetFirstValue(KEY_WKT_PROJCS, null);
			}

			if (HasKey(KEY_WKT_GEOGCS)) {
				return "GEOGRAPHIC";
			}

			return null;
		}

		/// <summary>
		/// A Zone line wins, then a Fipszone line, then a zone read from the projected system name,
		/// e.g. "15N".
		/// </summary>
		private static string ResolveZone() {
			string zZone = GetFirstValue(KEY_ZONE, null);

			if (!string.IsNullOrEmpty(zZone)) {
				return zZone;
			}

			zZone = GetFirstValue(KEY_FIPSZONE, null);

			if (!string.IsNullOrEmpty(zZone)) {
				return zZone;
			}

			zZone = FindUTMZone(GetFirstValue(KEY_WKT_PROJCS, null));

			if (zZone != string.Empty) {
				return zZone;
			}

			return null;
		}

		/// <summary>
		/// Returns the fallback both when the key is absent and when its stored value is empty.
		/// </summary>
		private static string GetFirstValue(string zKey, string zFallback) {
			int iIndex = FindKeyIndex(zKey);

			if (iIndex < 0) {
				return zFallback;
			}

			string zValue = m_listValues[iIndex].Value;

			if (string.IsNullOrEmpty(zValue)) {
				return zFallback;
			}

			return zValue;
		}

		/// <summary>
		/// Finds "UTM", then "ZONE" after it, skips spaces and underscores, and reads the digits. A
		/// directly following N or S is appended; otherwise a later "NORTH" or "SOUTH" adds N or S.
		/// E.g. "NAD_1983_UTM_Zone_15N" gives "15N", "UTM zone 18, Northern Hemisphere" gives
		/// "18N", and a name with no digits after ZONE gives an empty string. All matching runs on
		/// an upper-cased copy.
		/// </summary>
		private static string FindUTMZone(string zName) {
			if (string.IsNullOrEmpty(zName)) {
				return string.Empty;
			}

			string zUpper = zName.ToUpperInvariant();
			int iUTM = zUpper.IndexOf("UTM", StringComparison.Ordinal);

			if (iUTM < 0) {
				return string.Empty;
			}

			int iZone = zUpper.IndexOf("ZONE", iUTM, StringComparison.Ordinal);

			if (iZone < 0) {
				return string.Empty;
			}

			int iStart = iZone + 4;

			while (iStart < zUpper.Length && (zUpper[iStart] == ' ' || zUpper[iStart] == '_')) {
				iStart++;
			}

			int iEnd = iStart;

			while (iEnd < zUpper.Length && char.IsDigit(zUpper[iEnd])) {
				iEnd++;
			}

			if (iEnd == iStart) {
				return string.Empty;
			}

			string zNumber = Stringx.Mid(zUpper, iStart, iEnd - iStart);

			if (iEnd < zUpper.Length) {
				if (zUpper[iEnd] == 'N' || zUpper[iEnd] == 'S') {
					return zNumber + zUpper[iEnd];
				}
			}

			if (zUpper.IndexOf("NORTH", iEnd, StringComparison.Ordinal) >= 0) {
				return zNumber + "N";
			}

			if (zUpper.IndexOf("SOUTH", iEnd, StringComparison.Ordinal) >= 0) {
				return zNumber + "S";
			}

			return zNumber;
		}

		/// <summary>
		/// Matches the cleaned form, e.g. "D_North_American_1983" becomes "D_NORTH_AMERICAN_1983"
		/// and maps to "NAD83"; names not listed come back unchanged, in their original spelling.
		/// </summary>
		private static string NormalizeDatum(string zDatum) {
			if (string.IsNullOrEmpty(zDatum)) {
				return null;
			}

			string zKey = CleanName(zDatum);

			switch (zKey) {
				case "D_WGS_1984":
				case "WGS_1984":
				case "WGS_84":
				case "WGS84":
				case "WORLD_GEODETIC_SYSTEM_1984":
				case "WORLD_GEODETIC_SYSTEM_1984_ENSEMBLE":
					return "WGS84";
				case "D_WGS_1972":
				case "WGS_1972":
				case "WGS_72":
				case "WORLD_GEODETIC_SYSTEM_1972":
					return "WGS72";
				case "NAD_1983":
				case "NAD83":
				case "D_NORTH_AMERICAN_1983":
				case "NORTH_AMERICAN_DATUM_1983":
					return "NAD83";
				case "NAD_1927":
				case "NAD27":
				case "D_NORTH_AMERICAN_1927":
				case "NORTH_AMERICAN_DATUM_1927":
					return "NAD27";
				case "D_ETRS_1989":
				case "EUROPEAN_TERRESTRIAL_REFERENCE_SYSTEM_1989":
				case "EUROPEAN_TERRESTRIAL_REFERENCE_SYSTEM_1989_ENSEMBLE":
					return "ETRS89";
				case "D_GDA_1994":
				case "GEOCENTRIC_DATUM_OF_AUSTRALIA_1994":
					return "GDA94";
				case "GEOCENTRIC_DATUM_OF_AUSTRALIA_2020":
				case "D_GDA2020":
					return "GDA2020";
				default:
					return zDatum;
			}
		}

		/// <summary>
		/// Same scheme for ellipsoid names; e.g. "GRS 1980" cleans to "GRS_1980" and becomes
		/// "GRS1980".
		/// </summary>
		private static string NormalizeSpheroid(string zSpheroid) {
			if (string.IsNullOrEmpty(zSpheroid)) {
				return null;
			}

			string zKey = CleanName(zSpheroid);

			switch (zKey) {
				case "WGS_1984":
				case "WGS_84":
				case "WGS84":
					return "WGS84";
				case "WGS_1972":
				case "WGS_72":
				case "WGS72":
					return "WGS72";
				case "GRS_1980":
				case "GRS_80":
				case "GRS80":
				case "GRS1980":
					return "GRS1980";
				case "CLARKE_1866":
				case "CLARKE1866":
					return "CLARKE1866";
				case "CLARKE_1880":
				case "CLARKE1880":
				case "CLARKE_1880_RGS":
					return "CLARKE1880";
				case "BESSEL_1841":
					return "BESSEL";
				case "INTERNATIONAL_1924":
				case "INTERNATIONAL_1909":
					return "INTERNATIONAL1909";
				default:
					return zSpheroid;
			}
		}

		/// <summary>
		/// Angle names become "DD", which ConvertUnitsToCoordRefSystem reads as decimal degrees;
		/// metre and foot spellings collapse to "METERS" and "FEET". Unlisted names return
		/// unchanged.
		/// </summary>
		private static string NormalizeUnits(string zUnits) {
			if (string.IsNullOrEmpty(zUnits)) {
				return null;
			}

			string zKey = CleanName(zUnits);

			switch (zKey) {
				case "DEGREE":
				case "DEGREES":
					return "DD";
				case "METERS":
				case "METRES":
				case "METER":
				case "METRE":
					return "METERS";
				case "FOOT_US":
				case "FOOT":
				case "FEET":
				case "US_SURVEY_FOOT":
				case "FOOT_INTERNATIONAL":
				case "INTERNATIONAL_FOOT":
					return "FEET";
				case "RADIAN":
				case "RADIANS":
					return "RADIANS";
				default:
					return zUnits;
			}
		}

		/// <summary>
		/// Null, empty and "unspecified" give None, and unlisted names give Unknown. Short codes
		/// such as "M", "F" or "DMS", which a Units line may carry, are accepted alongside full
		/// names.
		/// </summary>
		private static Common.ECoordRefSystem ConvertUnitsToCoordRefSystem(string zUnits) {
			if (string.IsNullOrEmpty(zUnits)) {
				return Common.ECoordRefSystem.None;
			}

			if (string.Equals(zUnits, VALUE_UNSPECIFIED, StringComparison.OrdinalIgnoreCase)) {
				return Common.ECoordRefSystem.None;
			}

			string zKey = CleanName(zUnits);

			switch (zKey) {
				case "NO":
				case "NONE":
				case "N":
					return Common.ECoordRefSystem.None;
				case "UNKNOWN":
				case "U":
					return Common.ECoordRefSystem.Unknown;
				case "DD":
					return Common.ECoordRefSystem.DecimalDegrees;
				case "DM":
					return Common.ECoordRefSystem.DecimalMinutes;
				case "DS":
					return Common.ECoordRefSystem.DecimalSeconds;
				case "DEGREES":
				case "DEGREE":
				case "D":
					return Common.ECoordRefSystem.Degrees;
				case "DMS":
					return Common.ECoordRefSystem.DegreesMinutesSeconds;
				case "FOOT":
				case "FEET":
				case "FOOT_US":
				case "US_SURVEY_FOOT":
				case "F":
					return Common.ECoordRefSystem.Feet;
				case "METERS":
				case "METRES":
				case "METER":
				case "METRE":
				case "M":
					return Common.ECoordRefSystem.Meters;
				case "RADIANS":
				case "RADIAN":
				case "R":
					return Common.ECoordRefSystem.Radians;
				default:
					return Common.ECoordRefSystem.Unknown;
			}
		}

		/// <summary>
		/// Trims, upper-cases with the invariant culture and turns spaces and hyphens into
		/// underscores, e.g. "World Geodetic System 1984" becomes "WORLD_GEODETIC_SYSTEM_1984".
		/// </summary>
		private static string CleanName(string zName) {
			return zName.Trim().ToUpperInvariant().Replace(' ', '_').Replace('-', '_');
		}


		//================
		// Private Classes
		//================
		private class WKTNode {
			public string Keyword = string.Empty;
			public List<string> Values = new List<string>();
			public List<WKTNode> Children = new List<WKTNode>();
		}
	}
}
