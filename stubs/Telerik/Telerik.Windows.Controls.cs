// Stand-in for Telerik UI for WPF, which this repository does not ship.
// It holds only what src/ calls: a grid that shows its items as rows, and drops from the operating system.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Telerik.Windows.Controls.DragDrop;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.DragDrop")]

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Here the grid is a bare ListBox that adds nothing of its own, so items show only as plain
    /// list rows, unlike Telerik's RadGridView, which is a full data grid with its own columns,
    /// sorting and editing.
    /// </summary>
    public class RadGridView : ListBox
    {
    }
}

namespace Telerik.Windows.Controls.DragDrop
{
    public enum DragStatus
    {
        DropPossible,
        DropComplete
    }

    public class DragDropOptions
    {
        public DataObject DropDataObject { get; set; }

        public DragStatus Status { get; set; }
    }

    public class DragDropEventArgs : RoutedEventArgs
    {
        public DragDropEventArgs(RoutedEvent routedEvent, DragDropOptions options)
            : base(routedEvent)
        {
            this.Options = options;
        }

        public DragDropOptions Options { get; private set; }
    }

    public class DragDropQueryEventArgs : DragDropEventArgs
    {
        public DragDropQueryEventArgs(RoutedEvent routedEvent, DragDropOptions options)
            : base(routedEvent, options)
        {
        }

        public bool QueryResult { get; set; }
    }

    public static class RadDragAndDropManager
    {
        public static readonly RoutedEvent DropQueryEvent = EventManager.RegisterRoutedEvent(
            "DropQuery", RoutingStrategy.Bubble, typeof(EventHandler<DragDropQueryEventArgs>), typeof(RadDragAndDropManager));

        public static readonly RoutedEvent DropInfoEvent = EventManager.RegisterRoutedEvent(
            "DropInfo", RoutingStrategy.Bubble, typeof(EventHandler<DragDropEventArgs>), typeof(RadDragAndDropManager));

        public static bool EnableNativeDrag { get; set; }

        public static void AddDropQueryHandler(DependencyObject target, EventHandler<DragDropQueryEventArgs> handler)
        {
            ((UIElement)target).AddHandler(DropQueryEvent, handler);
        }

        public static void AddDropInfoHandler(DependencyObject target, EventHandler<DragDropEventArgs> handler)
        {
            ((UIElement)target).AddHandler(DropInfoEvent, handler);
        }

        public static void SetAllowDrop(DependencyObject target, bool value)
        {
            var element = (UIElement)target;
            element.AllowDrop = value;
            if (value)
            {
                element.DragOver += OnDragOver;
                element.Drop += OnDrop;
            }
        }

        private static void OnDragOver(object sender, DragEventArgs e)
        {
            OnNativeDrag((UIElement)sender, e, DragStatus.DropPossible);
        }

        private static void OnDrop(object sender, DragEventArgs e)
        {
            OnNativeDrag((UIElement)sender, e, DragStatus.DropComplete);
        }

        // Asks the element's DropQuery handlers, and tells its DropInfo handlers when they accept.
        private static void OnNativeDrag(UIElement element, DragEventArgs e, DragStatus status)
        {
            e.Effects = DragDropEffects.None;
            e.Handled = true;
            if (!EnableNativeDrag)
                return;

            var options = new DragDropOptions { DropDataObject = new DataObject(e.Data), Status = status };
            var query = new DragDropQueryEventArgs(DropQueryEvent, options);
            element.RaiseEvent(query);
            if (query.QueryResult)
            {
                e.Effects = DragDropEffects.Copy;
                element.RaiseEvent(new DragDropEventArgs(DropInfoEvent, options));
            }
        }
    }
}
