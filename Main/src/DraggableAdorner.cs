using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Main
{
    public static class DraggableAdorner
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(out POINT point);

        private static AdornerLayer layer;
        private static Ghost ghost;

        /// <summary>
        /// Chooses the adorner layer that the dragged copy is drawn on: the one above element.
        /// </summary>
        public static void operatingLayer(UIElement element)
        {
            layer = AdornerLayer.GetAdornerLayer(element);
        }

        /// <summary>
        /// Drags the sender Label (the drop target gets it as typeof(Label) data) and shows a copy
        /// of it under the cursor. left and top move the copy from where the label was grabbed;
        /// width and height size it, 0 keeping the label's own size. Returns when the drag ends.
        /// </summary>
        public static void Drag_MouseDown(object sender, MouseButtonEventArgs e, UIElement container, int left, int top, int width, int height)
        {
            Label label = sender as Label;
            if (label == null || e.ChangedButton != MouseButton.Left)
            {
                return;
            }
            removeAdornerLayer();
            AdornerLayer target = layer ?? AdornerLayer.GetAdornerLayer(container);
            if (target != null)
            {
                Point grab = e.GetPosition(label);
                ghost = new Ghost(container, label, new Size(width > 0 ? width : label.ActualWidth, height > 0 ? height : label.ActualHeight));
                ghost.Offset = new Vector(left - grab.X, top - grab.Y);
                ghost.MoveTo(e.GetPosition(container));
                target.Add(ghost);
                layer = target;
            }
            DragDrop.DoDragDrop(label, label, DragDropEffects.Copy);
        }

        public static void Drag_GiveFeedbackEvent(object sender, GiveFeedbackEventArgs e)
        {
            // Mouse.GetPosition does not change while DoDragDrop runs, so the cursor is read from
            // the system.
            POINT point;
            if (ghost != null && GetCursorPos(out point) && PresentationSource.FromVisual(ghost.AdornedElement) != null)
            {
                ghost.MoveTo(ghost.AdornedElement.PointFromScreen(new Point(point.X, point.Y)));
            }
        }

        public static void removeAdornerLayer()
        {
            if (ghost != null && layer != null)
            {
                layer.Remove(ghost);
            }
            ghost = null;
        }

        /// <summary>
        /// A faded picture of the dragged element, drawn at a point of the adorned element.
        /// </summary>
        private class Ghost : Adorner
        {
            private readonly Brush picture;
            private readonly Size size;
            private Point position;

            public Vector Offset;

            public Ghost(UIElement adorned, Visual source, Size size) : base(adorned)
            {
                picture = new VisualBrush(source);
                this.size = size;
                IsHitTestVisible = false;
            }

            public void MoveTo(Point cursor)
            {
                position = cursor + Offset;
                InvalidateVisual();
            }

            protected override void OnRender(DrawingContext drawingContext)
            {
                drawingContext.PushOpacity(0.7);
                drawingContext.DrawRectangle(picture, null, new Rect(position, size));
                drawingContext.Pop();
            }
        }
    }
}
