namespace Zentevik.GALNENIA.SpeechExec.Core.Extensions
{
    using System;
    using System.Collections.Generic;

    public static class Extensions
    {
        /// <summary>
        /// Runs the action on each item, in order.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }
    }
}
