/*
 * Keeps selection as row objects in the control's SelectedItems. It turns handles into objects
 * when selecting, and turns objects back into handles through IndexOf when reading.
 */
using System.Linq;

namespace DevExpress.Xpf.Grid {
	internal class SelectionStrategy {
		readonly DataViewBase view;
		public SelectionStrategy(DataViewBase view) {
			this.view = view;
		}
		DataControlBase DataControl { get { return view.DataControl; } }
		public int[] GetSelectedRows() {
			if(DataControl == null || DataControl.ItemsSource == null)
				return new int[0];
			// Objects no longer in the rows give -1 and are dropped, so selecting 0 then 2 yields
			// [0, 2].
			return DataControl.SelectedItems.Cast<object>().Select(DataControl.ItemsSource.IndexOf).Where(rowHandle => rowHandle >= 0).ToArray();
		}
		public void SelectRow(int rowHandle) {
			CanSelectRowEventArgs e = new CanSelectRowEventArgs(rowHandle, DataControl.ItemsSource[rowHandle]);
			view.RaiseCanSelectRow(e);
			// The Contains check keeps an object from being listed twice.
			if(e.CanSelectRow && !DataControl.SelectedItems.Contains(e.Row))
				DataControl.SelectedItems.Add(e.Row);
		}
		public void UnselectRow(int rowHandle) {
			CanUnselectRowEventArgs e = new CanUnselectRowEventArgs(rowHandle, DataControl.ItemsSource[rowHandle]);
			view.RaiseCanUnselectRow(e);
			if(e.CanUnselectRow)
				DataControl.SelectedItems.Remove(e.Row);
		}
	}
}
