using System;
using System.Linq;

namespace UVCollectParameters
{
	/// <summary>
	/// Multi-sample info that is fed into result manager. 
	/// Holds per-measurement info for use in results and logs.
	/// </summary>
	public class MultiSampleInfo
	{
		#region Attributes

		private int m_ListItemID; // item ID in editable sample sequence.
		private int m_DuplicateGroupID; // group ID (0==none)
		private int m_ReplicateNumber = 1; // replicate number for this measurement (>1 when duplicates collected).
		private DataVectorInterfaces.IDataVector m_DataVector; // raw Y data values returned by hardware driver.
		private MultiSampleItem.ItemType m_MeasurementType; // Measurement type.

		#endregion

		#region Construction

		public MultiSampleInfo() { }

		public MultiSampleInfo(
			int listID,
			int replicate, 
			int groupID,
			MultiSampleItem.ItemType measureType,
			DataVectorInterfaces.IDataVector dataVector)
		{
			m_ListItemID = listID;
			m_DuplicateGroupID = groupID;
			// Clamped so a zero or negative replicate becomes 1; the Replicate setter applies no
			// such clamp.
			m_ReplicateNumber = Math.Max(1, replicate);
			m_MeasurementType = measureType;
			// The data vector is stored as given, not copied, so the caller and this object share
			// it.
			m_DataVector = dataVector;
		}

		#endregion

		#region Attribute access methods

		public int ItemID 
		{ 
			get { return m_ListItemID; } 
			set { m_ListItemID = value; }
		}

		public int DuplicateGroupID 
		{ 
			get { return m_DuplicateGroupID; } 
			set { m_DuplicateGroupID = value; }
		}

		public int Replicate 
		{ 
			get { return m_ReplicateNumber; }
			set { m_ReplicateNumber = value; }
		}

		public MultiSampleItem.ItemType MeasureType 
		{
			get { return m_MeasurementType; }
			set { m_MeasurementType = value; }
		}

		public DataVectorInterfaces.IDataVector DataVector 
		{ 
			get { return m_DataVector; } 
			set { m_DataVector = value; }
		}

		#endregion
	}
}
