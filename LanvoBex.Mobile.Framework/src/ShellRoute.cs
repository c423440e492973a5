using System;

namespace LanvoBex.Mobile.Framework
{
    /// <summary>
    /// Shell 特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true,Inherited = false)]
    public class ShellRoute:Attribute
    {
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="route"></param>
        public ShellRoute( params string[] route)
        {
            // One attribute can carry several routes, and AllowMultiple allows repeats. With no
            // arguments, Route is an empty array, not null.
            Route = route;
        }

        /// <summary>
        /// route
        /// </summary>
        public string[] Route { get; }
    }
}
