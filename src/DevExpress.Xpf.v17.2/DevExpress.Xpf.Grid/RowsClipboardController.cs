/*
 * Turns row handles into tab-separated text, one line per row in column order, and puts it on the
 * clipboard.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace DevExpress.Xpf.Grid {
	public class RowsClipboardController {
		readonly DataViewBase view;
		public RowsClipboardController(DataViewBase view) {
			this.view = view;
		}
		public virtual void CopyRowsToClipboard(IEnumerable<int> rows) {
			DataControlBase grid = view.DataControl;
			string[] lines = rows.Select(rowHandle => string.Join("\t", grid.ColumnsCore.Select(column => grid.GetCellValue(rowHandle, column.FieldName)))).ToArray();
			// An empty handle list leaves the clipboard untouched.
			if(lines.Length > 0)
				Clipboard.SetText(string.Join(System.Environment.NewLine, lines));
		}
	}
}
