// Stand-in for the host application's framework (ParamObj): the host is not here and is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace ParamObj
{
	/// <summary>
	/// Marks a parameter that is saved with its object.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class ParamAttribute : Attribute
	{
	}

	/// <summary>
	/// Marks a member that is only accessed at run time and never saved.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class AccessOnlyAttribute : Attribute
	{
	}

	/// <summary>
	/// Marks a report item.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class ReportAttribute : Attribute
	{
	}

	/// <summary>
	/// Marks a member that is saved but is no parameter.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class PersistOnlyAttribute : Attribute
	{
	}

	/// <summary>
	/// A value restricted to a list of allowed values.
	/// </summary>
	public class Discrete
	{
		private readonly object[] m_Allowed;
		private object m_Value;

		public Discrete(Type type, object[] allowed, object initial)
		{
			m_Allowed = allowed;
			m_Value = initial;
		}

		public object Get()
		{
			return m_Value;
		}

		/// <summary>
		/// A value that is not in the allowed list leaves the current one.
		/// </summary>
		public void Set(object value)
		{
			if (Array.IndexOf(m_Allowed, value) >= 0)
			{
				m_Value = value;
			}
		}
	}

	/// <summary>
	/// Base of the parameter objects that the host saves and reports.
	/// </summary>
	public class ParamObject
	{
		#region Attributes

		public bool HasChanged { get; set; }

		#endregion

		#region Change and creation

		// The host's change bracket; nothing in this stand-in listens for changes.
		public void StartChange()
		{
		}

		public void EndChange()
		{
		}

		public virtual object CreateNewObject()
		{
			return Activator.CreateInstance(GetType());
		}

		/// <summary>
		/// A new object of the same class with the same member values.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}

		#endregion

		#region Report

		public int GetReportParamCount()
		{
			return ReportMembers().Count;
		}

		public virtual string GetReportParamName(int index)
		{
			return ReportMembers()[index].Name;
		}

		public virtual string GetReportParamDescription(int index)
		{
			return GetReportParamName(index);
		}

		public virtual string GetReportParamConfigDescription(int index)
		{
			return GetReportParamDescription(index);
		}

		/// <summary>
		/// -1: no fixed format.
		/// </summary>
		public virtual int GetReportParamFormat(int index)
		{
			return -1;
		}

		public virtual Type GetReportParamType(int index)
		{
			MemberInfo member = ReportMembers()[index];
			return member is FieldInfo field ? field.FieldType : ((PropertyInfo)member).PropertyType;
		}

		public virtual object GetReportParamValue(int index)
		{
			return ValueOf(ReportMembers()[index]);
		}

		#endregion

		#region Persistence

		/// <summary>
		/// An element named after the class, with a child for each saved member holding its value
		/// as invariant-culture text (a dictionary: a child per entry).
		/// </summary>
		public virtual XmlElement SaveObject(XmlDocument xmlDocument)
		{
			XmlElement element = xmlDocument.CreateElement(GetType().Name);
			foreach (MemberInfo member in MembersWhere(m =>
				(m.IsDefined(typeof(ParamAttribute)) || m.IsDefined(typeof(PersistOnlyAttribute))) &&
				!m.IsDefined(typeof(AccessOnlyAttribute))))
			{
				XmlElement child = (XmlElement)element.AppendChild(xmlDocument.CreateElement(member.Name));
				object value = ValueOf(member);
				if (value is IDictionary dictionary)
				{
					foreach (DictionaryEntry entry in dictionary)
					{
						XmlElement item = (XmlElement)child.AppendChild(xmlDocument.CreateElement("Entry"));
						item.SetAttribute("Key", ToText(entry.Key));
						item.InnerText = ToText(entry.Value);
					}
				}
				else
				{
					child.InnerText = ToText(value);
				}
			}
			return element;
		}

		#endregion

		#region Private methods

		private List<MemberInfo> ReportMembers()
		{
			return MembersWhere(m => m.IsDefined(typeof(ReportAttribute)));
		}

		// Fields, then properties, of each class from the base down, public or not.
		private List<MemberInfo> MembersWhere(Func<MemberInfo, bool> predicate)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			List<MemberInfo> members = new List<MemberInfo>();
			for (Type type = GetType(); type != null; type = type.BaseType)
			{
				members.InsertRange(0, type.GetFields(flags).Cast<MemberInfo>().Concat(type.GetProperties(flags)).Where(predicate));
			}
			return members;
		}

		private object ValueOf(MemberInfo member)
		{
			return member is FieldInfo field ? field.GetValue(this) : ((PropertyInfo)member).GetValue(this);
		}

		private static string ToText(object value)
		{
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		#endregion
	}
}
