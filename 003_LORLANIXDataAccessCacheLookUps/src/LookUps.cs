using System;

namespace LORLANIX.DataAccess.Cache.LookUps

{
    /// <summary>
    /// hospital link cached read-only lookup table row for use with LookUpCCRTPROTOCOL
    /// </summary>   
    public class LookUpCCRTPROTOCOLHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow

    {   
        /// <summary>
        /// constructor for LookUpCCRTPROTOCOLHospitalLinkRow
        /// </summary>
        public LookUpCCRTPROTOCOLHospitalLinkRow(object[] values)
        {
            // The values array is read by position, so the query that fills this row must select
            // the record id first and the hospital link second; swapping the columns would
            // silently put a hospital id into RecordId without any error.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            // Convert.ToInt32 throws OverflowException if the database value is a wider number
            // outside the Int32 range, and FormatException if it is text that is not a whole
            // number, so one bad row stops the row from being built.
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    /// <summary>
    /// interface cached read-only lookup table row for use with LookUpCCRTPROTOCOL
    /// </summary>   
    public class LookUpCCRTPROTOCOLInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow

    {   
        /// <summary>
        /// constructor for LookUpCCRTPROTOCOLInterchangeRow
        /// </summary>
        public LookUpCCRTPROTOCOLInterchangeRow(object[] values)
        {
            // Interchange rows follow the same positional rule: column 0 is the record id and
            // column 1 is the external interface code.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            // Convert.ToString keeps the interface code as text, so codes with leading zeros or
            // letters survive; converting it to a number here would lose them.
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
    }

    /// <summary>
    /// region link cached read-only lookup table row for use with LookUpCCRTPROTOCOL
    /// </summary>   
    public class LookUpCCRTPROTOCOLRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow

    {   
        /// <summary>
        /// constructor for LookUpCCRTPROTOCOLRegionLinkRow
        /// </summary>
        public LookUpCCRTPROTOCOLRegionLinkRow(object[] values)
        {
            // Region link rows expect the record id at index 0 and the region id at index 1,
            // matching the hospital link layout so the same two-column query shape serves both.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            // A region value such as 12 from a bigint column converts to 12, but a value above
            // 2147483647 throws OverflowException rather than wrapping.
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    /// <summary>
    /// hospital link cached read-only lookup table row for use with LookUpCCTopographys
    /// </summary>   
    public class LookUpCCTopographysHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow

    {   
        /// <summary>
        /// constructor for LookUpCCTopographysHospitalLinkRow
        /// </summary>
        public LookUpCCTopographysHospitalLinkRow(object[] values)
        {
            // Each lookup keeps three sibling row types (hospital, region and interface) that
            // share this two-column layout, so a change to column order must be made in all of
            // them together.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    /// <summary>
    /// interface cached read-only lookup table row for use with LookUpCCTopographys
    /// </summary>   
    public class LookUpCCTopographysInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow

    {   
        /// <summary>
        /// constructor for LookUpCCTopographysInterchangeRow
        /// </summary>
        public LookUpCCTopographysInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
    }

    /// <summary>
    /// region link cached read-only lookup table row for use with LookUpCCTopographys
    /// </summary>   
    public class LookUpCCTopographysRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow

    {   
        /// <summary>
        /// constructor for LookUpCCTopographysRegionLinkRow
        /// </summary>
        public LookUpCCTopographysRegionLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    /// <summary>
    /// hospital link cached read-only lookup table row for use with LookUpDEFDeficiencyCode
    /// </summary>   
    public class LookUpDEFDeficiencyCodeHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow

    {   
        /// <summary>
        /// constructor for LookUpDEFDeficiencyCodeHospitalLinkRow
        /// </summary>
        public LookUpDEFDeficiencyCodeHospitalLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    /// <summary>
    /// interface cached read-only lookup table row for use with LookUpDEFDeficiencyCode
    /// </summary>   
    public class LookUpDEFDeficiencyCodeInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow

    {   
        /// <summary>
        /// constructor for LookUpDEFDeficiencyCodeInterchangeRow
        /// </summary>
        public LookUpDEFDeficiencyCodeInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
    }

    /// <summary>
    /// region link cached read-only lookup table row for use with LookUpDEFDeficiencyCode
    /// </summary>   
    public class LookUpDEFDeficiencyCodeRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow

    {   
        /// <summary>
        /// constructor for LookUpDEFDeficiencyCodeRegionLinkRow
        /// </summary>
        public LookUpDEFDeficiencyCodeRegionLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    /// <summary>
    /// hospital link cached read-only lookup table row for use with LookUpDEFStatus
    /// </summary>   
    public class LookUpDEFStatusHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow

    {   
        /// <summary>
        /// constructor for LookUpDEFStatusHospitalLinkRow
        /// </summary>
        public LookUpDEFStatusHospitalLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    /// <summary>
    /// interface cached read-only lookup table row for use with LookUpDEFStatus
    /// </summary>   
    public class LookUpDEFStatusInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow

    {   
        /// <summary>
        /// constructor for LookUpDEFStatusInterchangeRow
        /// </summary>
        public LookUpDEFStatusInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
    }

    /// <summary>
    /// region link cached read-only lookup table row for use with LookUpDEFStatus
    /// </summary>   
    public class LookUpDEFStatusRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow

    {   
        /// <summary>
        /// constructor for LookUpDEFStatusRegionLinkRow
        /// </summary>
        public LookUpDEFStatusRegionLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    /// <summary>
    /// interface cached read-only lookup table row for use with LookUpEDPresentingComplaint
    /// </summary>   
    public class LookUpEDPresentingComplaintInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow

    {   
        /// <summary>
        /// constructor for LookUpEDPresentingComplaintInterchangeRow
        /// </summary>
        public LookUpEDPresentingComplaintInterchangeRow(object[] values)
        {
            // The interface row here belongs to LookUpEDPresentingComplaint (singular), while its
            // hospital and region rows belong to LookUpEDPresentingComplaints (plural), so these
            // classes are paired with different lookups.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
    }

    /// <summary>
    /// hospital link cached read-only lookup table row for use with LookUpEDPresentingComplaints
    /// </summary>   
    public class LookUpEDPresentingComplaintsHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow

    {   
        /// <summary>
        /// constructor for LookUpEDPresentingComplaintsHospitalLinkRow
        /// </summary>
        public LookUpEDPresentingComplaintsHospitalLinkRow(object[] values)
        {
            // Same layout as the other hospital link rows: record id at index 0, hospital link at
            // index 1.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    /// <summary>
    /// region link cached read-only lookup table row for use with LookUpEDPresentingComplaints
    /// </summary>   
    public class LookUpEDPresentingComplaintsRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow

    {   
        /// <summary>
        /// constructor for LookUpEDPresentingComplaintsRegionLinkRow
        /// </summary>
        public LookUpEDPresentingComplaintsRegionLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    /// <summary>
    /// hospital link cached read-only lookup table row for use with LookUpInstitution
    /// </summary>   
    public class LookUpInstitutionHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow

    {   
        /// <summary>
        /// constructor for LookUpInstitutionHospitalLinkRow
        /// </summary>
        public LookUpInstitutionHospitalLinkRow(object[] values)
        {
            // Institution rows use the same positional layout as the other lookups; nothing here
            // checks that the linked hospital exists.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    /// <summary>
    /// interface cached read-only lookup table row for use with LookUpInstitution
    /// </summary>   
    public class LookUpInstitutionInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow

    {   
        /// <summary>
        /// constructor for LookUpInstitutionInterchangeRow
        /// </summary>
        public LookUpInstitutionInterchangeRow(object[] values)
        {
            // The record id must convert to an Int32 before the interface code is read, so a bad
            // id stops the row before its code is set.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
    }

    /// <summary>
    /// region link cached read-only lookup table row for use with LookUpInstitution
    /// </summary>   
    public class LookUpInstitutionRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow

    {   
        /// <summary>
        /// constructor for LookUpInstitutionRegionLinkRow
        /// </summary>
        public LookUpInstitutionRegionLinkRow(object[] values)
        {
            // Both values are converted in order, so if the record id fails to convert the region
            // link is never read.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
    }
} // end of root namespace
