// Stand-in for the parts of .NET Framework's Windows Forms that Mono's build lacks: the grid the
// program's designer code creates. .NET keeps IsCurrentCellDirty (set as the user changes the cell
// being edited, raising CurrentCellDirtyStateChanged), writes a cell back only if the user changed
// it, raises CellValidating and CellValidated as the current cell is left and not from EndEdit or
// CommitEdit, commits nothing to a row that has left the list, places the edit box on its cell as
// the columns are laid out and asks UserDeletingRow before the Delete key removes a row. Mono never
// sets IsCurrentCellDirty, writes every cell it leaves (a blank amount then fails to parse and
// keeps the edit open, so clicks elsewhere are ignored), validates in CommitEdit (a CellValidated
// handler that ends the edit re-enters without end), commits the edit of a deleted row into the
// row that takes its place, leaves the edit box where it was first shown and removes rows on
// Delete without asking. Mono also keeps the first column scrolled to after the columns have been
// removed, and then paints from a column that is gone (a red cross and an error), where .NET
// scrolls back. This one does as .NET does.
extern alias swf;
using System.Data;
using System.Linq;
using System.Reflection;

namespace System.Windows.Forms
{
    public class DataGridView : swf::System.Windows.Forms.DataGridView
    {
        private static readonly FieldInfo FirstColumn = typeof(swf::System.Windows.Forms.DataGridView).GetField("first_col_index", BindingFlags.NonPublic | BindingFlags.Instance);
        private static readonly ConstructorInfo ValidatingArgs = typeof(DataGridViewCellValidatingEventArgs).GetConstructor(
            BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(int), typeof(int), typeof(object) }, null);
        private bool dirty;
        private bool quiet;
        private bool reopen;
        private object editedRow;
        private Drawing.Rectangle placedAt;

        // The user has changed the cell being edited.
        public new bool IsCurrentCellDirty
        {
            get { return IsCurrentCellInEditMode && (dirty || (CurrentCell as IDataGridViewEditingCell)?.EditingCellValueChanged == true); }
        }

        public override void NotifyCurrentCellDirty(bool dirty)
        {
            base.NotifyCurrentCellDirty(dirty);
            if (this.dirty == dirty) return;
            this.dirty = dirty;
            OnCurrentCellDirtyStateChanged(EventArgs.Empty);
        }

        public override bool BeginEdit(bool selectAll)
        {
            // Mono moves to the next row before a deleted row leaves the grid, so an edit opened then
            // would show the values of the row after it; it is opened once the row has gone.
            CurrencyManager list = DataSource == null ? null : BindingContext?[DataSource, DataMember] as CurrencyManager;
            if (list != null && Rows.Count - (AllowUserToAddRows ? 1 : 0) > list.Count)
            {
                reopen = true;
                return false;
            }
            if (!base.BeginEdit(selectAll)) return false;
            dirty = false;
            editedRow = Item(CurrentRow.DataBoundItem);
            placedAt = GetCellDisplayRectangle(CurrentCell.ColumnIndex, CurrentCell.RowIndex, false);
            if (EditingControl != null)
            {
                EditingControl.TextChanged -= Edited;
                EditingControl.TextChanged += Edited;
            }
            swf::System.Windows.Forms.ComboBox combo = EditingControl as swf::System.Windows.Forms.ComboBox;
            if (combo != null)
            {
                combo.SelectedIndexChanged -= Edited;
                combo.SelectedIndexChanged += Edited;
            }
            return true;
        }

        private void Edited(object sender, EventArgs e)
        {
            if (sender == EditingControl && IsCurrentCellInEditMode) NotifyCurrentCellDirty(true);
        }

        private static object Item(object item)
        {
            return item is DataRowView ? ((DataRowView)item).Row : item;
        }

        // The row being edited has left the list (deleted, or the list re-sorted under it).
        private bool RowGone
        {
            get { return editedRow != null && !Equals(editedRow, Item(CurrentRow.DataBoundItem)); }
        }

        // Writes the edited value to its row if the user changed it.
        public new bool CommitEdit(DataGridViewDataErrorContexts context)
        {
            if (!IsCurrentCellDirty || RowGone) return true;
            quiet = true;
            try
            {
                if (!base.CommitEdit(context)) return false;
            }
            finally
            {
                quiet = false;
            }
            NotifyCurrentCellDirty(false);
            if (CurrentCell is IDataGridViewEditingCell) ((IDataGridViewEditingCell)CurrentCell).EditingCellValueChanged = false;
            return true;
        }

        public new bool EndEdit()
        {
            return EndEdit(DataGridViewDataErrorContexts.Commit);
        }

        public new bool EndEdit(DataGridViewDataErrorContexts context)
        {
            return EndEdit(context, false);
        }

