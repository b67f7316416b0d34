/*
 * Maps each eFieldEventKey to a delegate so cFieldElement can fetch its typed callbacks; an unset
 * key reads as null, and setting a key replaces any earlier delegate.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Collections.Generic;

namespace LORLANIX.ModuleManagement
{
    public class cFieldEvents : IFieldEvents
	{
		private Dictionary<eFieldEventKey, Delegate> list;

		public cFieldEvents()
		{
			list = new Dictionary<eFieldEventKey, Delegate>();
		}

		public Delegate this[eFieldEventKey key]
		{
			get
			{
				if (list.ContainsKey(key))
				{
					return list[key];
				}
				return null;
			}

			set
			{
				if (!list.ContainsKey(key))
				{
					list.Add(key, null);
				}
				list[key] = value;
			}
		}
	}
}
