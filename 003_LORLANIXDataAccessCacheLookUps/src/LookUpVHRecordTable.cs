/*
 * Holds VH record rows read from raw value arrays of 23 columns. These cover the application type,
 * id and link, a link id, region, hospital and patient, chart numbers, a volume, several flags
 * kept as integers, user fields, a region patient id, an episode identifier, a delete reason and a
 * hospital account record. The table's only member is the NewRow factory.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpVHRecordRow : RecordIdRow
	{
		/// <summary>
		/// Positions 0 to 22 map in declaration order. Integer columns go through Convert.ToInt32,
		/// so text such as "12" becomes 12, while non-numeric text throws and the row is not built.
		/// </summary>
		public LookUpVHRecordRow(object[] values)
		{
			RecordId = Convert.ToInt32(GetValue(values, 0));
					
			AppType = Convert.ToInt32(GetValue(values, 1));
					
			AppID = Convert.ToInt32(GetValue(values, 2));
					
			AppLink = Convert.ToInt32(GetValue(values, 3));
					
			LinkID = Convert.ToInt32(GetValue(values, 4));
					
			RegionId = Convert.ToInt32(GetValue(values, 5));
					
			HospitalId = Convert.ToInt32(GetValue(values, 6));
					
			PatientID = Convert.ToInt32(GetValue(values, 7));
					
			ChartNumber = Convert.ToString(GetValue(values, 8));
					
			VolumeID = Convert.ToInt32(GetValue(values, 9));
					
			// IsDelete, IsProfile, IsUserSave and IsCurrent are ints rather than bools, so any
			// integer the source holds is kept as it is.
			IsDelete = Convert.ToInt32(GetValue(values, 10));
					
			// ChartNumberT is a separate text column, read right after IsDelete, and is not
			// derived from ChartNumber here.
			ChartNumberT = Convert.ToString(GetValue(values, 11));
					
			AssessmentType = Convert.ToInt32(GetValue(values, 12));
					
			IsProfile = Convert.ToInt32(GetValue(values, 13));
					
			IsUserSave = Convert.ToInt32(GetValue(values, 14));
					
			UserCode = Convert.ToString(GetValue(values, 15));
					
			UserDescription = Convert.ToString(GetValue(values, 16));
					
			RegionPatientID = Convert.ToString(GetValue(values, 17));
					
			FixChartNumber = Convert.ToString(GetValue(values, 18));
					
			UniversalEpisodeIdentifier = Convert.ToString(GetValue(values, 19));
					
			DeleteReason = Convert.ToString(GetValue(values, 20));
					
			IsCurrent = Convert.ToInt32(GetValue(values, 21));
			
			HospitalAccountRecord = Convert.ToString(GetValue(values, 22));
		}
					
		public int AppType { get; }
					
		public int AppID { get; }
					
		public int AppLink { get; }
					
		public int LinkID { get; }
					
		public int RegionId { get; }
					
		public int HospitalId { get; }
					
		public int PatientID { get; }
					
		public string ChartNumber { get; }
					
		public int VolumeID { get; }
					
		public int IsDelete { get; }
					
		public string ChartNumberT { get; }
					
		public int AssessmentType { get; }
					
		public int IsProfile { get; }
					
		public int IsUserSave { get; }
					
		public string UserCode { get; }
					
		public string UserDescription { get; }
					
		public string RegionPatientID { get; }
					
		public string FixChartNumber { get; }
					
		public string UniversalEpisodeIdentifier { get; }
					
		public string DeleteReason { get; }
					
		public int IsCurrent { get; }
		
		public string HospitalAccountRecord { get; }
	};
	public class LookUpVHRecordTable : RecordIdTable<LookUpVHRecordRow>
	{
		public override LookUpVHRecordRow NewRow(object[] values)
		{
			return new LookUpVHRecordRow(values);
		}
					
	}
		
}