        // Ends the edit: validated as the cell is left, the value written if changed, edit mode ended.
        private bool EndEdit(DataGridViewDataErrorContexts context, bool validate)
        {
            if (!IsCurrentCellInEditMode) return true;
            DataGridViewCell cell = CurrentCell;
            if (validate && !RowGone)
            {
                DataGridViewCellValidatingEventArgs e = (DataGridViewCellValidatingEventArgs)ValidatingArgs.Invoke(new object[] { cell.ColumnIndex, cell.RowIndex, cell.EditedFormattedValue });
                base.OnCellValidating(e);
                if (e.Cancel) return Refused();
            }
            if (!CommitEdit(context)) return Refused();
            if (validate && !RowGone) base.OnCellValidated(new DataGridViewCellEventArgs(cell.ColumnIndex, cell.RowIndex));
            if (!IsCurrentCellInEditMode) return true;
            dirty = false;
            base.CancelEdit();
            OnCellEndEdit(new DataGridViewCellEventArgs(cell.ColumnIndex, cell.RowIndex));
            if ((context & DataGridViewDataErrorContexts.LeaveControl) == 0) Focus();
            return true;
        }

        // The value is refused: the user stays in the cell to change it or press Escape.
        private bool Refused()
        {
            EditingControl?.Focus();
            return false;
        }

        public new bool CancelEdit()
        {
            dirty = false;
            return base.CancelEdit();
        }

        // Mono validates in CommitEdit; here only as the cell is left.
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if (!quiet) base.OnCellValidating(e);
        }

        protected override void OnCellValidated(DataGridViewCellEventArgs e)
        {
            if (!quiet) base.OnCellValidated(e);
        }

        private const DataGridViewDataErrorContexts Leaving = DataGridViewDataErrorContexts.Parsing | DataGridViewDataErrorContexts.Commit | DataGridViewDataErrorContexts.CurrentCellChange;

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (CurrentCell != null && (CurrentCell.ColumnIndex != columnIndex || CurrentCell.RowIndex != rowIndex) && !EndEdit(Leaving, true))
                return false;
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            if (!reopen) return;
            reopen = false;
            if (CurrentCell != null) BeginEdit(true);
        }

        // A grid whose columns are removed past the first one scrolled to scrolls back to its start.
        protected override void OnColumnRemoved(DataGridViewColumnEventArgs e)
        {
            base.OnColumnRemoved(e);
            if ((int)FirstColumn.GetValue(this) < ColumnCount) return;
            FirstColumn.SetValue(this, 0);
            HorizontalScrollingOffset = 0;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (EndEdit(Leaving, true)) base.OnMouseDown(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (EndEdit(Leaving | DataGridViewDataErrorContexts.LeaveControl, true)) base.OnLeave(e);
        }

        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                EndEdit(Leaving, true);
                base.DataSource = value;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            EndEdit(Leaving, true);
            base.OnHandleCreated(e);
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            EndEdit(Leaving, true);
            base.OnBindingContextChanged(e);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !EndEdit(Leaving, true))
                return true;
            // Escape undoes the edit; the grid keeps the focus its edit box had.
            if (e.KeyCode == Keys.Escape && IsCurrentCellInEditMode)
            {
                bool undone = base.ProcessDataGridViewKey(e);
                Focus();
                return undone;
            }
            if (e.KeyCode != Keys.Delete || !AllowUserToDeleteRows || IsCurrentCellInEditMode)
                return base.ProcessDataGridViewKey(e);
            // The Delete key: each selected row is asked for with UserDeletingRow first.
            DataGridViewRow[] rows = SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToArray();
            foreach (DataGridViewRow row in rows)
            {
                DataGridViewRowCancelEventArgs args = new DataGridViewRowCancelEventArgs(row);
                OnUserDeletingRow(args);
                if (args.Cancel) row.Selected = false;
            }
            bool done = base.ProcessDataGridViewKey(e);
            foreach (DataGridViewRow row in rows.Where(r => r.Index < 0))
                OnUserDeletedRow(new DataGridViewRowEventArgs(row));
            return done;
        }

        // The edit box follows its cell as columns are sized and the grid scrolls.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!IsCurrentCellInEditMode || EditingControl == null) return;
            Drawing.Rectangle cell = GetCellDisplayRectangle(CurrentCell.ColumnIndex, CurrentCell.RowIndex, false);
            if (cell == placedAt) return;
            placedAt = cell;
            CurrentCell.PositionEditingControl(true, true, cell, Bounds, CurrentCell.InheritedStyle, false, false,
                Columns[CurrentCell.ColumnIndex].DisplayIndex == 0, CurrentCell.RowIndex == 0);
        }
    }
}
