using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ColorConvert;

namespace UILib
{
    /// <summary>
    /// A colour picker: hue runs left to right and saturation top (full) to bottom (none), at
    /// full value. A click or a drag sets Red, Green and Blue before the element's own mouse
    /// handlers run; setting them from code moves the marker to that colour.
    /// </summary>
    public class ColorControl : FrameworkElement
    {
        private const int MapWidth = 360;
        private const int MapHeight = 100;
        private const double MarkerRadius = 5;

        private static readonly BitmapSource Map = CreateMap();

        private byte red = 255;
        private byte green;
        private byte blue;

        public ColorControl()
        {
            IsEnabledChanged += (sender, e) => InvalidateVisual();
        }

        public byte Red
        {
            get
            {
                return red;
            }
            set
            {
                red = value;
                InvalidateVisual();
            }
        }

        public byte Green
        {
            get
            {
                return green;
            }
            set
            {
                green = value;
                InvalidateVisual();
            }
        }

        public byte Blue
        {
            get
            {
                return blue;
            }
            set
            {
                blue = value;
                InvalidateVisual();
            }
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            CaptureMouse();
            Pick(e.GetPosition(this));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (IsMouseCaptured && e.LeftButton == MouseButtonState.Pressed)
            {
                Pick(e.GetPosition(this));
            }
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            if (IsMouseCaptured)
            {
                Pick(e.GetPosition(this));
                ReleaseMouseCapture();
            }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            Rect area = new Rect(RenderSize);
            if (!IsEnabled)
            {
                drawingContext.PushOpacity(0.4);
            }
            drawingContext.DrawImage(Map, area);
            double hue, saturation, value;
            Hsv.FromRgb(red, green, blue, out hue, out saturation, out value);
            Point marker = new Point(hue / 360 * area.Width, (1 - saturation) * area.Height);
            drawingContext.DrawEllipse(null, new Pen(Brushes.Black, 2), marker, MarkerRadius, MarkerRadius);
            drawingContext.DrawEllipse(null, new Pen(Brushes.White, 1), marker, MarkerRadius, MarkerRadius);
            if (!IsEnabled)
            {
                drawingContext.Pop();
            }
        }

        private void Pick(Point point)
        {
            if (ActualWidth <= 0 || ActualHeight <= 0)
            {
                return;
            }
            double x = Math.Max(0, Math.Min(point.X / ActualWidth, 1));
            double y = Math.Max(0, Math.Min(point.Y / ActualHeight, 1));
            Hsv.ToRgb(x * 360, 1 - y, 1, out red, out green, out blue);
            InvalidateVisual();
        }

        private static BitmapSource CreateMap()
        {
            byte[] pixels = new byte[MapWidth * MapHeight * 4];
            for (int y = 0; y < MapHeight; y++)
            {
                for (int x = 0; x < MapWidth; x++)
                {
                    byte r, g, b;
                    Hsv.ToRgb(x, 1 - (double)y / (MapHeight - 1), 1, out r, out g, out b);
                    int i = (y * MapWidth + x) * 4;
                    pixels[i] = b;
                    pixels[i + 1] = g;
                    pixels[i + 2] = r;
                }
            }
            BitmapSource map = BitmapSource.Create(MapWidth, MapHeight, 96, 96, PixelFormats.Bgr32, null, pixels, MapWidth * 4);
            map.Freeze();
            return map;
        }
    }
}
