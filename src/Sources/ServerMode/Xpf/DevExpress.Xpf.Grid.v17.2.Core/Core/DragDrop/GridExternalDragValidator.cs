/*
 * Decides whether rows may be dropped onto a grid view, based on its sorting, grouping and
 * read-only columns. The external validator holds one shared logic instance and hands every check
 * to it, so the drop position plays no part in the result.
 */
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Xpf.Grid;

namespace DevExpress.Xpf.Core.DragDrop.Native {
    internal class GridExternalDragValidator : IDropTargetValidator {
        readonly DataViewBase view;
        readonly GridSharedDragValidationLogic sharedLogic;
        DataViewBase View { get { return view; } }
        DataControlBase DataControl { get { return view.DataControl; } }
        public GridExternalDragValidator(DataViewBase view) {
            Guard.ArgumentNotNull(view, "view");
            this.view = view;
            this.sharedLogic = new GridSharedDragValidationLogic(view);
        }
        /// <summary>
        /// Passing false means a drop from outside is never treated as happening inside a group.
        /// </summary>
        public MoveValidationState Validate(DropPointer dropPointer) {
            return sharedLogic.ValidateSortedDataDragDropRestrictions(false);
        }
    }
    internal class GridSharedDragValidationLogic {
        readonly DataViewBase view;
        DataViewBase View { get { return view; } }
        DataControlBase DataControl { get { return view.DataControl; } }

        public GridSharedDragValidationLogic(DataViewBase view) {
            Guard.ArgumentNotNull(view, "view");
            this.view = view;
        }

        public MoveValidationState ValidateSortedDataDragDropRestrictions(bool isDragInsideGroup) { 
			if(View.AllowSortedDataDragDrop) {
				// With sorted drag-drop enabled, a drop is disallowed as soon as one sort column
				// is read-only.
				return HasReadOnlyColumns() ? MoveValidationState.Disallow : MoveValidationState.Allow;
			}
			else {
				// Example: grouped by one column with no other sorting gives 1 == 1, which is
				// allowed only when dragging inside a group; one extra sort column gives Failed.
				if(DataControl.ActualSortInfo.Count == 0 || (DataControl.ActualSortInfo.Count == DataControl.ActualGroupCountCore && isDragInsideGroup)) return MoveValidationState.Allow;
				return MoveValidationState.Failed;
			}
		}
        private bool HasReadOnlyColumns() {
            // Sort fields with no matching column are skipped, and an empty sort list yields
            // false.
            return DataControl.ActualSortInfo.Select(sortInfo => DataControl.ColumnsCore[sortInfo.FieldName]).Where(column => column != null).Any(column => column.ReadOnly);
        }
    }
}
