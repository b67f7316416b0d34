/*
 * Declares engine edits, their catalog and a plain edit collection. An IEngineEdit carries a key,
 * names, message, rule type and ID, its module and two link sets, validates one occurrence into
 * IMessages, and reports whether it refers to a field key. The catalog also resolves field and
 * logical conditions by string key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;


namespace LORLANIX.ClassInterfaces
{
    public interface IEngineEdit : IDisposable
    {
        IEMTProfileLinks RegionalLinks { get; }


        IEMTProfileLinks HospitalLinks { get; }

        Int64 Key { get; }
        String MessageKey { get; }
        String EditName { get; }
        eMessageType EditType { get; }
        String Message { get; }
        Int32 RuleType { get; }
        Int32 RuleID { get; }
        IModule Module { get; }        
        Boolean ExternalOccurrence { get; }

        void Validate(Int32 occurrenceNumber, IMessages messages);


        Boolean ContainsField(String fieldKey);


    }

    public interface IEngineEditCatalog : IEnumerable<IEngineEdit>, IDisposable
    {


        /// <summary>
        /// This returns the non-generic IEnumerable, so its elements come back as object and need a
        /// cast.
        /// </summary>
        IEnumerable EditByFieldList(String fieldKey);


        IFieldCondition GetFieldCondition(String key);

        ILogicalCondition GetLogicalCondition(String key);



    }



    public interface IEngineEdits : IEnumerable<IEngineEdit>, IDisposable
    {
        void Include(IEngineEdit edit);

        void Validate(Int32 occurrenceNumber, IMessages messages);

    }

}
