/*
 * Keeps a copy of one field's key, display name, occurrence number and value, attached to a
 * message to show which field it concerns. Each constructor copies the values when it runs, and
 * the setters are private, so later changes to the source field are not seen here.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.Utility
{
    public class cMessageField : IMessageField
    {
        public cMessageField(String fieldKey, String fieldName, String fieldValue)
        {
            this.FieldKey = fieldKey;
            this.FieldName = fieldName;
            // A field built from plain strings is treated as the first occurrence.
            this.OccurrenceNumber = 1;
            this.FieldValue = fieldValue;
        }

        public cMessageField(IFieldEdit fieldEdit)
        {
            this.FieldKey = fieldEdit.FieldKey;
            this.FieldName = fieldEdit.UserHeader;
            this.OccurrenceNumber = fieldEdit.OccurrenceNumber;
            this.FieldValue = fieldEdit.DisplayValue;
        }

        public cMessageField(IFieldElement fieldElement)
        {
            this.FieldKey = fieldElement.FieldDetail.FieldKey;
            this.FieldName = fieldElement.FieldDetail.UserHeader;
            this.OccurrenceNumber = fieldElement.OccurrenceNumber;
            // Takes the Original entry of the element's values, whereas the IFieldEdit constructor
            // takes DisplayValue.
            this.FieldValue = fieldElement[eFieldValueKey.Original];
        }

        public String FieldKey
        {
            get;
            private set;
        }

        public String FieldName
        {
            get;
            private set;
        }

        public Int32 OccurrenceNumber
        {
            get;
            private set;
        }

        public String FieldValue
        {
            get;
            private set;
        }

    }
}
