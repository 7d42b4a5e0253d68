/*
 * Turns on native drag support in the Telerik drag-drop manager when the application is
 * constructed.
 */
using System.Windows;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls.DragDrop;

namespace WpfApplication14
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            RadDragAndDropManager.EnableNativeDrag = true;
        }
    }
}
