// Stand-in for the C1.WPF.FlexGrid.4 assembly: only what MainWindow uses, with the grid's work handed to
// WPF's own DataGrid.
using System.Windows;
using System.Windows.Controls;

namespace C1.WPF.FlexGrid
{
    public enum SelectionMode
    {
        // One row at a time; the default.
        Row,
        // Several rows, as in a ListBox: click, Ctrl+click and Shift+click.
        ListBox
    }

    public class C1FlexGrid : DataGrid
    {
        // Registered under the name SelectionMode and owned by this class, so that WPF's XAML reader, which
        // looks a property up as a dependency property from the type upward, finds this one and not DataGrid's.
        public static readonly new DependencyProperty SelectionModeProperty = DependencyProperty.Register(
            "SelectionMode", typeof(SelectionMode), typeof(C1FlexGrid),
            new PropertyMetadata(SelectionMode.Row, OnSelectionModeChanged));

        public C1FlexGrid()
        {
            // DataGrid's empty new-item row would put a placeholder into SelectedItems once selected; the
            // window never asks for such a row.
            CanUserAddRows = false;
            // DataGrid starts in Extended mode; this grid starts in its default, Row.
            base.SelectionMode = DataGridSelectionMode.Single;
        }

        public new SelectionMode SelectionMode
        {
            get { return (SelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        private static void OnSelectionModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DataGrid grid = (DataGrid)d;
            grid.SelectionMode = (SelectionMode)e.NewValue == SelectionMode.ListBox
                ? DataGridSelectionMode.Extended
                : DataGridSelectionMode.Single;
        }
    }
}
