// Stand-in for Telerik UI's Arc shape (Telerik.Windows.Shapes.Arc), written for AlleVo: draws
// the part of the ellipse inscribed in the shape's bounds that runs from StartAngle to
// EndAngle, in degrees, with 0 at the top and positive angles going clockwise. A sweep of 360
// degrees or more draws the whole ellipse. Both angles are dependency properties that redraw the
// shape, so EndAngle can be animated.

using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Telerik.Windows.Shapes
{
    public class Arc : Shape
    {
        public static readonly DependencyProperty StartAngleProperty =
            DependencyProperty.Register("StartAngle", typeof(double), typeof(Arc),
                new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty EndAngleProperty =
            DependencyProperty.Register("EndAngle", typeof(double), typeof(Arc),
                new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));

        public double StartAngle
        {
            get { return (double)GetValue(StartAngleProperty); }
            set { SetValue(StartAngleProperty, value); }
        }

        public double EndAngle
        {
            get { return (double)GetValue(EndAngleProperty); }
            set { SetValue(EndAngleProperty, value); }
        }

        /// <summary>
        /// The arc, computed from the current size so that it fits inside the bounds together
        /// with half the stroke.
        /// </summary>
        protected override Geometry DefiningGeometry
        {
            get { return CreateGeometry(RenderSize); }
        }

        protected override Size MeasureOverride(Size constraint)
        {
            // Like an ellipse, the arc takes whatever room it is given; on its own it needs only
            // the stroke.
            double thickness = GetStrokeThickness();
            return new Size(thickness, thickness);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            return finalSize;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            Geometry geometry = CreateGeometry(RenderSize);
            if (geometry.IsEmpty())
            {
                return;
            }

            Pen pen = null;
            double thickness = GetStrokeThickness();
            if (Stroke != null && thickness > 0)
            {
                pen = new Pen(Stroke, thickness);
                pen.StartLineCap = StrokeStartLineCap;
                pen.EndLineCap = StrokeEndLineCap;
                pen.LineJoin = StrokeLineJoin;
                pen.MiterLimit = StrokeMiterLimit;
            }
            drawingContext.DrawGeometry(Fill, pen, geometry);
        }

        private double GetStrokeThickness()
        {
            double thickness = StrokeThickness;
            if (Stroke == null || double.IsNaN(thickness) || double.IsInfinity(thickness))
            {
                return 0;
            }
            return Math.Abs(thickness);
        }

        private Geometry CreateGeometry(Size size)
        {
            double thickness = GetStrokeThickness();
            double radiusX = (size.Width - thickness) / 2;
            double radiusY = (size.Height - thickness) / 2;
            double sweep = EndAngle - StartAngle;
            if (radiusX <= 0 || radiusY <= 0 || double.IsNaN(sweep) || sweep == 0)
            {
                return Geometry.Empty;
            }

            Point center = new Point(size.Width / 2, size.Height / 2);
            if (Math.Abs(sweep) >= 360)
            {
                EllipseGeometry ellipse = new EllipseGeometry(center, radiusX, radiusY);
                ellipse.Freeze();
                return ellipse;
            }

            Point start = PointAt(center, radiusX, radiusY, StartAngle);
            Point end = PointAt(center, radiusX, radiusY, EndAngle);
            ArcSegment segment = new ArcSegment(
                end,
                new Size(radiusX, radiusY),
                0,
                Math.Abs(sweep) > 180,
                sweep > 0 ? SweepDirection.Clockwise : SweepDirection.Counterclockwise,
                true);

            PathFigure figure = new PathFigure();
            figure.StartPoint = start;
            figure.IsClosed = false;
            figure.Segments.Add(segment);

            PathGeometry geometry = new PathGeometry();
            geometry.Figures.Add(figure);
            geometry.Freeze();
            return geometry;
        }

        /// <summary>
        /// The point of the ellipse at the given angle, 0 degrees being the top and angles going
        /// clockwise (the y axis points down).
        /// </summary>
        private static Point PointAt(Point center, double radiusX, double radiusY, double angle)
        {
            double radians = angle * Math.PI / 180;
            return new Point(center.X + radiusX * Math.Sin(radians), center.Y - radiusY * Math.Cos(radians));
        }
    }
}
