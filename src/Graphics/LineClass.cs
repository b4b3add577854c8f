/*
 * Keeps named line segments as three parallel lists and draws the entry at a given index when the
 * base shape class calls DrawItem. AddLine either overwrites the entry at the index FindItem
 * reports for the name or appends a new one. The three lists must stay the same length, because
 * every index is read from all of them.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace BelveVik.Graphics
{
    public class LineClass:ShapeClass
    {
        private List<Point> fromPoints;
        private List<Point> toPoints;
        private List<Pen> pens;

        public LineClass():base()
        {
            this.fromPoints = new List<Point>();
            this.toPoints = new List<Point>();
            this.pens = new List<Pen>();
        }

       
        public void AddLine(string name, Point fromPoint, Point toPoint, Pen pen)
        {
            this.AddOrUpdate(name, fromPoint, toPoint, pen);
        }

        /// <summary>
        /// Appends to all three lists together, so index i always refers to one line.
        /// </summary>
        private void Add(Point fromPoint, Point toPoint, Pen pen)
        {
           this.fromPoints.Add(fromPoint);
           this.toPoints.Add(toPoint);
           this.pens.Add(pen);
        }

        private void Update(int index, Point fromPoint, Point toPoint, Pen pen)
        {
            this.fromPoints[index] = fromPoint;
            this.toPoints[index] = toPoint;
            this.pens[index] = pen;
        }

        private void AddOrUpdate(string name, Point fromPoint, Point toPoint, Pen pen)
        {
            // Stays -1 unless FindItem reports a match and writes its position through the ref
            // argument.
            int index = -1;

            if(this.FindItem(name, ref index))
            {
                this.Update(index, fromPoint, toPoint, pen);
                return;
            }
            else
            {
                this.Add(fromPoint, toPoint, pen);
            }
        }

        protected override void DrawItem(System.Drawing.Graphics g, int index)
        {
            try
            {
                g.DrawLine(this.pens[index], this.fromPoints[index], this.toPoints[index]);
            }
            catch (Exception e)
            {
                // Only an OverflowException draws the invalid-input text in red at (20,20). Any
                // other exception is swallowed, and that line is not drawn.
                if(e.GetType() == typeof(OverflowException))
                {
                    using (Font font = new Font("Arial",12))
                        g.DrawString(ResourceFiles.MotorDataForm.MotorDataFormTexts.Input_InvalidInput,
                            font, 
                            Brushes.Red, 
                            new Point(20,20));
                }
            }
        }
    }
}
