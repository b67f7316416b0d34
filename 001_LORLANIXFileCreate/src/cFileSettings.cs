/*
 * Stores file settings as strings keyed by eFileSetting. Reading a key that was never set returns
 * "", so callers never receive null or KeyNotFoundException from the getter.
 */
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;

namespace LORLANIX.FileCreate {
	public class cFileSettings : IFileSettings {
		public cFileSettings() { dictionary = new Dictionary<eFileSetting, string>(); }

		#region Properties
		public string this[eFileSetting key] {
			get {
				if (dictionary.ContainsKey(key)) {
					return dictionary[key];
				}
				else {
					return "";
				}
			}

			set {
				// Adding "" first and then assigning stores the same result as assigning directly.
				if (!dictionary.ContainsKey(key)) { dictionary.Add(key, ""); }
				dictionary[key] = value;
			}
		}
		#endregion

		#region Fields
		private Dictionary<eFileSetting, string> dictionary;
		#endregion
	}
}
