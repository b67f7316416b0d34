/*
 * A single settable string value, plus a collection of such values that is counted, read by Int32
 * index, enumerated and grown through Include.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;


namespace LORLANIX.ClassInterfaces
{
    public interface IFieldConditionValue
    {

        String Value { get; set; }

    }



    public interface IFieldConditionValues : IEnumerable<IFieldConditionValue>
    {
        Int32 Count { get; }

        IFieldConditionValue this[Int32 index] { get; }

        void Include(IFieldConditionValue value);

    }



}
