/*
 * Holds one invoice's header record set, title, code, total and a string-keyed map of line items.
 * Each value is reached through a pair of same-named methods: the parameterless one reads the
 * field and the one-argument one replaces it. No value is derived from another, so Total is not
 * summed from the line items and callers must keep the two in step.
 */
using System.Collections.Generic;

namespace App.Domain
{
    class Invoice
    {
        /// <summary>
        /// Stays null until Header(value) is called, because no initializer sets it.
        /// </summary>
        private App.Records.RecordSet header;

        internal App.Records.RecordSet Header()
        {
            return this.header;
        }

        internal void Header(App.Records.RecordSet value)
        {
            this.header = value;
        }

        internal string Title()
        {
            return this.title;
        }

        internal void Title(string value)
        {
            this.title = value;
        }

        internal string Code()
        {
            return this.code;
        }

        internal void Code(string value)
        {
            this.code = value;
        }

        internal double Total()
        {
            return this.total;
        }

        internal void Total(double value)
        {
            this.total = value;
        }

        /// <summary>
        /// Returns the live dictionary, so adding or removing entries through the result changes
        /// this invoice directly. After Lines(null) it returns null.
        /// </summary>
        internal Dictionary<string, LineItem> Lines()
        {
            return this.lines;
        }

        internal void Lines(Dictionary<string, LineItem> value)
        {
            this.lines = value;
        }

        /// <summary>
        /// Both strings are filled by calling a.ColumnNames.ems() when an Invoice is constructed.
        /// </summary>
        private string title = a.ColumnNames.ems();

        private string code = a.ColumnNames.ems();

        private double total;

        private Dictionary<string, LineItem> lines = new Dictionary<string, LineItem>();

        /// <summary>
        /// Holds the sale price and the amount of one line.
        /// </summary>
        internal class LineItem
        {
            internal double SalePrice()
            {
                return this.salePrice;
            }

            internal void SalePrice(double value)
            {
                this.salePrice = value;
            }

            internal double LineAmount()
            {
                return this.lineAmount;
            }

            internal void LineAmount(double value)
            {
                this.lineAmount = value;
            }

            private double salePrice;

            private double lineAmount;

            /// <summary>
            /// Price and Amount read the same fields as SalePrice() and LineAmount(), giving a
            /// property-style read path with no matching setter.
            /// </summary>
            internal double Price
            {
                get { return this.salePrice; }
            }

            internal double Amount
            {
                get { return this.lineAmount; }
            }
        }
    }
}
