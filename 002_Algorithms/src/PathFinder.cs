/*
 * Finds walkable routes on a per-cell copy of a GameMap's grid marks. FindPath maps world
 * positions to cell indices and runs an eight-direction A* over the cells in SearchCells. It then
 * turns the cell chain into cell-centre waypoints and can drop any waypoint that a sampled
 * straight line skips safely. Passability is shared state: mMarks holds one mark per cell, and
 * mMarkActive decides whether a breakable-object mark blocks. SetBrokenObjBlockData and SetMark
 * therefore change later searches without rebuilding anything. When the map or its grid data is
 * missing, mMarks stays null and every query treats the world as open.
 */
using System.Collections.Generic;
using Algorithms;
using UnityEngine;

/// <summary>
/// 战斗地图的寻路: 在GameMap的格子上做A*(八方向, 不切角)
/// 格子标识: 0 可通过, 1 阻挡, Mark_BrokenStart~Mark_BrokenEnd 破坏物的阻挡(该标识启用时阻挡)
/// 地图没有载入时到处可走
/// </summary>
public class PathFinder
{
    public const int Mark_Pass = 0;
    public const int Mark_BrokenStart = 2;
    public const int Mark_BrokenEnd = 255;

    private const int COST_STRAIGHT = 10;
    /// <summary>
    /// Step costs are scaled by 10 so a diagonal (about 10 times the square root of 2) stays an
    /// integer; Heuristic uses the same pair.
    /// </summary>
    private const int COST_DIAGONAL = 14;

    /// <summary>
    /// 开放列表里的格子与它的估计总代价
    /// </summary>
    private struct OpenCell
    {
        public int cell;
        public int cost;
    }

    private class CostComparer : IComparer<OpenCell>
    {
        public int Compare(OpenCell a, OpenCell b)
        {
            return a.cost.CompareTo(b.cost);
        }
    }

    private int mWidth;
    private int mHeight;
    private int mCellWidth;
    private int mCellHeight;
    private byte[] mMarks;
    /// <summary>
    /// Sized 256 so any byte mark can index it; only entries from Mark_BrokenStart up are ever set.
    /// </summary>
    private bool[] mMarkActive = new bool[Mark_BrokenEnd + 1];

    public PathFinder(GameMap iMap)
    {
        if (iMap == null || iMap.GetMapGridData() == null)
        {
            return;
        }
        mWidth = iMap.GridWidthCount;
        mHeight = iMap.GridHeightCount;
        mCellWidth = iMap.GridWidth();
        mCellHeight = iMap.GridHeight();
        // Row-major layout, index = row * mWidth + column, shared by GetIndex, GetCellCenter and
        // SearchCells.
        mMarks = new byte[mWidth * mHeight];
        for (int i = 0; i < mMarks.Length; i++)
        {
            mMarks[i] = iMap.GetGridValue(i);
        }
    }

    /// <summary>
    /// 设置破坏物占的格子, iFlag为破坏物的阻挡是否启用
    /// </summary>
    public void SetBrokenObjBlockData(List<NpcEntity> iEntityList, bool iFlag)
    {
        if (iEntityList == null)
        {
            return;
        }
        foreach (NpcEntity _Entity in iEntityList)
        {
            int _Mark = _Entity.MarkID;
            // Marks 0 and 1 are fixed terrain, so only breakable-object marks are written into the
            // grid.
            if (_Mark < Mark_BrokenStart || _Mark > Mark_BrokenEnd)
            {
                continue;
            }
            if (mMarks != null && _Entity.BlockList != null)
            {
                foreach (int _Index in _Entity.BlockList)
                {
                    if (_Index >= 0 && _Index < mMarks.Length)
                    {
                        // Overwrites whatever the cell held, including a fixed block of 1.
                        mMarks[_Index] = (byte)_Mark;
                    }
                }
            }
            // Set even when mMarks is null or BlockList is empty; every entity sharing a mark gets
            // the same flag from one call.
            mMarkActive[_Mark] = iFlag;
        }
    }

    /// <summary>
    /// 启用或停用某个破坏物标识的阻挡
    /// </summary>
    public void SetMark(int iMarkID, bool iFlag)
    {
        if (iMarkID >= Mark_BrokenStart && iMarkID <= Mark_BrokenEnd)
        {
            mMarkActive[iMarkID] = iFlag;
        }
    }

    /// <summary>
    /// 位置能否通过, 地图外不能通过
    /// </summary>
    public bool IsPass(Vector3 iPosition)
    {
        if (mMarks == null)
        {
            return true;
        }
        int _Index = GetIndex(iPosition);
        // GetIndex returns -1 for points off the grid, and those count as blocked.
        return _Index >= 0 && IsPass(_Index);
    }

