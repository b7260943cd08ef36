using System.Linq;
using System.Windows.Controls;
using System.Windows.Markup;
using cOpen.Theme.CDock.Controls;
using cOpen.Theme.CDock.Layout;

namespace cOpen.Theme.CDock
{
    /// <summary>
    /// How the document tab headers are shown.
    /// </summary>
    public enum Enum_TabStatus
    {
        HIDE,
        FLOATTING
    }

    /// <summary>
    /// Hosts a layout and shows the documents of its first document pane as tabs.
    /// </summary>
    [ContentProperty("Layout")]
    public class DockingManager : Decorator
    {
        private LayoutRoot layout;

        public LayoutRoot Layout
        {
            get { return layout; }
            set
            {
                layout = value;
                var pane = layout?.RootPanel?.Children.SelectMany(g => g.Children).FirstOrDefault();
                LayoutDocumentPaneControl = pane == null ? null : new LayoutDocumentPaneControl(pane);
                Child = LayoutDocumentPaneControl;
            }
        }

        /// <summary>
        /// The tab control of the document pane; null until a layout with a pane is set.
        /// </summary>
        public LayoutDocumentPaneControl LayoutDocumentPaneControl { get; private set; }
    }
}
