// Stand-in for WMI's System.Management, which Mono does not implement (its searcher throws). The program is
// compiled against the real reference assembly; at run time under Mono this assembly, copied beside the exe,
// is loaded in its place. It holds only the members src/Platform calls: a query "SELECT * FROM <class>"
// gives the instances this machine tells of (see Win32Classes.cs), each with the properties it could read.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Management
{
	public class ManagementScope
	{
	}

	public class ObjectQuery
	{
		public ObjectQuery(string queryString)
		{
			QueryString = queryString;
		}

		internal string QueryString { get; }
	}

	public class ManagementObjectSearcher
	{
		private readonly ObjectQuery m_cQuery;

		public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
		{
			m_cQuery = query;
		}

		/// <summary>Runs the query: the class named after FROM, answered from this machine.</summary>
		public ManagementObjectCollection Get()
		{
			string[] azWords = m_cQuery.QueryString.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			int iFrom = Array.FindIndex(azWords, z => z.Equals("FROM", StringComparison.OrdinalIgnoreCase));
			string zClass = iFrom >= 0 && iFrom + 1 < azWords.Length ? azWords[iFrom + 1] : string.Empty;
			return new ManagementObjectCollection(Win32Classes.Instances(zClass).Select(d => new ManagementObject(d)).ToList());
		}
	}

	public class ManagementObjectCollection : IDisposable
	{
		private readonly List<ManagementObject> m_lObjects;

		internal ManagementObjectCollection(List<ManagementObject> lObjects)
		{
			m_lObjects = lObjects;
		}

		public int Count => m_lObjects.Count;

		public ManagementObjectEnumerator GetEnumerator() => new ManagementObjectEnumerator(m_lObjects);

		public void Dispose()
		{
		}

		public class ManagementObjectEnumerator : IEnumerator, IDisposable
		{
			private readonly List<ManagementObject> m_lObjects;
			private int m_iIndex = -1;

			internal ManagementObjectEnumerator(List<ManagementObject> lObjects)
			{
				m_lObjects = lObjects;
			}

			public ManagementBaseObject Current => m_lObjects[m_iIndex];

			object IEnumerator.Current => Current;

			public bool MoveNext() => ++m_iIndex < m_lObjects.Count;

			public void Reset() => m_iIndex = -1;

			public void Dispose()
			{
			}
		}
	}

	public class ManagementBaseObject
	{
		internal ManagementBaseObject(Dictionary<string, object> dValues)
		{
			Properties = new PropertyDataCollection(dValues);
		}

		public PropertyDataCollection Properties { get; }
	}

	public class ManagementObject : ManagementBaseObject
	{
		internal ManagementObject(Dictionary<string, object> dValues) : base(dValues)
		{
		}
	}

	/// <summary>The properties of one instance, by name in any case, as WMI matches them.</summary>
	public class PropertyDataCollection
	{
		private readonly Dictionary<string, object> m_dValues;

		internal PropertyDataCollection(Dictionary<string, object> dValues)
		{
			m_dValues = new Dictionary<string, object>(dValues, StringComparer.OrdinalIgnoreCase);
		}

		public PropertyData this[string propertyName] => new PropertyData(m_dValues.TryGetValue(propertyName, out object oValue), oValue);
	}

	/// <summary>A property is local when the machine told its value; one it didn't tell has no value.</summary>
	public class PropertyData
	{
		internal PropertyData(bool nIsLocal, object oValue)
		{
			IsLocal = nIsLocal;
			Value = oValue;
		}

		public bool IsLocal { get; }

		public object Value { get; }
	}
}
