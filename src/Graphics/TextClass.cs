using System;
using System.Collections.Generic;
using System.Drawing;

namespace BelveVik.Graphics {
    /// <summary>
    /// Class for graphical display of text
    /// </summary>
    public class TextClass : ShapeClass {
        private List<string> texts;
        private List<Point> points;
        private List<Brush> brushes;
        private Font font;
        /// <summary>
        /// This field is never read; each drawn text uses its own stored brush.
        /// </summary>
        private Brush brush = Brushes.Black;

        /// <summary>
        /// Initializes a new instance of the <see cref="TextClass"/> class.
        /// </summary>
        public TextClass() {
            texts = new List<string>();
            points = new List<Point>();
            // The font is created once per instance and is never disposed by the code shown.
            font = new Font("Arial", 8f);
            brushes = new List<Brush>();
        }

        /// <summary>
        /// Adds or updates the given text
        /// </summary>
        /// <param name="name">Name of text. if name already exist, then text will be updated</param>
        /// <param name="s">string</param>
        /// <param name="p">Point where string will be drawn</param>
        public void AddText (string name, string s, Point p, Brush b) {

            // The texts, points and brushes lists must stay the same length and in parallel order,
            // because DrawItem reads one index from all three.
            AddOrUpdate(name, s, p, b);
        }

        private void Add(string s, Point p, Brush b) {
            texts.Add(s);
            points.Add(p);
            brushes.Add(b);
        }

        private void Update(int index, string s, Point p, Brush b) {
            texts[index] = s;
            points[index] = p;
            brushes[index] = b;
        }

        private void AddOrUpdate(string name, string s, Point p, Brush b) {
            int index = -1;
            // FindItem comes from the base class; when it returns false, the text is appended as a
            // new entry.
            if (FindItem(name, ref index)) {
                Update(index, s, p, b);
            } else {
                // The name itself is not stored here, so any lookup by name depends on state kept
                // by the base class.
                Add(s, p, b);
            }
        }

        /// <summary>
        /// Draws the item.
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="index">Index of text</param>
        protected override void DrawItem(System.Drawing.Graphics g, int index) {
            g.DrawString(texts[index], font, brushes[index], points[index]);
        }
    }
}
