/*
 * Places each newly added visible view in the next grid cell, row by row. Hidden children and
 * elements that are not views get no cell. A row is appended when the cell falls below the last
 * defined row.
 */
using System.Linq;
using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Framework.Control
{
    public class AutoFillGrid : Grid
    {
        protected override void OnChildAdded(Element child)
        {
            // Hidden or non-view children skip placement but still reach the base handler.
            if (!(child is View view) || !view.IsVisible)
            {
                base.OnChildAdded(child);
                return;
            }

            OnNewChildSet(view);

            base.OnChildAdded(child);
        }

        private void OnNewChildSet(View child)
        {
            var visibleChildren = Children.Where(c => ((View)c).IsVisible).ToArray();
            // This index assumes the new child is already the last visible entry in Children.
            int index = visibleChildren.Length - 1;

            // With 3 columns, the fifth visible child has index 4, giving column 1 and row 1. Zero
            // column definitions are treated as one column.
            var columnItemCount = System.Math.Max(1, ColumnDefinitions.Count);
            int column = index % columnItemCount;
            int row = index / columnItemCount;

            var existCount = RowDefinitions.Count;
            if (row > existCount - 1)
            {
                // A new row copies the last row's height, or uses Auto when no rows exist.
                var last = existCount > 0 ? RowDefinitions[existCount - 1] : null;
                RowDefinitions.Add(new RowDefinition {Height = last != null ? last.Height : GridLength.Auto});
            }

            SetColumn((BindableObject)child, column);
            SetRow((BindableObject)child, row);
        }
    }
}
