using System;
using UVResources.Translatable;

namespace UVCollectParameters
{
	/// <summary>
	/// Multi-sample item within editable sample sequence (does not have data attached).
	/// </summary>
	public class MultiSampleItem
	{
		#region Attributes

		private int m_ListItemID; // item ID in editable sample sequence.
		private ItemType m_MeasurementType; // Blank, Standard, Sample.
		/// <summary>
		/// Zero means the item belongs to no duplicates group.
		/// </summary>
		private int m_DuplicateGroupID; // Duplicates group (0==not part of group)
		private string m_Description = "";
		private int m_ReplicateCount = 1;

		#endregion

		#region Construction

		public MultiSampleItem()
		{
		}

		/// <summary>
		/// A replicate count of zero or less keeps the default of 1, so ReplicateCount is never
		/// below 1.
		/// </summary>
		public MultiSampleItem(int itemListID, int itemReplicates, int itemGroupID, ItemType itemMeasureType, string itemDescription)
		{
			m_ListItemID = itemListID;
			m_MeasurementType = itemMeasureType;			
			m_Description = itemDescription;
			if (itemReplicates > 0)
			{
				m_ReplicateCount = itemReplicates;
			}
			m_DuplicateGroupID = itemGroupID;
		}

		#endregion 
		
		#region Attribute access methods

		public int ItemListID 
		{ 
			get { return m_ListItemID; } 
		}

		public ItemType MeasurementType 
		{ 
			get { return m_MeasurementType; } 
		}

		public string Description 
		{ 
			get { return m_Description; } 
		}

		public int ReplicateCount 
		{ 
			get { return m_ReplicateCount; } 
		}

		public int DuplicateGroupID 
		{ 
			get { return m_DuplicateGroupID; } 
		}

		#endregion

		#region Public methods

		// Converts this instance to a string (mainly just for debugging).
		public override string ToString()
		{
			// Item type is shown through localized strings, so this text varies with the UI
			// language.
			return string.Format("ID:{0}, Type:{1}, DGroup:{2}, Reps:{3}, Descr:\"{4}\"", 
				m_ListItemID, GetItemTypeAsString(m_MeasurementType), m_DuplicateGroupID, m_ReplicateCount, m_Description);
		}

		#endregion

		#region Private methods

		// Returns the measurement type as a string.
		private string GetItemTypeAsString(ItemType itemType)
		{
			switch (itemType)
			{
				case ItemType.Blank:
					return Strings.IDS_Blank;
				case ItemType.Empty:
					return Strings.IDS_Empty;
				case ItemType.Invalid:
					return Strings.IDS_Invalid;
				case ItemType.Sample:
					return Strings.IDS_Sample;
				case ItemType.Standard:
					return Strings.IDS_Standard;
				// Any value outside the declared enum members prints as an empty string.
				default:
					return "";
			}
		}

		#endregion

		#region Public Classes

		// Type of sample.
		public enum ItemType
		{
			Invalid,
			Blank,
			Standard,
			Sample,
			Empty
		}

		#endregion
	}
}
