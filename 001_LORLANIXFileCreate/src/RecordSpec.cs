/*
 * Holds the field layout of one record type, keyed by start byte and loaded from the first table
 * of a settings DataSet filtered on RecordTypeID.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace LORLANIX.FileCreate
{
	public class RecordSpec
	{
		private Dictionary<string, FieldSpec> m_FieldSpecs;

		public Dictionary<string, FieldSpec> FieldSpecs
		{
			get { return this.m_FieldSpecs; }
			set { this.m_FieldSpecs = value; }
		}

		public RecordSpec()
		{
			this.FieldSpecs = new Dictionary<string, FieldSpec>();
		}

		public RecordSpec(DataSet dsSpec, string type)
		{
			this.FieldSpecs = this.loadRecordSpec(dsSpec, type);
		}


		private Dictionary<string, FieldSpec> loadRecordSpec(DataSet dsSpec, string type)
		{
			Dictionary<string, FieldSpec> lstFieldSpecs = new Dictionary<string, FieldSpec>();
			// Single quotes are doubled for the DataTable filter expression; a null type yields
			// the filter RecordTypeID = ''.
			DataRow[] drRows = dsSpec.Tables[0].Select("RecordTypeID = '" + type?.Replace("'", "''") + "'");
			for (int i = 0; i < drRows.Length; i++)
			{
				// Keys are padded to six digits, so 45 becomes "000045" and ordinal key order
				// matches byte order. Two rows with the same start byte make Add throw.
				lstFieldSpecs.Add(drRows[i]["ElementStartByte"].ToString().PadLeft(6, '0'), new FieldSpec(drRows[i]["ElementID"].ToString(), drRows[i]["XMLTag"].ToString(), drRows[i]["DataTypeName"].ToString(), LORLANIX.Common.cCommonMethods.ParseInteger(drRows[i]["MaxLength"].ToString())));
			}

			return lstFieldSpecs;
		}
	}
}
