/*
 * Draws six arrows from the canvas centre, each a black outline GArrow under a coloured one plus a
 * bold italic label showing the UIF name, optionally inside a gray circle. The constructor creates
 * them in groups of three at 0, 120 and 240 degrees, with lengths 250 and 150. Set later rotates,
 * resizes and moves the label of one arrow by its UIF index.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BrareLix.Grafica
{
    public class GVectorsVA
    {
        public Canvas can;
        GArrow[] arr;
        GArrow[] arrOut;
        TextBlock[] txt;
        public GVectorsVA(bool enCircle = false, int width = 500, int height = 500)
        {
            can = new Canvas();
            can.Width = width;
            can.Height = height;
            if(enCircle)
            {
                var circle = new Ellipse()
                {
                    Width = width,
                    Height = height,
                    Stroke = Brushes.Gray,
                    StrokeThickness = 5
                };
                can.Children.Add(circle);

            }
            arr = new GArrow[6];
            arrOut = new GArrow[6];
            txt = new TextBlock[6];
             // Every slot used by these six UIF values is filled here, so Set can index any of
             // them without finding null.
             Create(UIF.UA, Brushes.Green, width/2, height/2, 250, 0);
             Create(UIF.UB, Brushes.Yellow, width/2, height/2, 250, 120);
             Create(UIF.UC, Brushes.Red, width/2, height/2, 250, 240);
             Create(UIF.IA, Brushes.LightGreen, width/2, height/2, 150, 0);
             Create(UIF.IB, Brushes.LightYellow, width/2, height/2, 150, 120);
             Create(UIF.IC, Brushes.IndianRed, width/2, height/2, 150, 240);
        
        }
        private void Create(UIF vector, Brush color,int x, int y, int lenght, int angle)
        {
            arr[(int)vector] = new GArrow(color, x: x, y: y, lenght: lenght, rotate: angle);
            arrOut[(int)vector] = new GArrow(Brushes.Black, addThickness: 2, x: x, y: y, lenght: lenght, rotate: angle);

            can.Children.Add(arrOut[(int)vector].arrow);
            can.Children.Add(arr[(int)vector].arrow);
             // Unlike GVectorsP, every arrow here gets a label, placed at its tip from the
             // creation centre.
             CreateTxt(vector, lenght, angle, x, y);
        }
        public void Set(UIF vector, int lenght, int angle)
        {
            arr[(int)vector].Rotate(angle);
            arrOut[(int)vector].Rotate(angle);
            arr[(int)vector].Lenght(lenght);
            arrOut[(int)vector].Lenght(lenght);
             // The label position is recomputed from (250, 250) regardless of the width and height
             // passed to the constructor.
             moveTxt(vector, lenght, angle, 250, 250);
        }
        private void CreateTxt(UIF vector, int lenght, int angle, int x, int y)
        {
            txt[(int)vector] = new TextBlock();
            txt[(int)vector].Text = vector.ToString();
           
            txt[(int)vector].FontSize = 25;
            txt[(int)vector].FontStyle= FontStyles.Italic;
            txt[(int)vector].FontWeight = FontWeights.UltraBold;
            moveTxt(vector, lenght, angle, x, y);
            can.Children.Add(txt[(int)vector]);

        }
        private void moveTxt(UIF vector, int lenght, int angle, int x, int y)
        {
            // Example: UB at length 250 and angle 120 from (250, 250): sin adds 216 to x, and a
            // cos of -0.5 adds 125 to y, so the label's top-left sits at (466, 375).
            x += (int)(lenght * Math.Sin(Math.PI * angle / 180));
            y -= (int)(lenght * Math.Cos(Math.PI * angle / 180));
            Canvas.SetTop(txt[(int)vector], y);
            Canvas.SetLeft(txt[(int)vector], x);
        }
    }
}
