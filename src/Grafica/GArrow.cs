/*
 * Draws an arrow as a single WPF Polyline that starts at a base point, points straight up and is
 * then turned about that base. The constructor stores the base, then calls Lenght and Rotate; each
 * later call replaces only the point list or only the transform.
 */
using System.Windows.Media;
using System.Windows.Shapes;

namespace BrareLix.Grafica
{
    public class GArrow
    {
        public Polyline arrow;
        int gx, gy;
        public GArrow(Brush color, int x = 0, int y = 0, int addThickness = 0, int lenght = 250, int rotate = 0)
        {
            gx = x;
            gy = y;
            arrow = new Polyline()
            {
                Stroke = color,

                StrokeThickness = 7 + addThickness,
                FillRule = FillRule.EvenOdd,
            };
            Lenght(lenght);
            Rotate(rotate);
        }
        public void Lenght(int size)
        {
            // The shaft goes up from the base by size units; the extra points form a small head
            // whose apex sits 5 units past the shaft end.
            PointCollection polygonPoints = new PointCollection();
            polygonPoints.Add(new System.Windows.Point(gx, gy));
            polygonPoints.Add(new System.Windows.Point(gx, gy - size));
            polygonPoints.Add(new System.Windows.Point(gx - 1, gy - size));
            polygonPoints.Add(new System.Windows.Point(gx - 2, gy - size + 1));
            polygonPoints.Add(new System.Windows.Point(gx, gy - size - 5));
            polygonPoints.Add(new System.Windows.Point(gx + 2, gy - size + 2));
            polygonPoints.Add(new System.Windows.Point(gx, gy - size));
            arrow.Points = polygonPoints;
        }
        public void Rotate(int angle)
        {
            // Positive angles turn clockwise on screen, so 0 points up and 90 points right.
            RotateTransform rotate = new RotateTransform();
            rotate.Angle = angle;
            rotate.CenterX = gx;
            rotate.CenterY = gy;
            arrow.RenderTransform = rotate;
        }
        public void Color(Brush color)
        {
            arrow.Stroke = color;
        }
    }
}
