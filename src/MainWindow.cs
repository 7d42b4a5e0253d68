/*
 * Accepts files dragged onto a grid and appends each file's name, without its folder, to a string
 * collection that serves as the window's data context. The query handler admits a drop only when
 * it carries a file list, and the info handler adds the names once the drop completes.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using Telerik.Windows.Controls.DragDrop;

namespace WpfApplication14
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            this.InitializeComponent();
            this.DataContext = new ObservableCollection<string>();
        }

        private void RadGridView_DropQuery(object sender, DragDropQueryEventArgs e)
        {
            e.QueryResult = e.Options.DropDataObject != null && e.Options.DropDataObject.ContainsFileDropList();
        }

        private void RadGridView_DropInfo(object sender, DragDropEventArgs e)
        {
            // Other drag statuses are skipped, so the names are added only once per drop.
            if (e.Options.Status != DragStatus.DropComplete)
                return;

            var radGridView = sender as Telerik.Windows.Controls.RadGridView;
            if (radGridView != null)
            {
                var source = radGridView.ItemsSource as System.Collections.IList;
                var fileDropList = e.Options.DropDataObject.GetFileDropList();
                foreach (var path in fileDropList)
                {
                    // Keeps the text after the last separator, so a path ending in a separator and
                    // "a.txt" yields "a.txt"; with no separator, LastIndexOf gives -1 and the
                    // whole path is kept.
                    var fileName = path.Substring(path.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1,
                                                  path.Length - path.LastIndexOf(System.IO.Path.DirectorySeparatorChar) - 1);
                    source.Add(fileName);
                }
            }
        }
    }
}
