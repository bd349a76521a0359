/*
 * Holds a set of integer types: the | operator adds one in place without duplicates, and Filter
 * reports membership.
 */
using System;
using System.Collections.Generic;

namespace MovieEditor
{
	public class KMatFormFilter
	{
		List<int>	m_typeList = new List<int>();

		public static KMatFormFilter operator | (KMatFormFilter lhs, int rhs) 
		{
			if (!lhs.Filter(rhs))
				lhs.m_typeList.Add(rhs);

			return lhs;
		}

		public void Clear() {	m_typeList.Clear();	}

		public bool Filter(int type)
		{
			return (-1 != m_typeList.IndexOf(type));
		}
	}
}
