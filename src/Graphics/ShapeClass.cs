/*
 * Base for named drawable collections: a list of names whose indices key each subclass's own
 * per-item data, drawn in insertion order.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace BelveVik.Graphics
{
    public class ShapeClass
    {
        protected List<string> names;

        public ShapeClass()
        {
            names = new List<string>();
        }

        /// <summary>
        /// On a miss the name is appended and false returned, so the caller must add its data for
        /// the new last index; index is left unchanged.
        /// </summary>
        protected bool FindItem(string name, ref int index)
        {
            for (int i = 0; i < names.Count; i++)
            {
                if (names[i] == name)
                {
                    index = i;
                    return true;
                }
            }

            names.Add(name);
            return false;
        }

        public void Draw(System.Drawing.Graphics g)
        {
            for (int i = 0; i < names.Count; i++)
            {
                DrawItem(g, i);
            }
        }

        protected virtual void DrawItem(System.Drawing.Graphics g, int item)
        {
        }
    }
}
