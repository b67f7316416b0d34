/*
 * Declares the postal code edits that a fiscal-year CPI edit class must supply: length,
 * six-character alpha and six-character numeric checks for address and contact postal codes, plus
 * the two numbered rules. Every edit takes the message collection, an occurrence number and the
 * list of postal code fields. The internal constructor limits subclasses to this assembly.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public abstract class CPI_EditMethodsBase
    {
        internal CPI_EditMethodsBase() { }

        #region Edit Methods

        public abstract void AddressPostalCode_Length(IMessages messages, int occurrenceNumber, List<IFieldEdit> postalCodes);
        public abstract void AddressPostalCode_SixDigitA(IMessages messages, int occurrenceNumber, List<IFieldEdit> postalCodes);
        public abstract void AddressPostalCode_SixDigitN(IMessages messages, int occurrenceNumber, List<IFieldEdit> postalCodes);

        public abstract void ContactPostalCode_Length(IMessages messages, int occurrenceNumber, List<IFieldEdit> postalCodes);
        public abstract void ContactPostalCode_SixDigitA(IMessages messages, int occurrenceNumber, List<IFieldEdit> postalCodes);
        public abstract void ContactPostalCode_SixDigitN(IMessages messages, int occurrenceNumber, List<IFieldEdit> postalCodes);

        public abstract void PostalCode_03_02_11(IMessages messages, int occurrenceNumber, List<IFieldEdit> postalCodes);
        public abstract void PostalCode_03_02_06(IMessages messages, int occurrenceNumber, List<IFieldEdit> postalCodes);

        #endregion
    }
}
