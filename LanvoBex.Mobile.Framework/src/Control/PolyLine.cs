/*
 * Describes a line to draw on the map (its points, color, width and solid or dotted style), and
 * can only be created through Create.
 */
using System.Collections.Generic;

namespace LanvoBex.Mobile.Framework.Control
{
    public class PolyLine
    {
        private PolyLine()
        {
        }
        public List<Latlng> Points { get; set; }
        public Microsoft.Maui.Graphics.Color Color { get; set; }
        public float Width { get; set; }
        public bool IsDottedLine { get; set; }

        /// <summary>
        /// The defaults give a solid line of width 12. The points list is stored by reference, so
        /// later edits to that list show through Points.
        /// </summary>
        public static PolyLine Create(List<Latlng> points, Microsoft.Maui.Graphics.Color color,float width =12,bool isDottedLine=false)
        {
            return new PolyLine { Points = points, Color = color ,Width= width, IsDottedLine=isDottedLine };
        }
    }
}
