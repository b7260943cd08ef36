using System;

namespace cOpen.Theme.CDock.Layout
{
    /// <summary>
    /// Kind of page a document shows.
    /// </summary>
    public enum Enum_LayoutType
    {
        SYSTEM,
        DEVICE
    }

    /// <summary>
    /// Content placed in a layout: a title, the shown element and its active state.
    /// </summary>
    public abstract class LayoutContent
    {
        private bool isActive;

        public string Title { get; set; }

        public object Content { get; set; }

        public bool CanClose { get; set; } = true;

        public bool CanFloat { get; set; } = true;

        /// <summary>
        /// True while the content is the selected one; IsActiveChanged follows each change.
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
            set
            {
                if (isActive == value)
                {
                    return;
                }
                isActive = value;
                IsActiveChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler IsActiveChanged;

        /// <summary>
        /// Raised after the user closed the content.
        /// </summary>
        public event EventHandler Closed;

        internal void RaiseClosed()
        {
            Closed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A document page, shown as a tab of its pane.
    /// </summary>
    public class LayoutDocument : LayoutContent
    {
        public Enum_LayoutType LayoutType { get; set; }
    }

    /// <summary>
    /// A tool pane's content.
    /// </summary>
    public class LayoutAnchorable : LayoutContent
    {
    }
}
