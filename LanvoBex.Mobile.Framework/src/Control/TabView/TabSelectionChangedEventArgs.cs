/*
 * Carries the index TabView selected when its SelectionChanged event fires; the event is raised
 * only when the index actually changed.
 */
using System;

namespace LanvoBex.Mobile.Framework.Control.TabView
{
    /// <summary>
    /// Tab 选中项变化参数
    /// </summary>
    public class TabSelectionChangedEventArgs : EventArgs
    {
        public TabSelectionChangedEventArgs(int newPosition)
        {
            NewPosition = newPosition;
        }

        /// <summary>
        /// 新选中的位置
        /// </summary>
        public int NewPosition { get; }
    }
}
