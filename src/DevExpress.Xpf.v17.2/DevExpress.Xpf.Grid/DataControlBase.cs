/*
 * Holds a grid's rows as a plain list whose indices serve as row handles, along with its columns
 * and the set of selected row objects. Selecting and unselecting are handed to the attached view's
 * selection strategy. Setting View links that view back to this control, so View must be set
 * before any selection. Replacing the rows or the view makes the view recompute its error flag.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid {
	public abstract class DataControlBase : Control {
		/// <summary>
		/// Sentinel handle equal to -2147483647. No list index is negative, so it never names a
		/// real row.
		/// </summary>
		public const int InvalidRowHandle = int.MinValue + 1;
		public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IList), typeof(DataControlBase));
		public static readonly DependencyProperty ViewProperty = DependencyProperty.Register("View", typeof(DataViewBase), typeof(DataControlBase));
		readonly ColumnCollection columns = new ColumnCollection();
		readonly List<GridSortInfo> actualSortInfo = new List<GridSortInfo>();
		IList selectedItems = new ArrayList();
		public IList ItemsSource {
			get { return (IList)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}
		public DataViewBase View {
			get { return (DataViewBase)GetValue(ViewProperty); }
			set { SetValue(ViewProperty, value); }
		}
		public IList SelectedItems {
			get { return selectedItems; }
			// Null is swapped for an empty list, so callers can always add, remove and enumerate.
			set { selectedItems = value ?? new ArrayList(); }
		}
		public ColumnCollection ColumnsCore { get { return columns; } }
		public IList<GridSortInfo> ActualSortInfo { get { return actualSortInfo; } }
		public int ActualGroupCountCore { get; set; }
		public object GetCellValue(int rowHandle, string fieldName) {
			// A handle outside the list makes the indexer throw. A field name with no matching
			// property yields null.
			object row = ItemsSource[rowHandle];
			return TypeDescriptor.GetProperties(row)[fieldName]?.GetValue(row);
		}
		public void SelectItem(int rowHandle) {
			View.SelectionStrategy.SelectRow(rowHandle);
		}
		public void UnselectItem(int rowHandle) {
			View.SelectionStrategy.UnselectRow(rowHandle);
		}
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			if(e.Property == ViewProperty) {
				// The replaced view is unlinked, and because its DataControl setter reruns the
				// error check, its error flag drops to false.
				if(e.OldValue != null)
					((DataViewBase)e.OldValue).DataControl = null;
				if(e.NewValue != null)
					((DataViewBase)e.NewValue).DataControl = this;
			}
			if(e.Property == ItemsSourceProperty && View != null)
				View.UpdateHasErrors();
		}
	}
	public class GridControl : DataControlBase {
	}
	public class TableView : DataViewBase {
	}
	public class ColumnBase {
		public string FieldName { get; set; }
		public bool ReadOnly { get; set; }
	}
	public class ColumnCollection : Collection<ColumnBase> {
		public ColumnBase this[string fieldName] { get { return this.FirstOrDefault(column => column.FieldName == fieldName); } }
	}
	public class GridSortInfo {
		public string FieldName { get; set; }
	}
}
