/*
 * Adds an in-place Fisher-Yates shuffle for any IList, using Unity's random generator.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static class MMLists
{
    public static void Shuffle<T>(this IList<T> ts)
    {
        var count = ts.Count;
        var last = count - 1;
        for (var i = 0; i < last; ++i)
        {
            // The integer Range excludes its upper bound, so r runs from i to count-1. Lists of 0
            // or 1 items are left unchanged.
            var r = UnityEngine.Random.Range(i, count);
            var tmp = ts[i];
            ts[i] = ts[r];
            ts[r] = tmp;
        }
    }
}
