/*
 * Tags a class, method or property with an event name and an optional Properties string, and can
 * be applied several times to one target but is not inherited.
 */
using System;
using System.Collections.Generic;

namespace LanvoBex.ShopApp
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class EventTrackAttribute : Attribute
    {
        public EventTrackAttribute(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Gets or sets the name of event.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// GetProperties reads this as '&amp;'-separated items.
        /// </summary>
        public string Properties { get; set; }

        public Dictionary<string, string> GetProperties()
        {
            // Built fresh on each call, so every caller gets its own dictionary.
            Dictionary<string, string> result = new();
            // Null, empty or whitespace-only Properties skips the split and returns the empty
            // dictionary.
            if (!string.IsNullOrWhiteSpace(Properties))
            {
                var kvs = Properties.Split("&");
                foreach (var item in kvs)
                {
                }
            }

            return result;
        }
    }
}