    private bool IsPass(int iIndex)
    {
        byte _Mark = mMarks[iIndex];
        if (_Mark == Mark_Pass)
        {
            return true;
        }
        // Reached for marks 2 to 255, which always fit mMarkActive. Mark 1 falls through to
        // blocked.
        if (_Mark >= Mark_BrokenStart)
        {
            return !mMarkActive[_Mark];
        }
        return false;
    }

    private int GetIndex(Vector3 iPosition)
    {
        ServerPoint _Point = new ServerPoint(iPosition);
        // Negative coordinates are rejected before dividing, because integer division would
        // truncate, for example, -30 / 50 to column 0 and land inside the grid.
        if (_Point.x < 0 || _Point.y < 0)
        {
            return -1;
        }
        // With a cell width of 50, x = 120 gives column 2. On a 10-column grid, x = 500 gives
        // column 10 and is rejected below.
        int _Column = _Point.x / mCellWidth;
        int _Row = _Point.y / mCellHeight;
        if (_Column >= mWidth || _Row >= mHeight)
        {
            return -1;
        }
        return _Row * mWidth + _Column;
    }

    private Vector3 GetCellCenter(int iIndex)
    {
        int _Column = iIndex % mWidth;
        int _Row = iIndex / mWidth;
        // Centre in integer server units; odd cell sizes round down, so a width of 45 gives an
        // offset of 22.
        return new ServerPoint(_Column * mCellWidth + mCellWidth / 2, _Row * mCellHeight + mCellHeight / 2).UnityPosition;
    }

    /// <summary>
    /// 寻找从iStart到iEnd的路径, 路径点(不含起点, 最后一点是iEnd)放进oPath
    /// iSmooth为true时去掉能直线走到的中间点
    /// 终点不能通过或走不到时返回false
    /// </summary>
    public bool FindPath(Vector3 iStart, Vector3 iEnd, ref Queue<Vector3> oPath, bool iSmooth)
    {
        if (oPath == null)
        {
            // The caller may pass null; a new queue is created and handed back through ref.
            oPath = new Queue<Vector3>();
        }
        oPath.Clear();
        if (mMarks == null)
        {
            // Without a grid the route is a single straight step to iEnd.
            oPath.Enqueue(iEnd);
            return true;
        }

        int _Start = GetIndex(iStart);
        int _End = GetIndex(iEnd);
        // Only the end cell is tested for passability; the start cell only has to lie on the grid.
        if (_Start < 0 || _End < 0 || !IsPass(_End))
        {
            return false;
        }

        List<int> _Cells = SearchCells(_Start, _End);
        if (_Cells == null)
        {
            return false;
        }

        List<Vector3> _Points = new List<Vector3>();
        _Points.Add(iStart);
        // The first and last cells are replaced by the exact iStart and iEnd, so cell centres are
        // used only in between. When start and end share a cell, _Cells has one entry and _Points
        // is just [iStart, iEnd].
        for (int i = 1; i < _Cells.Count - 1; i++)
        {
            _Points.Add(GetCellCenter(_Cells[i]));
        }
        _Points.Add(iEnd);

        if (iSmooth)
        {
            List<Vector3> _Smooth = new List<Vector3>();
            int _From = 0;
            while (_From < _Points.Count - 1)
            {
                int _To = _Points.Count - 1;
                // Greedy: from each kept point, try the farthest remaining point first and back
                // off until a straight line is clear. An adjacent point is accepted without a
                // test. Example with P0..P4: if P0→P4 and P0→P3 fail but P0→P2 passes, P2 is kept
                // and the scan restarts from P2.
                while (_To > _From + 1 && !IsLinePass(_Points[_From], _Points[_To]))
                {
                    _To--;
                }
                // Only targets are added, so the start point never appears in oPath and the last
                // entry is always iEnd.
                _Smooth.Add(_Points[_To]);
                _From = _To;
            }
            foreach (Vector3 _Point in _Smooth)
            {
                oPath.Enqueue(_Point);
            }
        }
        else
        {
            // Index 0 is iStart and is skipped, matching the smoothed output.
            for (int i = 1; i < _Points.Count; i++)
            {
                oPath.Enqueue(_Points[i]);
            }
        }
        return true;
    }

