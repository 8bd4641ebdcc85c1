using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface
{
    // Event arguments for CategorySelectEventArgs
    public class CategorySelectEventArgs : EventArgs
	{
		public readonly BudDS.CategoryRow CurrentCategory;

		public CategorySelectEventArgs(BudDS.CategoryRow ct)
		{
			CurrentCategory = ct;
		}
	}

	public class CategorySelectedEventArgs : EventArgs
	{
		public readonly string Filter;
		public readonly string CategoryTitle;
		public readonly BudDS.CategoryRow CurrentCategory;
		public readonly TreeNode SelectedNode;
        public readonly EPaymentType PaymentType;
        public readonly List<BudDS.CategoryRow> CategoryList;
        public readonly List<Int16> CategoryIDList;
        public readonly bool EditNow;
    
        public CategorySelectedEventArgs(string Filter, EPaymentType PaymentType, TreeNode SelectedNode, BudDS.CategoryRow ct, List<BudDS.CategoryRow> Cats, bool blnEditNow)
		{
			this.Filter = Filter;
			// Collapses each doubled "&&" to one "&", so "Food && Drink" becomes "Food & Drink";
			// SelectedNode must be non-null here.
			CategoryTitle = SelectedNode.Text.Replace("&&", "&");
			CurrentCategory = ct;
			this.SelectedNode = SelectedNode;
            this.PaymentType = PaymentType;
            CategoryList = Cats;
            EditNow = blnEditNow;
            // A null row list yields a null ID list, not an empty one, so handlers must check for
            // null.
            if (CategoryList == null)
            {
                CategoryIDList = null;
            }
            else
            {
                CategoryIDList = new List<Int16>();
                foreach (BudDS.CategoryRow ctr in CategoryList)
                {
                    CategoryIDList.Add(ctr.CategoryID);
                }
            }
        }

    }
}
