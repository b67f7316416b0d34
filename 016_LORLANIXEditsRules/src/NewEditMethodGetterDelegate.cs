/*
 * Picks a NewEditMethodDelegate out of a fiscal-edits object of any type.
 */
namespace LORLANIX.EditsRules;
public delegate NewEditMethodDelegate NewEditMethodGetterDelegate<TFiscalEdits>(TFiscalEdits fiscalEdits);
