/*
 * A disposable field with its detail, elements, messages and rule set, plus Clear and access to
 * its per-occurrence edits.
 */
using System;
using System.Collections.Generic;
using System.Windows;


namespace LORLANIX.ClassInterfaces
{
    public interface IField : IDisposable
    {
        IFieldDetail FieldDetail { get; }
        IFieldElements FieldElements { get; }
        IMessages Messages { get; }

        IRuleSet RuleSet { get; }     

        void Clear();
        /// <summary>
        /// The default of 1 is compiled into each call site that omits the argument.
        /// </summary>
        IFieldEdit FieldEdit(Int32 occurrenceNumber = 1);
        List<IFieldEdit> FieldEdits();

        IFieldEdits FieldEditsList();

    }



}