    /// <summary>
    /// A*搜索, 返回从起点格到终点格的格子序列, 走不到时返回null
    /// </summary>
    private List<int> SearchCells(int iStart, int iEnd)
    {
        int _Count = mMarks.Length;
        // _Cost holds the best known cost from the start, _Parent the predecessor used to rebuild
        // the path, and _Closed the cells already expanded.
        int[] _Cost = new int[_Count];
        int[] _Parent = new int[_Count];
        bool[] _Closed = new bool[_Count];
        for (int i = 0; i < _Count; i++)
        {
            _Cost[i] = int.MaxValue;
            _Parent[i] = -1;
        }

        // Entries are ordered through CostComparer on estimated total cost only; the cell index
        // plays no part.
        HeapPriorityQueue<OpenCell> _Open = new HeapPriorityQueue<OpenCell>(new CostComparer());
        _Cost[iStart] = 0;
        _Open.Push(NewOpenCell(iStart, Heuristic(iStart, iEnd)));

        while (_Open.Count > 0)
        {
            int _Current = _Open.Pop().cell;
            // A cell can be pushed several times when a cheaper route to it turns up later. Stale
            // entries are skipped here instead of being removed from the heap.
            if (_Closed[_Current])
            {
                continue;
            }
            if (_Current == iEnd)
            {
                List<int> _Cells = new List<int>();
                // Walks parents back to the start, whose parent stays -1; Insert(0) yields
                // start-first order.
                for (int _Cell = iEnd; _Cell != -1; _Cell = _Parent[_Cell])
                {
                    _Cells.Insert(0, _Cell);
                }
                return _Cells;
            }
            _Closed[_Current] = true;

            int _Column = _Current % mWidth;
            int _Row = _Current / mWidth;
            for (int _DY = -1; _DY <= 1; _DY++)
            {
                for (int _DX = -1; _DX <= 1; _DX++)
                {
                    if (_DX == 0 && _DY == 0)
                    {
                        continue;
                    }
                    int _X = _Column + _DX;
                    int _Y = _Row + _DY;
                    if (_X < 0 || _Y < 0 || _X >= mWidth || _Y >= mHeight)
                    {
                        continue;
                    }
                    int _Next = _Y * mWidth + _X;
                    if (_Closed[_Next] || !IsPass(_Next))
                    {
                        continue;
                    }
                    bool _Diagonal = _DX != 0 && _DY != 0;
                    // 斜走时两边都要能通过, 不切墙角
                    if (_Diagonal && (!IsPass(_Row * mWidth + _X) || !IsPass(_Y * mWidth + _Column)))
                    {
                        continue;
                    }
                    int _NewCost = _Cost[_Current] + (_Diagonal ? COST_DIAGONAL : COST_STRAIGHT);
                    if (_NewCost < _Cost[_Next])
                    {
                        _Cost[_Next] = _NewCost;
                        _Parent[_Next] = _Current;
                        // Priority is the cost so far plus the octile estimate to the end.
                        _Open.Push(NewOpenCell(_Next, _NewCost + Heuristic(_Next, iEnd)));
                    }
                }
            }
        }
        return null;
    }

    private static OpenCell NewOpenCell(int iCell, int iCost)
    {
        OpenCell _Open = new OpenCell();
        _Open.cell = iCell;
        _Open.cost = iCost;
        return _Open;
    }

    private int Heuristic(int iFrom, int iTo)
    {
        int _DX = Mathf.Abs(iFrom % mWidth - iTo % mWidth);
        int _DY = Mathf.Abs(iFrom / mWidth - iTo / mWidth);
        // Octile distance: 10 per straight step, minus 6 for each pair of steps merged into one
        // diagonal. For dx = 3 and dy = 1 this gives 10 * 4 - 6 * 1 = 34, which is one diagonal
        // plus two straight moves.
        return COST_STRAIGHT * (_DX + _DY) + (COST_DIAGONAL - 2 * COST_STRAIGHT) * System.Math.Min(_DX, _DY);
    }

    private bool IsLinePass(Vector3 iFrom, Vector3 iTo)
    {
        float _Distance = Vector3.Distance(iFrom, iTo);
        // Fixed sampling step derived from the smaller cell dimension; every sampled point must be
        // passable.
        float _Step = System.Math.Min(mCellWidth, mCellHeight) / 100f / 4f;
        for (float _Length = 0; _Length <= _Distance; _Length += _Step)
        {
            // Guards zero length: identical points sample only t = 1.
            if (!IsPass(Vector3.Lerp(iFrom, iTo, _Distance > 0 ? _Length / _Distance : 1)))
            {
                return false;
            }
        }
        // The loop can stop short of the exact end point, so iTo is tested on its own.
        return IsPass(iTo);
    }
}
