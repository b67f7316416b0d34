/*
 * Picks an OCANStateMethodDelegate out of an OCAN_StateMethodsBase instance.
 */
namespace LORLANIX.EditsRules;

public delegate OCANStateMethodDelegate OCANStateMethodGetterDelegate(OCAN_StateMethodsBase fiscalStates);
