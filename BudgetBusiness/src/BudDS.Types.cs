/*
 * Supplies small value types used with BudDS: a read-only combo-box entry that pairs a category ID
 * with its display text and heading text, and the event arguments and delegate that report which
 * category IDs had their payments changed.
 */
using System;
using System.Collections.Generic;

namespace BudgetBusiness {

    public partial class BudDS {

        /// <summary>
        /// An entry of a category combo box.
        /// </summary>
        public class CategoryForList {
            private short categoryID;
            private string text;
            private string textHeading;

            public CategoryForList(short CategoryID, string Text, string TextHeading) {
                this.categoryID = CategoryID;
                this.text = Text;
                this.textHeading = TextHeading;
            }

            public short CategoryID {
                get { return categoryID; }
            }

            public string Text {
                get { return text; }
            }

            public string TextHeading {
                get { return textHeading; }
            }

            /// <summary>
            /// Only Text is returned, so a list control shows that text while CategoryID stays
            /// available on the selected item.
            /// </summary>
            public override string ToString() {
                return text;
            }
        }

        public delegate void CategoryChangeEventHandler(object sender, CategoryChangeEventArgs e);

        /// <summary>
        /// Names the categories whose payments have changed.
        /// </summary>
        public class CategoryChangeEventArgs : EventArgs {
            /// <summary>
            /// The list passed in is held by reference, so later changes to it by the raiser are
            /// visible to handlers.
            /// </summary>
            private List<short> changedCategories;

            public CategoryChangeEventArgs(List<short> ChangedCategories) {
                this.changedCategories = ChangedCategories;
            }

            public List<short> ChangedCategories {
                get { return changedCategories; }
            }
        }
    }
}
