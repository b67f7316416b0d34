/*
 * A disposable lookup bound to one field detail and one layout. Every operation takes the field
 * element it works on, and all but Fill and Check also take a criteria string.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IFieldLookUp : System.IDisposable
    {
        IFieldDetail FieldDetail { get; }
        IFieldLookUpLayout FieldLookUpLayout { get; }

        string CountResultKey { get; }

        void Fill(IFieldElement fieldElement);
        /// <summary>
        /// Results come back in several shapes: a DataView of rows here, single strings from
        /// Interchange and ValidationValue, an int from Count and a bool from Check.
        /// </summary>
        System.Data.DataView Find(IFieldElement fieldElement, string criteria);
        string Interchange(IFieldElement fieldElement, string criteria);
        string ValidationValue(IFieldElement fieldElement, string criteria);
        int Count(IFieldElement fieldElement, string criteria);
        bool Check(IFieldElement fieldElement);
    }
}
