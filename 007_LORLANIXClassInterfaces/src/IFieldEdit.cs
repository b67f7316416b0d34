/*
 * IFieldEdit exposes one occurrence of a field: its key, header, occurrence number, status,
 * system, display and validate strings, substring helpers, and the system value as an Int32.
 * IFieldEdits collects them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;


namespace LORLANIX.ClassInterfaces
{
    public interface IFieldEdit
    {
        String FieldKey { get; }
        String UserHeader { get; }
        Int32 OccurrenceNumber { get; }
        eFieldStatus FieldStatus { get; }

        String SystemValue { get; }
        String DisplayValue { get; }   
        String ValidateValue { get; }

        String SubString(Int32 startIndex, Int32 length);

        String Left(Int32 length);
        String Right(Int32 length);

        Int32 SystemValueAsInt { get; }
    }



    public interface IFieldEdits : IEnumerable<IFieldEdit>, IDisposable
    {

        /// <summary>
        /// The collection is indexed by an Int32 occurrence number, and GetList returns the entries
        /// as a List&lt;IFieldEdit&gt;.
        /// </summary>
        IFieldEdit this[Int32 occurrenceNumber] { get; }

        Int32 Count { get; }

        List<IFieldEdit> GetList();

    }


}
