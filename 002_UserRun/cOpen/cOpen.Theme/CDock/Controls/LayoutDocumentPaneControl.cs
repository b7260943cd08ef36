/*
 * Mirrors a document pane's Children collection as TabItems, one per LayoutDocument, each tab's
 * Tag holding its document so later changes can find the tab. The constructor adds tabs for the
 * documents already present and then subscribes to CollectionChanged, after which adds, removes
 * and resets in the pane are replayed on the tabs. Selection drives IsActive: the newly selected
 * tab's document goes true and the deselected one's goes false. Clicking a tab's close button
 * removes the document from the pane, which removes the tab through the collection handler, and
 * then raises Closed.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using cOpen.Theme.CDock.Layout;

namespace cOpen.Theme.CDock.Controls
{
    /// <summary>
    /// Shows the documents of a LayoutDocumentPane as tabs. The selected document is the active
    /// one; a document that can close gets a close button on its tab.
    /// </summary>
    public class LayoutDocumentPaneControl : TabControl
    {
        private readonly LayoutDocumentPane pane;
        /// <summary>
        /// Defaults to FLOATTING, so tab headers are visible until HIDE is set.
        /// </summary>
        private Enum_TabStatus isTabItemHeaderFloatting = Enum_TabStatus.FLOATTING;

        public LayoutDocumentPaneControl(LayoutDocumentPane pane)
        {
            this.pane = pane;
            foreach (var doc in pane.Children)
            {
                AddTab(doc);
            }
            pane.Children.CollectionChanged += Children_CollectionChanged;
        }

        /// <summary>
        /// HIDE collapses the tab headers; FLOATTING shows them.
        /// </summary>
        public Enum_TabStatus IsTabItemHeaderFloatting
        {
            get { return isTabItemHeaderFloatting; }
            set
            {
                isTabItemHeaderFloatting = value;
                foreach (TabItem tab in Items)
                {
                    // Tabs that already exist are updated here; tabs added later take
                    // HeaderVisibility in AddTab, so all tabs follow the same setting.
                    tab.Visibility = HeaderVisibility;
                }
            }
        }

        private Visibility HeaderVisibility
        {
            get { return isTabItemHeaderFloatting == Enum_TabStatus.HIDE ? Visibility.Collapsed : Visibility.Visible; }
        }

        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (LayoutDocument doc in e.NewItems)
                    {
                        AddTab(doc);
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (LayoutDocument doc in e.OldItems)
                    {
                        // The tab is found by reference equality of its Tag with the document; if
                        // none matches, RemoveTab gets null and does nothing.
                        RemoveTab(Items.Cast<TabItem>().FirstOrDefault(t => t.Tag == doc));
                    }
                    break;
                default:
                    // Reset (Clear), replace and move: rebuild the tabs from the pane.
                    foreach (var tab in Items.Cast<TabItem>().ToList())
                    {
                        RemoveTab(tab);
                    }
                    foreach (var doc in pane.Children)
                    {
                        AddTab(doc);
                    }
                    break;
            }
            // If no tab is selected after the change, for example because the selected tab was
            // removed, the first remaining tab is selected; with no tabs left the selection stays
            // empty.
            if (SelectedItem == null && Items.Count > 0)
            {
                SelectedIndex = 0;
            }
        }

        private void RemoveTab(TabItem tab)
        {
            if (tab == null)
            {
                return;
            }
            // The document's content leaves the tab first, so it can be shown again elsewhere.
            tab.Content = null;
            // IsActive's setter ignores an unchanged value, so setting false below raises
            // IsActiveChanged at most once, even if a selection change has already cleared it.
            Items.Remove(tab);
            ((LayoutDocument)tab.Tag).IsActive = false;
        }

        private void AddTab(LayoutDocument doc)
        {
            var header = new StackPanel { Orientation = Orientation.Horizontal };
            header.Children.Add(new TextBlock { Text = doc.Title });
            // CanClose is read only when the tab is built, so changing it later neither adds nor
            // removes the button.
            if (doc.CanClose)
            {
                var close = new Button
                {
                    Content = "\u00D7",
                    Padding = new Thickness(4, 0, 4, 0),
                    Margin = new Thickness(6, 0, 0, 0),
                    BorderThickness = new Thickness(0),
                    Background = null
                };
                close.Click += (s, e) =>
                {
                    // Removing the document from the pane runs Children_CollectionChanged, which
                    // removes this tab and clears IsActive before Closed is raised on the next
                    // line.
                    pane.Children.Remove(doc);
                    doc.RaiseClosed();
                };
                header.Children.Add(close);
            }
            var tab = new TabItem
            {
                Header = header,
                Content = doc.Content,
                Tag = doc,
                Visibility = HeaderVisibility
            };
            Items.Add(tab);
            // The first tab added to an empty control becomes selected, which through
            // OnSelectionChanged marks its document active.
            if (SelectedItem == null)
            {
                SelectedItem = tab;
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            // The Tag casts hold because every TabItem in Items is built by AddTab with its
            // LayoutDocument as Tag.
            foreach (var tab in e.RemovedItems.OfType<TabItem>())
            {
                ((LayoutDocument)tab.Tag).IsActive = false;
            }
            foreach (var tab in e.AddedItems.OfType<TabItem>())
            {
                ((LayoutDocument)tab.Tag).IsActive = true;
            }
        }
    }
}
