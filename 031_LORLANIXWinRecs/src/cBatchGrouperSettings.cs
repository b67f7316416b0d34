/*
 * Holds batch grouper settings as strings keyed by eBatchGrouperSetting; reading a key that was
 * never set returns an empty string instead of throwing, and writing adds or overwrites the key.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.WinRecs {
    public class cBatchGrouperSettings {
        private Dictionary<eBatchGrouperSetting, String> dictionary;

        public cBatchGrouperSettings() {
            dictionary = new Dictionary<eBatchGrouperSetting, string>();
        }

        public String this[eBatchGrouperSetting key] {
            get {
                if (dictionary.ContainsKey(key)) {
                    return dictionary[key];
                }
                return "";
            }
            set {
                if (!dictionary.ContainsKey(key)) {
                    dictionary.Add(key, "");
                }
                dictionary[key] = value;
            }
        }

    }
}
