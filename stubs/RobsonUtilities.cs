// Stand-in for the host application's framework (RobsonUtilities): the host is not here and is not rebuilt.
using System;
using System.Collections;
using System.Reflection;

namespace RobsonUtilities
{
	public static class DeepCopyUtil
	{
		/// <summary>
		/// Copies every instance field of the source's class and bases into target. Arrays,
		/// dictionaries and lists go into new containers with the same entries; other references
		/// stay shared.
		/// </summary>
		public static void DeepCopyObject(object source, object target)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type type = source.GetType(); type != null; type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(flags))
				{
					field.SetValue(target, CopyContainer(field.GetValue(source)));
				}
			}
		}

		private static object CopyContainer(object value)
		{
			if (value is Array array)
			{
				return array.Clone();
			}
			if (value is IDictionary dictionary)
			{
				IDictionary copy = (IDictionary)Activator.CreateInstance(value.GetType());
				foreach (DictionaryEntry entry in dictionary)
				{
					copy.Add(entry.Key, entry.Value);
				}
				return copy;
			}
			if (value is IList list)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
				{
					copy.Add(item);
				}
				return copy;
			}
			return value;
		}
	}
}
