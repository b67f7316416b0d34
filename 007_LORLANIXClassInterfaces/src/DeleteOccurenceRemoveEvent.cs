/*
 * Delegate with the same signature, taking a table name and an occurrence number.
 */
namespace LORLANIX.ClassInterfaces;

public delegate void DeleteOccurenceRemoveEvent(string tableName, int occurrenceNumber);
