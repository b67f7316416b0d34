/*
 * A settable record header: regional and hospital links, fiscal year, record date as a string
 * beside search and last-save dates as DateTime, a search-date change flag, state and three
 * description texts. It also holds extra settings by eRecordSettingKey and a Close call.
 */
using System;

namespace LORLANIX.ClassInterfaces
{
    public interface IRecordElement : System.IDisposable
    {
        long RegionalLink { get; set; }
        long HospitalLink { get; set; }
        int FiscalYear { get; set; }
        string RecordDate { get; set; }
        DateTime SearchDate { get; set; }
        DateTime LastSaveDate { get; set; }
        bool IsSearchDateChanged { get; set; }
        eRecordState RecordState { get; set; }
        string RecordDescription { get; set; }
        string RecordDescriptionTooltip { get; set; }
        string MenuRecordDescription { get; set; }

        string this[eRecordSettingKey key] { get; set; }

        void Close();
    }
}
