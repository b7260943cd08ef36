using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace cOpen.Theme.CDock.Layout
{
    /// <summary>
    /// Root of a DockingManager layout.
    /// </summary>
    [ContentProperty("RootPanel")]
    public class LayoutRoot
    {
        public LayoutPanel RootPanel { get; set; }
    }

    /// <summary>
    /// Panel holding the document pane groups.
    /// </summary>
    [ContentProperty("Children")]
    public class LayoutPanel
    {
        public ObservableCollection<LayoutDocumentPaneGroup> Children { get; } = new ObservableCollection<LayoutDocumentPaneGroup>();
    }

    /// <summary>
    /// Group holding document panes.
    /// </summary>
    [ContentProperty("Children")]
    public class LayoutDocumentPaneGroup
    {
        public ObservableCollection<LayoutDocumentPane> Children { get; } = new ObservableCollection<LayoutDocumentPane>();
    }

    /// <summary>
    /// Pane whose documents the DockingManager shows as tabs.
    /// </summary>
    [ContentProperty("Children")]
    public class LayoutDocumentPane
    {
        public ObservableCollection<LayoutDocument> Children { get; } = new ObservableCollection<LayoutDocument>();
    }
}
