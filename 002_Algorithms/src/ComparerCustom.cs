/*
 * Orders values by a list of int key selectors taken in turn. The first key that differs decides
 * the order, and a descending comparer negates that result. Example: keys (level, id) on (3,7)
 * versus (3,5) tie on level, id gives 1, and descending returns -1.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 按若干排序键依次比较, 前一个键相等才比较下一个
/// </summary>
public class ComparerCustom<T> : IComparer<T>
{
    private List<Func<T, int>> mSortFun;
    private bool mIsAscending;

    public ComparerCustom(List<Func<T, int>> iSortFun, bool iIsAscending = true)
    {
        mSortFun = iSortFun;
        mIsAscending = iIsAscending;
    }

    public ComparerCustom(Func<T, int> iSortFun, bool iIsAscending = true)
        : this(new List<Func<T, int>> { iSortFun }, iIsAscending)
    {
    }

    public int Compare(T x, T y)
    {
        for (int i = 0; i < mSortFun.Count; i++)
        {
            int result = mSortFun[i](x).CompareTo(mSortFun[i](y));
            if (result != 0)
            {
                return mIsAscending ? result : -result;
            }
        }
        // Equal on every key, or an empty key list, means equal.
        return 0;
    }
}
