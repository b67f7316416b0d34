/*
 * Fills a sent item's tax type and price from item data when the fee flag in FK2080409 is "Y". The
 * item ID in FK2080906 at the occurrence is looked up through cGetItemInformation, and only the
 * first row of the first table is used: its TaxType goes to FK2080909 and a fee goes to FK2080908.
 * FK2080412 picks the fee column by position, and outside 1 to 5 the highest of those five columns
 * is taken. Nothing changes when the flag is off, the ID is not positive or no row comes back.
 */
using System.Data;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class ROI_SetSentItemInformation : cFunction
    {

        public ROI_SetSentItemInformation(IModule module)
            :
            base(module, "ROI_ItemInfo")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                SetItemPrice(occurrenceNumber);
            }
        }

        private void SetItemPrice(int occurrenceNumber)
        {
            if (Module.Fields["FK2080409"].FieldElements[1][eFieldValueKey.Validate] == "Y")  // Use ministry fee flag
            {
                long itemID = cCommonMethods.ParseLong(Module.Fields["FK2080906"].FieldElements[occurrenceNumber][eFieldValueKey.Original]);
                // The fee column number is read from occurrence 1, so it applies to every item in
                // the record.
                int feeColumn = cCommonMethods.ParseInteger(Module.Fields["FK2080412"].FieldElements[1][eFieldValueKey.Validate]);

                if (itemID > 0)
                {
                    DataSet itemSet = cGetItemInformation.Execute(itemID);

                    using (itemSet)
                    {
                        // The null check covers a lookup that returns no DataSet, and using
                        // accepts a null resource.
                        if (itemSet != null && itemSet.Tables[0].Rows.Count > 0)
                        {
                            Module.Fields["FK2080909"].FieldElements[occurrenceNumber][eFieldValueKey.Original] = itemSet.Tables[0].Rows[0]["TaxType"].ToString();

                            if (feeColumn > 0 && feeColumn < 6)
                            {
                                // The cell text is copied unformatted; ROI_CalculateItemAmount
                                // normalizes FK2080908 to two decimals when it runs for this
                                // occurrence.
                                Module.Fields["FK2080908"].FieldElements[occurrenceNumber][eFieldValueKey.Original] = itemSet.Tables[0].Rows[0][feeColumn].ToString();
                            }
                            else
                            {
                                // Based on cost recovery policy set item price to highest value
                                decimal price = decimal.Parse(itemSet.Tables[0].Rows[0][1].ToString());

                                // Keeps the running maximum of fee columns 1 to 5, so 10, 25, 15,
                                // 25, 5 gives 25. decimal.Parse throws on an empty or non-numeric
                                // cell, so all five columns must hold numbers in this branch.
                                if (price < decimal.Parse(itemSet.Tables[0].Rows[0][2].ToString()))
                                {
                                    price = decimal.Parse(itemSet.Tables[0].Rows[0][2].ToString());
                                }

                                if (price < decimal.Parse(itemSet.Tables[0].Rows[0][3].ToString()))
                                {
                                    price = decimal.Parse(itemSet.Tables[0].Rows[0][3].ToString());
                                }

                                if (price < decimal.Parse(itemSet.Tables[0].Rows[0][4].ToString()))
                                {
                                    price = decimal.Parse(itemSet.Tables[0].Rows[0][4].ToString());
                                }

                                if (price < decimal.Parse(itemSet.Tables[0].Rows[0][5].ToString()))
                                {
                                    price = decimal.Parse(itemSet.Tables[0].Rows[0][5].ToString());
                                }

                                Module.Fields["FK2080908"].FieldElements[occurrenceNumber][eFieldValueKey.Original] = price.ToString();
                            }
                        }
                    }
                }
            }
        }

    }
}
