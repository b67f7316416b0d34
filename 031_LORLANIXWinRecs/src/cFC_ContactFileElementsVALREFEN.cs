/*
 * Holds string values keyed by name for one record, along with the controller and record ID it was
 * created with and a settable record state. Reading a missing key gives an empty string instead of
 * throwing.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs; 

/// <summary>
///     cFC_ContactFileElementsVALREFEN
/// </summary>
public class cFC_ContactFileElementsVALREFEN
{
    private readonly Dictionary<string, string> dictionary;

    internal cFC_ContactFileElementsVALREFEN(ICoreController coreController, long recordID)
    {
        CoreController = coreController;
        RecordID = recordID;
        dictionary = [];
    }

    public ICoreController CoreController { get; private set; }

    public long RecordID { get; private set; }

    public eMaintRecordState RecordState { get; set; }

    public string this[string key]
    {
        get
        {
            // A null key throws from the dictionary on both get and set.
            if (dictionary.ContainsKey(key))
            {
                return dictionary[key];
            }

            return "";
        }
        set
        {
            // Setting an absent key first adds it as empty and then stores the value, so setting
            // "X" on a new key leaves "X".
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

    public void Clear()
    {
        dictionary.Clear();
    }
}
