using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using cOpen.GFigure;
using cOpen.GFigure.Controls;

namespace UserRun
{
    /// <summary>
    /// Scale of a layout window (the layout file's "scale"); its values are not known from this
    /// program.
    /// </summary>
    public enum Enum_ScreenScale
    {
    }

    /// <summary>
    /// One page of the layout: hosts the canvas that the window's controls are placed on.
    /// </summary>
    public class DrawingHost : ContentControl, IDisposable
    {
        /// <summary>
        /// Check buttons of the page that lock each other by GroupName.
        /// </summary>
        public List<UserCheckButton> mGroupLockCheckBtns = new List<UserCheckButton>();

        public DrawingHost(Enum_ComponentType componentType, string id)
        {
            ComponentType = componentType;
            ID = id;
            DrawingControl = new DrawingControl();
            Content = DrawingControl;
        }

        public Enum_ComponentType ComponentType { get; private set; }

        public string ID { get; private set; }

        public DrawingControl DrawingControl { get; private set; }

        public void Dispose()
        {
            DrawingControl.Children.Clear();
            mGroupLockCheckBtns.Clear();
        }
    }

    /// <summary>
    /// The canvas of a page; controls sit at their Canvas.Left/Top.
    /// </summary>
    public class DrawingControl : Canvas
    {
        public double DisplayPageWidth
        {
            get { return Width; }
            set { Width = value; }
        }

        public double DisplayPageHeight
        {
            get { return Height; }
            set { Height = value; }
        }

        public Enum_ScreenScale ScreenScale { get; set; }

        public Brush Bkground
        {
            get { return Background; }
            set { Background = value; }
        }

        public cOpen.GFigure.Drawing Drawing { get; private set; }

        /// <summary>
        /// Empties the page and starts a new drawing on it.
        /// </summary>
        public void InitDrawing(bool isRunMode)
        {
            Children.Clear();
            Drawing = new cOpen.GFigure.Drawing();
        }

        /// <summary>
        /// The controls that belong to page skipPageID, not counting the buttons that switch to it.
        /// </summary>
        public List<ControlBase> GetRelateControlBase(string skipPageID)
        {
            return Children.OfType<ControlBase>().Where(c => c.SkipPageID == skipPageID && !(c is UserSkipButton)).ToList();
        }
    }
}
