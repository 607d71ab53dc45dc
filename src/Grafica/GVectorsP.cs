/*
 * Builds a canvas holding one green arrow drawn from the canvas centre, optionally over a gray
 * circle with vertical and horizontal axes. Each arrow is a pair of GArrow shapes, a thicker black
 * one under the coloured one, stored in parallel arrays indexed by the UIF value. Set redraws both
 * shapes of a pair together and moves its label only if one was created.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BrareLix.Grafica
{
    public class GVectorsP
    {
        public Canvas can;
        /// <summary>
        /// These arrays have six slots each, indexed by casting a UIF value to int; unfilled slots
        /// stay null.
        /// </summary>
        GArrow[] arr;
        GArrow[] arrOut;
        TextBlock[] txt;
        public GVectorsP(bool enCircle = false, int width = 500, int height = 500)
        {
            can = new Canvas();
            can.Width = width;
            can.Height = height;
            if (enCircle)
            {
                var circle = new Ellipse()
                {
                    Width = width,
                    Height = height,
                    Stroke = Brushes.Gray,
                    StrokeThickness = 5
                };
                can.Children.Add(circle);
                var lineV = new Line()
                {
                    X1 = width / 2,
                    Y1 = 0,
                    X2 = width / 2,
                    Y2 = height,
                    Stroke = Brushes.Gray,
                    StrokeThickness = 5
                };
                can.Children.Add(lineV);
                var lineH = new Line()
                {
                    X1 = 0,
                    Y1 = height / 2,
                    X2 = width,
                    Y2 = height / 2,
                    Stroke = Brushes.Gray,
                    StrokeThickness = 5
                };
                can.Children.Add(lineH);

            }
            arr = new GArrow[6];
            arrOut = new GArrow[6];
            txt = new TextBlock[6];
            // Only UA is created, at length 250 and angle 80; on the default 500×500 canvas that
            // length reaches the circle's radius.
            Create(UIF.UA, Brushes.Green, width / 2, height / 2, 250, 80);
        }
        private void Create(UIF vector, Brush color, int x, int y, int lenght, int angle)
        {
            arr[(int)vector] = new GArrow(color, x: x, y: y, lenght: lenght, rotate: angle);
            arrOut[(int)vector] = new GArrow(Brushes.Black, addThickness: 2, x: x, y: y, lenght: lenght, rotate: angle);

            // The outline is added first so the coloured arrow, 2 units thinner, draws on top and
            // leaves a black edge of 1 unit on each side.
            can.Children.Add(arrOut[(int)vector].arrow);
            can.Children.Add(arr[(int)vector].arrow);
           
        }
        public void Set(UIF vector, int lenght, int angle)
        {
            arr[(int)vector].Rotate(angle);
            arrOut[(int)vector].Rotate(angle);
            arr[(int)vector].Lenght(lenght);
            arrOut[(int)vector].Lenght(lenght);
            // Labels are placed from the fixed point (250, 250), which is the centre only for the
            // default canvas size.
            if (txt[(int)vector] != null)
                moveTxt(vector, lenght, angle, 250, 250);

            
        }
        private void CreateTxt(UIF vector, int lenght, int angle, int x, int y)
        {
            txt[(int)vector] = new TextBlock();
            txt[(int)vector].Text = vector.ToString();

            txt[(int)vector].FontSize = 25;
            txt[(int)vector].FontStyle = FontStyles.Italic;
            txt[(int)vector].FontWeight = FontWeights.UltraBold;
            moveTxt(vector, lenght, angle, x, y);
            can.Children.Add(txt[(int)vector]);

        }
        private void moveTxt(UIF vector, int lenght, int angle, int x, int y)
        {
            // This converts degrees to radians and projects the length with the same
            // clockwise-from-up convention as GArrow.Rotate: angle 90 and length 250 from (250,
            // 250) gives x 500, y 250.
            x += (int)(lenght * Math.Sin(Math.PI * angle / 180));
            y -= (int)(lenght * Math.Cos(Math.PI * angle / 180));
            Canvas.SetTop(txt[(int)vector], y);
            Canvas.SetLeft(txt[(int)vector], x);
        }
    }
}
