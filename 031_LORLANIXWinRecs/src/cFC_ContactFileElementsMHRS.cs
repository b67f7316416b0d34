using LORLANIX.ClassInterfaces;
using System;
using System.Collections.Generic;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Contact File elements from MOH
	/// </summary>
	public class cFC_ContactFileElementsMHRS
	{
		/// <summary>
		/// Holds the field values of one contact record, keyed by name. The record starts empty,
		/// and RecordID stays fixed for the life of the instance.
		/// </summary>
		internal cFC_ContactFileElementsMHRS(ICoreController coreController, long recordID)
		{
			CoreController = coreController;
			RecordID = recordID;
			dictionary = new Dictionary<string, string>();
		}

		public ICoreController CoreController { get; private set; }

		public long RecordID { get; private set; }

		/// <summary>
		/// The record state can be set from outside. This class never changes it itself, including
		/// when values are written or cleared.
		/// </summary>
		public eMaintRecordState RecordState { get; set; }

		private Dictionary<String, String> dictionary;

		public String this[String key]
		{
			// get in case index of column is requested
			get
			{
				// A missing key returns "" instead of throwing, so an unset field reads the same
				// as a field set to "".
				if (dictionary.ContainsKey(key))
				{
					return dictionary[key];
				}
				return "";
			}

			// set in case index of column is requested
			set
			{
				// A new key is first added with "", then overwritten below if the value differs.
				// Keys are compared case-sensitively.
				if (!dictionary.ContainsKey(key))
				{
					dictionary.Add(key, "");
				}
				if (dictionary[key] != value)
				{
					dictionary[key] = value;
				}
			}
		}

		/// <summary>
		/// Removes every value, but RecordID and RecordState are left as they are.
		/// </summary>
		public void Clear()
		{
			dictionary.Clear();
		}
	}
}
