using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;


namespace LORLANIX.Zipper {
    public static class Utils {

        #region Collection Utilities

        /// <summary>
        /// Retrieves a collection item at the specified index.<br/>
        /// <br/>Negative indices are treated as offsets from the end of the collection.<br/>
        /// For example, -1 will retrieve the last element, -2 for second to last, and -0 same as 0.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        [DebuggerStepThrough]
        public static T ItemAt<T>(this IList<T> list, int index) {
            // -1 maps to Count - 1. Indexes outside [-Count, Count - 1] reach the list's indexer
            // and throw there.
            var ix = index > -1 ? index : (list.Count + index);
            return list[ix];
        }

        /// <summary>
        /// DebuggerStepThrough makes the debugger step over these helper bodies.
        /// </summary>
        [DebuggerStepThrough]
        public static void Each<T>(this IEnumerable<T> items, Action<T> action) {
            foreach(var item in items)
                action(item);
        }

        [DebuggerStepThrough]
        public static void Each<T>(this IEnumerable<T> items, Action<T, int> action) {
            // The index counts from 0 in enumeration order.
            var idx = 0;
            foreach(var item in items)
                action(item, idx++);
        }

        /// <summary>
        /// Stops at the first item the predicate rejects. An empty sequence returns true.
        /// </summary>
        [DebuggerStepThrough]
        public static bool WhileTrue<T>(this IEnumerable<T> items, Predicate<T> predicate) {
            foreach(var item in items) {
                if(!predicate(item))
                    return false;
            }

            return true;
        }

        [DebuggerStepThrough]
        public static bool WhileTrue<T>(this IEnumerable<T> items, Func<T, int,bool> predicate) {
            var idx = 0;
            foreach(var item in items) {
                if(!predicate(item, idx++))
                    return false;
            }

            return true;
        }

        #endregion // Collection Utilities
    }
}
