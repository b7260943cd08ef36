using System;
using System.Collections.Generic;

namespace cOpen.GFigure
{
    /// <summary>
    /// The editing state of a page of figure controls: its current behaviour and its undo
    /// history.
    /// </summary>
    public class Drawing
    {
        private Behavior behavior;

        public ActionManager ActionManager { get; } = new ActionManager();

        /// <summary>
        /// What mouse and keyboard input does on the page; BehaviorChanged follows each change.
        /// </summary>
        public Behavior Behavior
        {
            get { return behavior; }
            set
            {
                behavior = value;
                try
                {
                    BehaviorChanged?.Invoke(value);
                }
                catch (Exception ex)
                {
                    // A failing subscriber is reported through UnhandledException instead of
                    // breaking the change.
                    if (UnhandledException == null)
                    {
                        throw;
                    }
                    UnhandledException(this, new UnhandledExceptionNotificationEventArgs(ex));
                }
            }
        }

        public event Action<Behavior> BehaviorChanged;

        public event EventHandler<UnhandledExceptionNotificationEventArgs> UnhandledException;
    }

    /// <summary>
    /// An input mode of a drawing.
    /// </summary>
    public abstract class Behavior
    {
    }

    /// <summary>
    /// Undo history of a drawing.
    /// </summary>
    public class ActionManager
    {
        private readonly List<Action> undoActions = new List<Action>();

        /// <summary>
        /// Forgets every recorded step, so nothing done so far can be undone.
        /// </summary>
        public void Clear()
        {
            undoActions.Clear();
        }
    }

    /// <summary>
    /// An exception that a drawing caught and passes on.
    /// </summary>
    public class UnhandledExceptionNotificationEventArgs : EventArgs
    {
        public UnhandledExceptionNotificationEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }
    }
}
