/*
 * Fills in blank fields of the customs lines held in a CustomsDataSet's CustomsDataTable, editing
 * the passed data set in place and returning that same instance. One method copies defaults from
 * an OrderRecord into the first line only. Another reads up to five numbered slots of the shared
 * static Form1.ActiveProfileCustomsOptions into rows 0 to 4, adding rows as it goes. The last
 * walks every row and gives any line with content a quantity of at least 1 and a country.
 * Throughout, a field counts as blank when its numeric value is 0 or its text is empty, and blank
 * fields are the only ones overwritten, except Country in the profile method.
 */
using System;
using System.Data;
using Microsoft.VisualBasic;
using TalleRel.Plugins.Interfaces;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Holds only static methods; none of them keeps state between calls.
    /// </summary>
    public class Customs
    {
        /// <summary>
        /// Touches row 0 only, filling its Quantity, Description, Weight and Value from the order
        /// when they are blank. A null data set, a null table or an empty table is returned
        /// unchanged, and orderRecord is not read in that case; no row is ever added here.
        /// </summary>
        public static CustomsDataSet FillLine1CustomsData(CustomsDataSet customsDataSet, OrderRecord orderRecord)
        {
            if (customsDataSet != null
                    && customsDataSet.CustomsDataTable != null
                    && customsDataSet.CustomsDataTable.Rows.Count > 0) {
                // The (int) and (decimal) casts unbox the stored value, so each column must hold
                // exactly that type or the cast throws InvalidCastException.
                if ((int)customsDataSet.CustomsDataTable.Rows[0]["Quantity"] == 0) {
                    // A blank quantity becomes 1, not the order's quantity.
                    customsDataSet.CustomsDataTable.Rows[0]["Quantity"] = 1;
                }
                if (customsDataSet.CustomsDataTable.Rows[0]["Description"].ToString().Length == 0) {
                    customsDataSet.CustomsDataTable.Rows[0]["Description"] = orderRecord.Description;
                }
                // Weight is stored in whole ounces, while the order holds tenths of an ounce.
                if ((int)customsDataSet.CustomsDataTable.Rows[0]["Weight"] == 0) {
                    // Tenths are divided as decimal and rounded up, so 23 tenths gives 2.3 and
                    // then 3, where integer division would give 2. Anything under 10 tenths (for
                    // example 9) yields 0, so the row stays blank.
                    customsDataSet.CustomsDataTable.Rows[0]["Weight"] =
                        (orderRecord.Weight.OunceTenths >= 10) ?
                        (int)Math.Ceiling((decimal)orderRecord.Weight.OunceTenths / 10) : 0;
                }
                // Decimal equality ignores scale, so a stored 0 or 0.0 also matches 0.00M here.
                if ((decimal)customsDataSet.CustomsDataTable.Rows[0]["Value"] == 0.00M) {
                    customsDataSet.CustomsDataTable.Rows[0]["Value"] = orderRecord.Value;
                }
            }

            return customsDataSet;
        }

        /// <summary>
        /// Processes five profile slots in order, where slot n feeds row n-1 (slot 1 feeds row 0).
        /// For each slot, it parses quantity, weight and value, adds a row only if the table holds
        /// exactly n-1 rows and the slot has content, then fills the blank fields of row n-1.
        /// Because of the exact-count test, rows stay contiguous. For example, if slots 1 and 3 are
        /// set, slot 2 is empty and the table starts empty, then slot 1 adds row 0, slot 2 adds
        /// nothing, and slot 3 sees 1 row instead of 2, so slot 3 is never used.
        /// </summary>
        public static CustomsDataSet FillSaveCustomsData(CustomsDataSet customsDataSet)
        {
            // These three are reused by every slot; each slot's try blocks assign all three before
            // any of them is read.
            int qty;
            int weight;
            decimal value;

            // A null data set or table skips all work; unlike FillLine1CustomsData, an empty table
            // is allowed here because rows can be created.
            if (customsDataSet != null
                    && customsDataSet.CustomsDataTable != null) {
                try {
                    // Any exception from the conversion, such as bad text or an out-of-range
                    // number, is swallowed and leaves 0, so an unparsable profile entry behaves
                    // like an empty one.
                    qty = System.Convert.ToInt32(Form1.ActiveProfileCustomsOptions.CustomsQty1);
                }
                catch {
                    qty = 0;
                }
                try {
                    weight = System.Convert.ToInt32(Form1.ActiveProfileCustomsOptions.CustomsWeight1);
                }
                catch {
                    weight = 0;
                }
                try {
                    value = System.Convert.ToDecimal(Form1.ActiveProfileCustomsOptions.CustomsValue1);
                }
                catch {
                    value = 0.00M;
                }

                // Row 0 is created only when the table is empty. The slot must have a positive
                // quantity, weight or value, a non-empty description, or a country other than
                // "UNITED STATES". The comparison upper-cases the profile text, so "United States"
                // alone never creates a row.
                if (customsDataSet.CustomsDataTable.Rows.Count == 0) {
                    if (qty > 0
                            || Form1.ActiveProfileCustomsOptions.CustomsDesc1.Length > 0
                            || weight > 0
                            || value > 0.00M
                            || (Form1.ActiveProfileCustomsOptions.CustomsCountry1.Length > 0
                                && Form1.ActiveProfileCustomsOptions.CustomsCountry1.ToUpper() != "UNITED STATES")) {
                        // The new row starts with the table's column defaults, and the blank
                        // checks below then read those defaults through the same int and decimal
                        // casts.
                        CustomsDataSet.CustomsDataTableRow row =
                            customsDataSet.CustomsDataTable.NewCustomsDataTableRow();
                        customsDataSet.CustomsDataTable.AddCustomsDataTableRow(row);
                    }
                }
                // This block also runs for a row 0 that existed before the call, so values the
                // caller already put there are kept.
                if (customsDataSet.CustomsDataTable.Rows.Count > 0) {
                    if ((int)customsDataSet.CustomsDataTable.Rows[0]["Quantity"] == 0) {
                        customsDataSet.CustomsDataTable.Rows[0]["Quantity"] = qty;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[0]["GXGItemType"].ToString().Length == 0) {
                        customsDataSet.CustomsDataTable.Rows[0]["GXGItemType"] = Form1.ActiveProfileCustomsOptions.CustomsGxgItemType1;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[0]["EGSItemCode"].ToString().Length == 0) {
                        customsDataSet.CustomsDataTable.Rows[0]["EGSItemCode"] = Form1.ActiveProfileCustomsOptions.CustomsEGSCode1;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[0]["Description"].ToString().Length == 0) {
                        customsDataSet.CustomsDataTable.Rows[0]["Description"] = Form1.ActiveProfileCustomsOptions.CustomsDesc1;
                    }
                    if ((int)customsDataSet.CustomsDataTable.Rows[0]["Weight"] == 0) {
                        customsDataSet.CustomsDataTable.Rows[0]["Weight"] = weight;
                    }
                    if ((decimal)customsDataSet.CustomsDataTable.Rows[0]["Value"] == 0.00M) {
                        customsDataSet.CustomsDataTable.Rows[0]["Value"] = value;
                    }
                    // Country differs from the other fields. An empty row country is always
                    // filled, and any profile country other than UNITED STATES replaces the row's
                    // country even when it is set. An empty profile country also passes the second
                    // test (its upper-cased "" is not "UNITED STATES"), so it writes an empty
                    // string over an existing country.
                    if (customsDataSet.CustomsDataTable.Rows[0]["Country"].ToString().Length < 1
                            || Form1.ActiveProfileCustomsOptions.CustomsCountry1.ToUpper() != "UNITED STATES") {
                        customsDataSet.CustomsDataTable.Rows[0]["Country"] = Form1.ActiveProfileCustomsOptions.CustomsCountry1;
                    }
                }

                // Slot 2 values overwrite slot 1's in the shared locals before row 1 is
                // considered.
                try {
                    qty = System.Convert.ToInt32(Form1.ActiveProfileCustomsOptions.CustomsQty2);
                }
                catch {
                    qty = 0;
                }
                try {
                    weight = System.Convert.ToInt32(Form1.ActiveProfileCustomsOptions.CustomsWeight2);
                }
                catch {
                    weight = 0;
                }
                try {
                    value = System.Convert.ToDecimal(Form1.ActiveProfileCustomsOptions.CustomsValue2);
                }
                catch {
                    value = 0.00M;
                }

                // Row 1 is added only if row 0 exists and nothing beyond it does; an existing
                // second row is filled below without this test.
                if (customsDataSet.CustomsDataTable.Rows.Count == 1) {
                    if (qty > 0
                            || Form1.ActiveProfileCustomsOptions.CustomsDesc2.Length > 0
                            || weight > 0
                            || value > 0.00M
                            || (Form1.ActiveProfileCustomsOptions.CustomsCountry2.Length > 0
                                && Form1.ActiveProfileCustomsOptions.CustomsCountry2.ToUpper() != "UNITED STATES")) {
                        CustomsDataSet.CustomsDataTableRow row =
                            customsDataSet.CustomsDataTable.NewCustomsDataTableRow();
                        customsDataSet.CustomsDataTable.AddCustomsDataTableRow(row);
                    }
                }
                // Same blank-only filling as row 0, reading the slot 2 profile fields into index
                // 1.
                if (customsDataSet.CustomsDataTable.Rows.Count > 1) {
                    if ((int)customsDataSet.CustomsDataTable.Rows[1]["Quantity"] == 0) {
                        customsDataSet.CustomsDataTable.Rows[1]["Quantity"] = qty;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[1]["GXGItemType"].ToString().Length == 0) {
                        customsDataSet.CustomsDataTable.Rows[1]["GXGItemType"] = Form1.ActiveProfileCustomsOptions.CustomsGxgItemType2;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[1]["EGSItemCode"].ToString().Length == 0) {
                        customsDataSet.CustomsDataTable.Rows[1]["EGSItemCode"] = Form1.ActiveProfileCustomsOptions.CustomsEGSCode2;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[1]["Description"].ToString().Length == 0) {
                        customsDataSet.CustomsDataTable.Rows[1]["Description"] = Form1.ActiveProfileCustomsOptions.CustomsDesc2;
                    }
                    if ((int)customsDataSet.CustomsDataTable.Rows[1]["Weight"] == 0) {
                        customsDataSet.CustomsDataTable.Rows[1]["Weight"] = weight;
                    }
                    if ((decimal)customsDataSet.CustomsDataTable.Rows[1]["Value"] == 0.00M) {
                        customsDataSet.CustomsDataTable.Rows[1]["Value"] = value;
                    }
                    // Same country rule as row 0: slot 2's country wins unless it is UNITED STATES
                    // and the row already has one.
                    if (customsDataSet.CustomsDataTable.Rows[1]["Country"].ToString().Length < 1
                            || Form1.ActiveProfileCustomsOptions.CustomsCountry2.ToUpper() != "UNITED STATES") {
                        customsDataSet.CustomsDataTable.Rows[1]["Country"] = Form1.ActiveProfileCustomsOptions.CustomsCountry2;
                    }
                }

                // Slot 3 follows the same parse-with-fallback pattern, defaulting each value to
                // zero when conversion fails.
                try {
                    qty = System.Convert.ToInt32(Form1.ActiveProfileCustomsOptions.CustomsQty3);
                }
                catch {
                    qty = 0;
                }
                try {
                    weight = System.Convert.ToInt32(Form1.ActiveProfileCustomsOptions.CustomsWeight3);
                }
                catch {
                    weight = 0;
                }
                try {
                    value = System.Convert.ToDecimal(Form1.ActiveProfileCustomsOptions.CustomsValue3);
                }
                catch {
                    value = 0.00M;
                }

                // Requires exactly two rows, so a gap at slot 1 or 2 blocks slot 3 from adding a
                // row.
                if (customsDataSet.CustomsDataTable.Rows.Count == 2) {
                    if (qty > 0
                            || Form1.ActiveProfileCustomsOptions.CustomsDesc3.Length > 0
                            || weight > 0
                            || value > 0.00M
                            || (Form1.ActiveProfileCustomsOptions.CustomsCountry3.Length > 0
                                    && Form1.ActiveProfileCustomsOptions.CustomsCountry3.ToUpper() != "UNITED STATES")) {
                        CustomsDataSet.CustomsDataTableRow row =
                            customsDataSet.CustomsDataTable.NewCustomsDataTableRow();
                        customsDataSet.CustomsDataTable.AddCustomsDataTableRow(row);
                    }
                }
                // Fills index 2 from the slot 3 fields when it is blank, whether the row was just
                // added or supplied by the caller.
                if (customsDataSet.CustomsDataTable.Rows.Count > 2) {
                    if ((int)customsDataSet.CustomsDataTable.Rows[2]["Quantity"] == 0) {
                        customsDataSet.CustomsDataTable.Rows[2]["Quantity"] = qty;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[2]["GXGItemType"].ToString().Length == 0) {
                        customsDataSet.CustomsDataTable.Rows[2]["GXGItemType"] = Form1.ActiveProfileCustomsOptions.CustomsGxgItemType3;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[2]["EGSItemCode"].ToString().Length == 0) {
                        customsDataSet.CustomsDataTable.Rows[2]["EGSItemCode"] = Form1.ActiveProfileCustomsOptions.CustomsEGSCode3;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[2]["Description"].ToString().Length == 0) {
                        customsDataSet.CustomsDataTable.Rows[2]["Description"] = Form1.ActiveProfileCustomsOptions.CustomsDesc3;
                    }
                    if ((int)customsDataSet.CustomsDataTable.Rows[2]["Weight"] == 0) {
                        customsDataSet.CustomsDataTable.Rows[2]["Weight"] = weight;
                    }
                    if ((decimal)customsDataSet.CustomsDataTable.Rows[2]["Value"] == 0.00M) {
                        customsDataSet.CustomsDataTable.Rows[2]["Value"] = value;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[2]["Country"].ToString().Length < 1
                            || Form1.ActiveProfileCustomsOptions.CustomsCountry3.ToUpper() != "UNITED STATES") {
                        customsDataSet.CustomsDataTable.Rows[2]["Country"] = Form1.ActiveProfileCustomsOptions.CustomsCountry3;
                    }
                }

                // Slot 4 values are parsed into the shared locals, replacing slot 3's.
                try {
                    qty = System.Convert.ToInt32(Form1.ActiveProfileCustomsOptions.CustomsQty4);
                }
                catch {
                    qty = 0;
                }
                try {
                    weight = System.Convert.ToInt32(Form1.ActiveProfileCustomsOptions.CustomsWeight4);
                }
                catch {
                    weight = 0;
                }
                try {
                    value = System.Convert.ToDecimal(Form1.ActiveProfileCustomsOptions.CustomsValue4);
                }
                catch {
                    value = 0.00M;
                }

                // Requires exactly three rows before adding the fourth.
                if (customsDataSet.CustomsDataTable.Rows.Count == 3) {
                    if (qty > 0
                            || Form1.ActiveProfileCustomsOptions.CustomsDesc4.Length > 0
                            || weight > 0
                            || value > 0.00M
                            || (Form1.ActiveProfileCustomsOptions.CustomsCountry4.Length > 0
                                    && Form1.ActiveProfileCustomsOptions.CustomsCountry4.ToUpper() != "UNITED STATES")) {
                        CustomsDataSet.CustomsDataTableRow row =
                            customsDataSet.CustomsDataTable.NewCustomsDataTableRow();
                        customsDataSet.CustomsDataTable.AddCustomsDataTableRow(row);
                    }
                }
                // Fills index 3 from the slot 4 fields when it is blank, under the same per-field
                // rules.
                if (customsDataSet.CustomsDataTable.Rows.Count > 3) {
                    if ((int)customsDataSet.CustomsDataTable.Rows[3]["Quantity"] == 0) {
                        customsDataSet.CustomsDataTable.Rows[3]["Quantity"] = qty;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[3]["GXGItemType"].ToString().Length == 0) {
                        customsDataSet.CustomsDataTable.Rows[3]["GXGItemType"] = Form1.ActiveProfileCustomsOptions.CustomsGxgItemType4;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[3]["EGSItemCode"].ToString().Length == 0) {
                        customsDataSet.CustomsDataTable.Rows[3]["EGSItemCode"] = Form1.ActiveProfileCustomsOptions.CustomsEGSCode4;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[3]["Description"].ToString().Length == 0) {
                        customsDataSet.CustomsDataTable.Rows[3]["Description"] = Form1.ActiveProfileCustomsOptions.CustomsDesc4;
                    }
                    if ((int)customsDataSet.CustomsDataTable.Rows[3]["Weight"] == 0) {
                        customsDataSet.CustomsDataTable.Rows[3]["Weight"] = weight;
                    }
                    if ((decimal)customsDataSet.CustomsDataTable.Rows[3]["Value"] == 0.00M) {
                        customsDataSet.CustomsDataTable.Rows[3]["Value"] = value;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[3]["Country"].ToString().Length < 1
                            || Form1.ActiveProfileCustomsOptions.CustomsCountry4.ToUpper() != "UNITED STATES") {
                        customsDataSet.CustomsDataTable.Rows[3]["Country"] = Form1.ActiveProfileCustomsOptions.CustomsCountry4;
                    }
                }

                // Slot 5 is the last one, so this method creates at most five rows in total.
                try {
                    qty = System.Convert.ToInt32(Form1.ActiveProfileCustomsOptions.CustomsQty5);
                }
                catch {
                    qty = 0;
                }
                try {
                    weight = System.Convert.ToInt32(Form1.ActiveProfileCustomsOptions.CustomsWeight5);
                }
                catch {
                    weight = 0;
                }
                try {
                    value = System.Convert.ToDecimal(Form1.ActiveProfileCustomsOptions.CustomsValue5);
                }
                catch {
                    value = 0.00M;
                }

                // Requires exactly four rows before adding the fifth.
                if (customsDataSet.CustomsDataTable.Rows.Count == 4) {
                    if (qty > 0
                            || Form1.ActiveProfileCustomsOptions.CustomsDesc5.Length > 0
                            || weight > 0
                            || value > 0.00M
                            || (Form1.ActiveProfileCustomsOptions.CustomsCountry5.Length > 0
                                    && Form1.ActiveProfileCustomsOptions.CustomsCountry5.ToUpper() != "UNITED STATES")) {
                        CustomsDataSet.CustomsDataTableRow row =
                            customsDataSet.CustomsDataTable.NewCustomsDataTableRow();
                        customsDataSet.CustomsDataTable.AddCustomsDataTableRow(row);
                    }
                }
                // Fills index 4 from the slot 5 fields when it is blank. Rows at index 5 and
                // beyond are never read or changed by this method.
                if (customsDataSet.CustomsDataTable.Rows.Count > 4) {
                    if ((int)customsDataSet.CustomsDataTable.Rows[4]["Quantity"] == 0) {
                        customsDataSet.CustomsDataTable.Rows[4]["Quantity"] = qty;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[4]["GXGItemType"].ToString().Length == 0) {
                        customsDataSet.CustomsDataTable.Rows[4]["GXGItemType"] = Form1.ActiveProfileCustomsOptions.CustomsGxgItemType5;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[4]["EGSItemCode"].ToString().Length == 0) {
                        customsDataSet.CustomsDataTable.Rows[4]["EGSItemCode"] = Form1.ActiveProfileCustomsOptions.CustomsEGSCode5;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[4]["Description"].ToString().Length == 0) {
                        customsDataSet.CustomsDataTable.Rows[4]["Description"] = Form1.ActiveProfileCustomsOptions.CustomsDesc5;
                    }
                    if ((int)customsDataSet.CustomsDataTable.Rows[4]["Weight"] == 0) {
                        customsDataSet.CustomsDataTable.Rows[4]["Weight"] = weight;
                    }
                    if ((decimal)customsDataSet.CustomsDataTable.Rows[4]["Value"] == 0.00M) {
                        customsDataSet.CustomsDataTable.Rows[4]["Value"] = value;
                    }
                    if (customsDataSet.CustomsDataTable.Rows[4]["Country"].ToString().Length < 1
                            || Form1.ActiveProfileCustomsOptions.CustomsCountry5.ToUpper() != "UNITED STATES") {
                        customsDataSet.CustomsDataTable.Rows[4]["Country"] = Form1.ActiveProfileCustomsOptions.CustomsCountry5;
                    }
                }
            }

            // Returns the same instance that was passed in, which is null when null was passed.
            return customsDataSet;
        }
        /// <summary>
        /// Walks every row of the table, with no row limit. A row with a non-blank description, a
        /// positive weight or a positive value gets a quantity of at least 1 and a country if it
        /// has none. A row with none of these is left untouched, even if its quantity or country is
        /// blank.
        /// </summary>
        public static CustomsDataSet FixQuantityAndCountry(CustomsDataSet customsDataSet)
        {
            foreach (System.Data.DataRow customsRow in customsDataSet.CustomsDataTable.Rows) {
                // Trim makes a whitespace-only description count as empty. For example, a row with
                // description "  ", weight 0 and value 5.00 still qualifies through its value.
                if (customsRow["Description"].ToString().Trim().Length > 0
                        || (int)customsRow["Weight"] > 0
                        || (decimal)customsRow["Value"] > 0.00M) {
                    // The test is <= 0, so a negative quantity is also replaced with 1, whereas
                    // the fill methods only replace exactly 0.
                    if ((int)customsRow["Quantity"] <= 0) {
                        customsRow["Quantity"] = 1;
                    }
                    // Whitespace-only country text is treated as missing and replaced.
                    if (customsRow["Country"].ToString().Trim().Length == 0) {
                        // Writes the same upper-case text that FillSaveCustomsData compares the
                        // profile countries against.
                        customsRow["Country"] = "UNITED STATES";
                    }
                }
            }
            return customsDataSet;
        }
    }
}
