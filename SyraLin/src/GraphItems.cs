/*
 * Typed collection of GraphItem values built on CollectionBase, where Contains matches on Date and
 * IntervalMetric and the index lookup returns null instead of throwing.
 */
using System.Collections;

namespace SyraLin
{
    public class GraphItems : CollectionBase
    {
        public int Add(syralin.stats.GraphItem _GraphItem)
        {
            return List.Add(_GraphItem);
        }
        public bool Contains(syralin.stats.GraphItem _GraphItem)
        {
            if (List == null) return false;
            for (int i = 0; i < List.Count; i++)
            {
                if (List[i] != null && ((syralin.stats.GraphItem)List[i]).Date == _GraphItem.Date && ((syralin.stats.GraphItem)List[i]).IntervalMetric == _GraphItem.IntervalMetric)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Returns null for an out-of-range i, such as -1 or Count.
        /// </summary>
        public object IndexOf(int i)
        {
            if (List == null) return null;
            if (i < 0 || List.Count <= i) return null;
            return List[i];
        }
    }
}
