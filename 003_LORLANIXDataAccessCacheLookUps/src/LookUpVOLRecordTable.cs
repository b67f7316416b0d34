/*
 * Holds volume record rows of 17 columns read from raw value arrays: link, region, hospital,
 * patient and latest visit ids, a sub-volume flag, a type, a number, a bar code, validity bounds,
 * delete and user-save flags, a user description, a delete reason and an abstract id. The table
 * contributes only the NewRow factory.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpVOLRecordRow : RecordIdRow
	{
		/// <summary>
		/// Positions 0 to 16 are read in declaration order, so the source must keep that column
		/// layout.
		/// </summary>
		public LookUpVOLRecordRow(object[] values)
		{
			RecordId = Convert.ToInt32(GetValue(values, 0));
					
			LinkID = Convert.ToInt32(GetValue(values, 1));
					
			RegionId = Convert.ToInt32(GetValue(values, 2));
					
			HospitalId = Convert.ToInt32(GetValue(values, 3));
					
			PatientID = Convert.ToInt32(GetValue(values, 4));
					
			LatestVisitID = Convert.ToInt32(GetValue(values, 5));
					
			IsSubVolume = Convert.ToInt32(GetValue(values, 6));
					
			VolumeType = Convert.ToInt32(GetValue(values, 7));
					
			VolumeNumber = Convert.ToString(GetValue(values, 8));
					
			VolumeBarCode = Convert.ToString(GetValue(values, 9));
					
			// ValidFrom and ValidTo stay strings here, converted with Convert.ToString, so no date
			// parsing happens and a date value is stored in its text form.
			ValidFrom = Convert.ToString(GetValue(values, 10));
					
			ValidTo = Convert.ToString(GetValue(values, 11));
					
			IsDelete = Convert.ToInt32(GetValue(values, 12));
					
			IsUserSave = Convert.ToInt32(GetValue(values, 13));
					
			UserDescription = Convert.ToString(GetValue(values, 14));
					
			DeleteReason = Convert.ToString(GetValue(values, 15));
					
			AbstractID = Convert.ToInt32(GetValue(values, 16));
		}
					
		public int LinkID { get; }
					
		public int RegionId { get; }
					
		public int HospitalId { get; }
					
		public int PatientID { get; }
					
		public int LatestVisitID { get; }
					
		public int IsSubVolume { get; }
					
		public int VolumeType { get; }
					
		public string VolumeNumber { get; }
					
		public string VolumeBarCode { get; }
					
		public string ValidFrom { get; }
					
		public string ValidTo { get; }
					
		public int IsDelete { get; }
					
		public int IsUserSave { get; }
					
		public string UserDescription { get; }
					
		public string DeleteReason { get; }
					
		public int AbstractID { get; }
	};

	public class LookUpVOLRecordTable : RecordIdTable<LookUpVOLRecordRow>
	{
		public override LookUpVOLRecordRow NewRow(object[] values)
		{
			return new LookUpVOLRecordRow(values);
		}
					
	}
		
}
