/*
 * Delegate type for handlers that take a table name and an occurrence number.
 */
namespace LORLANIX.ClassInterfaces;

public delegate void DeleteOccurenceIncludeEvent(string tableName, int occurrenceNumber);
