/*
 * Pairs two input boxes under one string key: an inherited flag box and an override box that shows
 * the value. Two dictionaries index the same pairs from both sides, so a key finds its boxes and
 * either box finds its key. SetDisplayValue writes the flag as "1" or "0" and enables the override
 * box only when not inherited. IsInherited and GetOverrideValue read that flag back, so override
 * text is returned only while the flag is not "1".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORLANIX.DataAccess;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    internal class MaintenanceInputBoxMap
    {
        /// <summary>
        /// Key to its pair, where Item1 is the inherited box and Item2 the override box.
        /// </summary>
        private Dictionary<string, Tuple<MaintenanceInputBox, MaintenanceInputBox>> keyMibMap;
        /// <summary>
        /// Reverse index holding both boxes of each added pair, each mapped to the pair's key.
        /// </summary>
        private Dictionary<MaintenanceInputBox, string> mibKeyMap;

        public MaintenanceInputBoxMap()
        {
            keyMibMap = new Dictionary<string, Tuple<MaintenanceInputBox, MaintenanceInputBox>>();
            mibKeyMap = new Dictionary<MaintenanceInputBox, string>();
        }

        /// <summary>
        /// Re-adding a key replaces its pair in keyMibMap, while boxes from the earlier pair keep
        /// their entries in mibKeyMap.
        /// </summary>
        public void Add(string key, MaintenanceInputBox inheritedInput, MaintenanceInputBox overrideInput)
        {
            keyMibMap[key] = Tuple.Create(inheritedInput, overrideInput);
            mibKeyMap[inheritedInput] = key;
            mibKeyMap[overrideInput] = key;
        }

        public string FindKey(MaintenanceInputBox inputBox)
        {
            // On a miss TryGetValue leaves key null, so an unregistered box yields null; a null
            // box throws, as Dictionary rejects null keys.
            mibKeyMap.TryGetValue(inputBox, out string key);
            return key;
        }

        public MaintenanceInputBox FindOverrideControl(string key)
        {
            keyMibMap.TryGetValue(key, out Tuple<MaintenanceInputBox, MaintenanceInputBox> inputBoxes);
            return inputBoxes?.Item2;
        }

        /// <summary>
        /// Goes box to key to pair, so passing the override box itself returns that same box.
        /// </summary>
        public MaintenanceInputBox FindOverrideControl(MaintenanceInputBox inheritedInputBox)
        {
            string key = FindKey(inheritedInputBox);
            if (key == null)
            {
                return null;
            }
            return FindOverrideControl(key);
        }

        public MaintenanceInputBox FindInheritedControl(string key)
        {
            keyMibMap.TryGetValue(key, out Tuple<MaintenanceInputBox, MaintenanceInputBox> inputBoxes);
            return inputBoxes?.Item1;
        }

        /// <summary>
        /// Goes box to key to pair, so passing the inherited box itself returns that same box.
        /// </summary>
        public MaintenanceInputBox FindInheritedControl(MaintenanceInputBox overrideInputBox)
        {
            string key = FindKey(overrideInputBox);
            if (key == null)
            {
                return null;
            }
            return FindInheritedControl(key);
        }

        public bool IsInheritedControl(MaintenanceInputBox control)
        {
            string key = FindKey(control);
            if (key == null)
            {
                return false;
            }
            // True only when the box sits in Item1 of its key's pair.
            return FindInheritedControl(key) == control;
        }

        public bool IsDisplayControl(MaintenanceInputBox control)
        {
            string key = FindKey(control);
            if (key == null)
            {
                return false;
            }
            return FindOverrideControl(key) == control;
        }

        /// <summary>
        /// Visits pairs in dictionary order; adding through Add inside the action makes the
        /// enumeration throw.
        /// </summary>
        public void ForEach(Action<string, MaintenanceInputBox, MaintenanceInputBox> action)
        {
            foreach(var keyValuePair in keyMibMap)
            {
                action(keyValuePair.Key, keyValuePair.Value.Item1, keyValuePair.Value.Item2);
            }
        }

        public void ForEachKey(Action<string> action)
        {
            foreach(var key in keyMibMap.Keys)
            {
                action(key);
            }
        }

        /// <summary>
        /// An unknown key changes nothing. With isInherited true the flag becomes "1" and the
        /// override box is disabled but still shows displayValue.
        /// </summary>
        public void SetDisplayValue(string key, bool isInherited, string displayValue)
        {
            if (!keyMibMap.TryGetValue(key, out Tuple<MaintenanceInputBox, MaintenanceInputBox> inputBoxes))
            {
                return;
            }
            var inheritedInput = inputBoxes.Item1;
            var overrideInput = inputBoxes.Item2;
            inheritedInput.InputText = isInherited ? "1" : "0";
            overrideInput.EnableControl(!isInherited);
            overrideInput.InputText = displayValue;
        }

        /// <summary>
        /// The flag is checked first, so an inherited or unknown key returns null.
        /// </summary>
        public string GetOverrideValue(string key)
        {
            if (IsInherited(key))
            {
                return null;
            }
            if (!keyMibMap.TryGetValue(key, out Tuple<MaintenanceInputBox, MaintenanceInputBox> inputBoxes))
            {
                return null;
            }
            var overrideInput = inputBoxes.Item2;
            return overrideInput.InputText;
        }
        public bool IsInherited(string key)
        {
            if (!keyMibMap.TryGetValue(key, out Tuple<MaintenanceInputBox, MaintenanceInputBox> inputBoxes))
            {
                return false;
            }
            var inheritedInput = inputBoxes.Item1;
            // Only the exact text "1" counts as inherited; any other text, empty included, means
            // overridden.
            return inheritedInput.InputText == "1";
        }
    }


}
