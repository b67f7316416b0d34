/*
 * Tracks table name and occurrence number pairs: Include adds a pair and returns its entry, Delete
 * takes the same two values, ReSet takes none, and entries are read by a string key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;


namespace LORLANIX.ClassInterfaces
{
    public interface IFieldDeleteOccurrence
    {
        String TableName { get; }
        Int32 OccurrenceNumber { get; }

    }

    public interface IFieldDeleteOccurrences : IEnumerable<IFieldDeleteOccurrence>, IDisposable
    {

        IFieldDeleteOccurrence this[String key] { get; }

        Int32 Count { get; }

        IFieldDeleteOccurrence Include(String tableName, Int32 occurrenceNumber);

        void Delete(String tableName, Int32 occurrenceNumber);

        void ReSet();

    }

}
