/*
 * Registers one transmission recode that turns a PV1.20 code into a "1"/"0" payment-responsibility
 * flag for IRRS fields. A fixed lookup pairs each accepted PV1.20 code with one target field key.
 * The recode answers "1" only when the incoming code is in that lookup and the element being
 * filled is the field paired with it.
 */
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using System;
using System.Collections.Generic;

namespace LORLANIX.ClientInterfaces.Recodes;

public static class Recodes_ElnoMex
{
    /// <summary>
    /// Keys match ignoring case, so "prov" and "PROV" both hit. Each code maps to a different field
    /// key, so for any one field at most one code can yield "1".
    /// </summary>
    private static readonly Dictionary<string, string> truthTable =
        new(StringComparer.OrdinalIgnoreCase)
        {
            {
                "PROV",
                "FK700352"
            },

            {
                "PELRARO",
                "FK700357"
            },

            {
                "OP",
                "FK700353"
            },

            {
                "DVA",
                "FK700354"
            },

            {
                "MSB",
                "FK700355"
            },

            {
                "SP",
                "FK700360"
            },

            {
                "SPOOC",
                "FK700361"
            }
        };


    // Returns IRecode - Convert PV1.20 to value 1 based on truthtable
    public static IRecode HP_PV1_20_ResponsibilityForPayment_IRRS(this IRecode obj)
    {
        // The lambda runs once per element the recode is attached to, so one PV1.20 value is
        // tested against each IRRS field. For example, "op" gives "1" on the field keyed
        // "FK700353" and "0" on every other field. The field-key comparison is case-sensitive.
        return obj.AddTransmissionRecode(
            "Determine Responsibility of Payment from PV1.20 for IRRS",
            (transmission, layout, element, value) =>
            {
                /*----------------------------------------------------------
                * 1. Get IRRS target (IRRS Field)
                *---------------------------------------------------------*/
                var target = element.AsIncomingElement().WinRecsTarget.FieldKey;

                /*----------------------------------------------------------
                * 2. If truthable has the value and target has the same 
                *    value, return 1
                *---------------------------------------------------------*/
                if (truthTable.TryGetValue(value, out var storedTarget) &&
                    target == storedTarget)
                {
                    return "1";
                }

                return "0";                // default behavior if no match
            });
    }
}
