/*
 * Models a rectangular tactical map as a grid of cells and answers movement, range, route, spawn
 * and line-of-sight questions about it. The constructor keeps the caller's cells array, where
 * cells[x][y] holds a CellState, and Rebuild turns it into one Node per cell. Each Node carries
 * three bit masks of neighbor links: every in-bounds neighbor, neighbors a unit may step onto, and
 * neighbors an attack may reach. Route search (A*), range search and nearest-cell search walk
 * those masks through Node.GetNeighbor, so they see cell states only as of the last Rebuild.
 * GetState, SetState and the visibility tracers read the cells array directly. Three point sets,
 * which classify cells by their missing links, are filled once at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Components.Tactical
{
    /// <summary>
    /// Holds both the raw cell states and the nodes derived from them. After SetState the two can
    /// disagree until Rebuild runs again.
    /// </summary>
    public sealed class MoveGraph
    {
        /// <summary>
        /// The Low-level cell states according to the zone layers.
        /// </summary>
        private readonly CellState[][] cells;

        /// <summary>
        /// The width of the graph.
        /// </summary>
        private readonly int gridWidth;

        /// <summary>
        /// The height of the graph.
        /// </summary>
        private readonly int gridHeight;

        /// <summary>
        /// The move graph by nodes.
        /// </summary>
        private readonly Node[] nodes;

        /// <summary>
        /// Points that lack at least one of the four orthogonal move links. This includes every
        /// border cell and any cell next to a non-clear cell of any kind, not only static ones.
        /// </summary>
        private readonly HashSet<Point> pointsNearStaticObstacles;

        /// <summary>
        /// Points where, for some orthogonal direction and its two flanking diagonals, the only
        /// move link present is one of those diagonals; see FindPointsNearObstaclesAndEdges.
        /// </summary>
        private readonly HashSet<Point> pointsNearStaticObstacleEdges;

        /// <summary>
        /// Clear points that have all four orthogonal move links but lack at least one diagonal
        /// link, meaning a non-clear cell touches them only at a corner.
        /// </summary>
        private readonly HashSet<Point> pointsNearStaticObstaclesEndArea;

        /// <summary>
        /// Gets the <see cref="Node"/> at the specified coordinates.
        /// </summary>
        /// <param name="x">The X coordinate.</param>
        /// <param name="y">The y coordinate.</param>
        private Node this[int x, int y]
        {
            // Row-major lookup matching the order in which Rebuild fills nodes: for width 10, (3,
            // 2) maps to index 2 * 10 + 3 = 23. The coordinates are neither clamped nor checked,
            // so callers pass in-grid values.
            get { return this.nodes[y * this.gridWidth + x]; }
        }

        /// <summary>
        /// Gets the <see cref="Node"/> at the specified <see cref="Point"/>.
        /// </summary>
        /// <param name="point">The <see cref="Point"/>.</param>
        private Node this[Point point]
        {
            // Same row-major mapping as the x, y indexer, for callers that already hold a Point.
            get { return this.nodes[point.Y * this.gridWidth + point.X]; }
        }

        /// <summary>
        /// Width counts x positions, which is the outer array length, because cells are indexed as
        /// cells[x][y].
        /// </summary>
        public int Width
        {
            get { return this.gridWidth; }
        }

        public int Height
        {
            get { return this.gridHeight; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MoveGraph"/> class.
        /// </summary>
        /// <param name="cells">The cells representation of the game map.</param>
        public MoveGraph(CellState[][] cells)
        {
            // The outer array is indexed by x and each inner array by y, so the width comes from
            // the outer length and the height from the first column. An empty outer array throws
            // on cells[0]. Every column needs at least that many entries, because Rebuild reads
            // cells[x][y] across the whole rectangle.
            this.gridWidth = cells.Length;
            this.gridHeight = cells[0].Length;
            // The array is kept by reference, not copied. SetState therefore writes into the
            // caller's array, and changes made through that array show up in GetState and in the
            // next Rebuild.
            this.cells = cells;
            this.nodes = new Node[this.gridWidth * this.gridHeight];

            this.pointsNearStaticObstacleEdges = new HashSet<Point>();
            this.pointsNearStaticObstacles = new HashSet<Point>();
            this.pointsNearStaticObstaclesEndArea = new HashSet<Point>();

            // Rebuild must run before FindPointsNearObstaclesAndEdges, which reads the MoveEdges
            // of the nodes Rebuild creates.
            Rebuild();

            FindPointsNearObstaclesAndEdges();
        }

        /// <summary>
        /// Rebuilds <see cref="MoveGraph"/> from the <see cref="CellState"/> array.
        /// </summary>
        public void Rebuild()
        {
            // index advances in the same y-outer, x-inner order as the indexers' y * width + x
            // formula, so nodes[index] is the node at (x, y).
            int index = 0;
            for (var y = 0; y < this.gridHeight; y++)
            {
                for (var x = 0; x < this.gridWidth; x++)
                {
                    // gridEdges gets every in-bounds neighbor, moveEdges only Clear neighbors, and
                    // attackEdges neighbors that are Clear or a small obstacle of either kind.
                    // Large obstacles and any other state add only the grid link. The masks depend
                    // on the neighbors' states, not on this cell's own state, so an obstacle cell
                    // still gets links out to its clear neighbors.
                    Directions moveEdges = Directions.None;
                    Directions gridEdges = Directions.None;
                    Directions attackEdges = Directions.None;

                    // Orthogonal neighbors are handled first because the diagonal cases below test
                    // these moveEdges bits.
                    if (x != 0)
                    {
                        gridEdges |= Directions.Left;
                        switch (this.cells[x - 1][y])
                        {
                            case CellState.Clear:
                                moveEdges |= Directions.Left;
                                attackEdges |= Directions.Left;
                                break;
                            case CellState.SmallStaticObstacle:
                            case CellState.SmallDynamicObstacle:
                                attackEdges |= Directions.Left;
                                break;
                        }
                    }

                    if (x != this.gridWidth - 1)
                    {
                        gridEdges |= Directions.Right;
                        switch (this.cells[x + 1][y])
                        {
                            case CellState.Clear:
                                moveEdges |= Directions.Right;
                                attackEdges |= Directions.Right;
                                break;
                            case CellState.SmallStaticObstacle:
                            case CellState.SmallDynamicObstacle:
                                attackEdges |= Directions.Right;
                                break;
                        }
                    }
                    
                    if (y != 0) 
                    {
                        gridEdges |= Directions.Top;
                        switch (this.cells[x][y - 1])
                        {
                            case CellState.Clear:
                                moveEdges |= Directions.Top;
                                attackEdges |= Directions.Top;
                                break;
                            case CellState.SmallStaticObstacle:
                            case CellState.SmallDynamicObstacle:
                                attackEdges |= Directions.Top;
                                break;
                        }
                    }

                    if (y != this.gridHeight - 1)
                    {
                        gridEdges |= Directions.Bottom;

                        switch (this.cells[x][y + 1])
                        {
                            case CellState.Clear:
                                moveEdges |= Directions.Bottom;
                                attackEdges |= Directions.Bottom;
                                break;
                            case CellState.SmallStaticObstacle:
                            case CellState.SmallDynamicObstacle:
                                attackEdges |= Directions.Bottom;
                                break;
                        }
                    }

                    // A diagonal move link needs the diagonal cell to be clear and both flanking
                    // orthogonal moves to be set already, so no step cuts a blocked corner. For
                    // (5,5) with (4,5) blocked, TopLeft to (4,4) is left out of moveEdges even
                    // when (4,4) is clear. Attack links ignore the flanking cells.
                    if (x != 0 && y != 0)
                    {
                        gridEdges |= Directions.TopLeft;
                        switch (this.cells[x - 1][y - 1])
                        {
                            case CellState.Clear:
                                if ((moveEdges & (Directions.Top | Directions.Left)) == (Directions.Top | Directions.Left))
                                {
                                    moveEdges |= Directions.TopLeft;
                                }

                                attackEdges |= Directions.TopLeft;
                                break;
                            case CellState.SmallStaticObstacle:
                            case CellState.SmallDynamicObstacle:
                                attackEdges |= Directions.TopLeft;
                                break;
                        }
                    }

                    if (x != this.gridWidth - 1 && y != 0)
                    {
                        gridEdges |= Directions.TopRight;
                        switch (this.cells[x + 1][y - 1])
                        {
                            case CellState.Clear:
                                if ((moveEdges & (Directions.Top | Directions.Right)) == (Directions.Top | Directions.Right))
                                {
                                    moveEdges |= Directions.TopRight;
                                }

                                attackEdges |= Directions.TopRight;
                                break;
                            case CellState.SmallStaticObstacle:
                            case CellState.SmallDynamicObstacle:
                                attackEdges |= Directions.TopRight;
                                break;
                        }
                    }

                    if (x != 0 && y != this.gridHeight - 1)
                    {
                        gridEdges |= Directions.BottomLeft;
                        switch (this.cells[x - 1][y + 1])
                        {
                            case CellState.Clear:
                                if ((moveEdges & (Directions.Bottom | Directions.Left)) == (Directions.Bottom | Directions.Left))
                                {
                                    moveEdges |= Directions.BottomLeft;
                                }

                                attackEdges |= Directions.BottomLeft;
                                break;
                            case CellState.SmallStaticObstacle:
                            case CellState.SmallDynamicObstacle:
                                attackEdges |= Directions.BottomLeft;
                                break;
                        }
                    }

                    if (x != this.gridWidth - 1 && y != this.gridHeight - 1)
                    {
                        gridEdges |= Directions.BottomRight;
                        switch (this.cells[x + 1][y + 1])
                        {
                            case CellState.Clear:
                                if ((moveEdges & (Directions.Bottom | Directions.Right)) == (Directions.Bottom | Directions.Right))
                                {
                                    moveEdges |= Directions.BottomRight;
                                }

                                attackEdges |= Directions.BottomRight;
                                break;
                            case CellState.SmallStaticObstacle:
                            case CellState.SmallDynamicObstacle:
                                attackEdges |= Directions.BottomRight;
                                break;
                        }
                    }

                    // Nodes are rebuilt from scratch here; the three point sets are not refreshed
                    // by this method.
                    this.nodes[index++] = new Node(x, y, attackEdges, moveEdges, gridEdges);
                }
            }
        }

        /// <summary>
        /// Sorts every cell by its move links into the three point sets. The sets are cleared
        /// first, so the result depends only on the current nodes. Only the constructor calls this,
        /// after Rebuild.
        /// </summary>
        private void FindPointsNearObstaclesAndEdges()
        {
            this.pointsNearStaticObstacles.Clear();
            this.pointsNearStaticObstacleEdges.Clear();
            this.pointsNearStaticObstaclesEndArea.Clear();

            for (var y = 0; y < this.gridHeight; y++)
            {
                for (var x = 0; x < this.gridWidth; x++)
                {
                    var node = this[x, y];
                    var point = new Point(x, y);
                    var moveEdges = node.MoveEdges;

                    // Any missing orthogonal move link puts the point in
                    // pointsNearStaticObstacles. A cell at x = 0 has no Left link and so always
                    // lands here.
                    if (
                        !((moveEdges & (Directions.Top | Directions.Bottom | Directions.Right | Directions.Left))
                          == (Directions.Top | Directions.Bottom | Directions.Right | Directions.Left)))
                    {
                        this.pointsNearStaticObstacles.Add(point);
                    }

                    // Only clear cells can enter the end-area set, and only when all four
                    // orthogonals are open but some diagonal is not, meaning a blocked cell
                    // touches this one only at a corner.
                    if (GetState(point) == CellState.Clear)
                    {
                        if (((moveEdges & Directions.BottomLeft) != Directions.BottomLeft
                             || (moveEdges & Directions.BottomRight) != Directions.BottomRight
                             || (moveEdges & Directions.TopLeft) != Directions.TopLeft
                             || (moveEdges & Directions.TopRight) != Directions.TopRight) &&
                            ((moveEdges & Directions.Bottom) == Directions.Bottom
                             && (moveEdges & Directions.Top) == Directions.Top
                             && (moveEdges & Directions.Left) == Directions.Left
                             && (moveEdges & Directions.Right) == Directions.Right))
                        {
                            this.pointsNearStaticObstaclesEndArea.Add(point);
                        }
                    }

                    // The point is added when, for some orthogonal direction, masking moveEdges
                    // with that direction and its two flanking diagonals leaves exactly one
                    // diagonal bit. For example, Bottom|BottomRight|BottomLeft masked down to
                    // BottomLeft alone qualifies. The eight comparisons cover each of the four
                    // groups with each of its two diagonals.
                    if (
                        !((moveEdges & (Directions.Bottom | Directions.BottomRight | Directions.BottomLeft)) != Directions.BottomLeft
                        && (moveEdges & (Directions.Bottom | Directions.BottomRight | Directions.BottomLeft)) != Directions.BottomRight
                        && (moveEdges & (Directions.Top | Directions.TopRight | Directions.TopLeft)) != Directions.TopLeft
                        && (moveEdges & (Directions.Top | Directions.TopRight | Directions.TopLeft)) != Directions.TopRight
                        && (moveEdges & (Directions.Right | Directions.TopRight | Directions.BottomRight)) != Directions.TopRight
                        && (moveEdges & (Directions.Right | Directions.TopRight | Directions.BottomRight)) != Directions.BottomRight
                        && (moveEdges & (Directions.Left | Directions.TopLeft | Directions.BottomLeft)) != Directions.TopLeft) ||
                        (moveEdges & (Directions.Left | Directions.TopLeft | Directions.BottomLeft)) == Directions.BottomLeft)
                    {
                        this.pointsNearStaticObstacleEdges.Add(point);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the state of the specified point.
        /// </summary>
        /// <param name="position">Position.</param>
        /// <param name="state">State.</param>
        public void SetState(Point position, CellState state)
        {
            // Out-of-range positions are moved to the nearest border cell rather than rejected: on
            // a 10 by 10 grid, (-3, 12) writes to (0, 9). Only the cells array changes; node links
            // keep their old values until Rebuild is called.
            position = Clamp(position);

            this.cells[position.X][position.Y] = state;
        }

        public CellState GetState(Point position)
        {
            // Reads are clamped the same way, so any Point yields a state. The Is* predicates
            // below check IsInBounds first instead, so they report false outside the grid.
            position = Clamp(position);

            return this.cells[position.X][position.Y];
        }

        /// <summary>
        /// Returns true when, walking the line back from the target, small static obstacles stand
        /// just in front of the target and are followed by a clear or small dynamic cell. Large
        /// obstacles and other states along the way are skipped without effect.
        /// </summary>
        public bool HaveObstacleInLine(Point start, Point target)
        {
            var line = GetLine(start, target);
            // Two points or fewer means start and target are the same or adjacent, so there is no
            // cell in between.
            if (line.Count <= 2)
                return false;

            var lastIndex = line.Count - 1;
            var hasStaticObstacle = false;
            // Both endpoints are excluded; i runs from the cell beside the target toward the cell
            // beside the start. For the line S, C, X, T with X small static, the flag is set at X
            // and the method returns true at clear C. For S, X, T the loop ends after X and
            // returns false. It also returns false at once if the first interior cell from the
            // target is clear.
            for (var i = lastIndex - 1; i > 0; i--)
            {
                switch (GetState(line[i]))
                {
                    case CellState.Clear:
                    case CellState.SmallDynamicObstacle:
                        if (!hasStaticObstacle)
                            return false;
                        return true;
                    case CellState.SmallStaticObstacle:
                        hasStaticObstacle = true;
                        break;
                }
            }

            // Reached when every interior cell is a small static obstacle or a state the switch
            // ignores.
            return false;
        }

        /// <summary>
        ///     Searches clear tile for object spawn.
        /// </summary>
        /// <param name="startingPoint">The place to spawn from.</param>
        /// <param name="spawnVector">The spawn vector.</param>
        /// <returns></returns>
        public Point FindSpawnLocation(Point startingPoint, Point spawnVector)
        {
            // The start is clamped into the grid first, so a request from off the map begins at
            // the nearest border cell.
            startingPoint = Clamp(startingPoint);
            // With a non-zero vector, the cells start, start + v, start + 2v and so on are tried
            // while in bounds, and the first clear one wins. From (2, 2) with v = (1, 0) on a
            // width-10 grid, that covers (2, 2) through (9, 2). The loop is do-while, so the start
            // itself is checked before any step.
            if (spawnVector != Point.Zero)
            {
                var summary = startingPoint;
                do
                {
                    if (GetState(summary) == CellState.Clear)
                        return summary;

                    summary += spawnVector;
                }
                while (IsInBounds(summary));
            }

            // Reached when the vector is zero or the ray left the grid without finding a clear
            // cell. WaveFindCell then searches outward along grid links, passing over obstacles,
            // and throws InvalidOperationException if no clear cell turns up within its wave
            // limit.
            return WaveFindCell(CellState.Clear, MoveMode.Grid, startingPoint);
        }

        /// <summary>
        /// Clamps the specified <see cref="Point"/> in grid bounds.
        /// </summary>
        /// <param name="point">The point.</param>
        public Point Clamp(Point point)
        {
            // Point is a value type (it is used as Point?), so these assignments change only the
            // local copy that is returned.
            if (point.X < 0) point.X = 0;
            if (point.X >= this.gridWidth) point.X = this.gridWidth - 1;
            if (point.Y < 0) point.Y = 0;
            if (point.Y >= this.gridHeight) point.Y = this.gridHeight - 1;

            return point;
        }

        public bool IsInBounds(Point point)
        {
            // Unlike Clamp, this rejects rather than corrects; the Is* predicates below rely on it
            // so that off-grid points report false.
            return point.X >= 0 && point.X < this.gridWidth && point.Y >= 0 && point.Y < this.gridHeight;
        }
        public bool IsOutOfBounds(Point point)
        {
            return !this.IsInBounds(point);
        }

        /// <summary>
        /// Out-of-bounds points count as no obstacle, whereas GetState would read the nearest
        /// border cell.
        /// </summary>
        public bool IsLargeObstacle(Point point)
        {
            if (IsInBounds(point)) 
            {
                var state = GetState(point);

                return state == CellState.LargeStaticObstacle || state == CellState.LargeDynamicObstacle;
            }

            return false;
        }
        public bool IsSmallObstacle(Point point)
        {
            if (IsInBounds(point))
            {
                var state = GetState(point);

                return state == CellState.SmallStaticObstacle || state == CellState.SmallDynamicObstacle;
            }

            return false;
        }
        public bool IsClear(Point point)
        {
            // Off the grid this returns false, so an off-map point is neither clear nor any kind
            // of obstacle under these predicates.
            return IsInBounds(point) ? GetState(point) == CellState.Clear : false;
        }
        public bool IsStaticObstacle(Point point)
        {
            if (IsInBounds(point))
            {
                var state = GetState(point);

                return state == CellState.LargeStaticObstacle || state == CellState.SmallStaticObstacle;
            }

            return false;
        }
        public bool IsDynamicObstacle(Point point)
        {
            if (IsInBounds(point))
            {
                var state = GetState(point);

                return state == CellState.LargeDynamicObstacle || state == CellState.SmallDynamicObstacle;
            }

            return false;
        }
        public bool IsLargeStaticObstacle(Point point)
        {
            return IsInBounds(point) ? GetState(point) == CellState.LargeStaticObstacle : false;
        }
        public bool IsSmallStaticObstacle(Point point)
        {
            return IsInBounds(point) ? GetState(point) == CellState.SmallStaticObstacle : false;
        }

        /// <summary>
        /// Gets the movement route from the starting point to the destination.
        /// </summary>
        /// <param name="startingPoint">Starting position point.</param>
        /// <param name="destinationPoint">Destination position.</param>
        public List<Point> GetMovementRoute(Point startingPoint, Point destinationPoint)
        {
            // Routes follow move links only, so diagonal steps never cut a blocked corner. Only
            // the start is clamped, so a destination outside the grid is never reached and the
            // search returns null after exhausting every reachable cell. Otherwise the list runs
            // from start to destination inclusive.
            var route = FindRoute(startingPoint, destinationPoint, MoveMode.Move);

            return route;
        }

        /// <summary>
        /// Returns every cell reachable in at most distance steps over move links, with a diagonal
        /// step costing the same as an orthogonal one. The start is always included, even when it
        /// is not clear. For example, distance 1 on open ground returns the start and its eight
        /// neighbors, nine points in all.
        /// </summary>
        public HashSet<Point> GetMovementRange(Point startingPoint, int distance)
        {
            if (distance < 0)
                throw new ArgumentOutOfRangeException("distance");

            startingPoint = Clamp(startingPoint);

            // Zero returns the start alone without running the wave search.
            if (distance == 0)
                return new HashSet<Point> {startingPoint};

            return WaveFindCells(MoveMode.Move, startingPoint, distance);
        }

        /// <summary>
        /// Returns the clamped start plus every cell seen on the way to each in-grid destination,
        /// minus the destinations whose line is blocked. Lines are traced with
        /// TracePointVisibilityBresenham, so cells before a blocking cell stay in the result even
        /// when their destination is dropped.
        /// </summary>
        public HashSet<Point> TraceVisibility(Point startingPoint, HashSet<Point> destinationPoints, ZoneLayer layer)
        {
            if (destinationPoints == null)
                throw new ArgumentNullException("destinationPoints");

            startingPoint = Clamp(startingPoint);
            // The start is in the result even if it is an obstacle or is not among the
            // destinations.
            var visibilityPoints = new HashSet<Point> {startingPoint};
            var obstructedPoints = new HashSet<Point>();

            foreach (var destinationPoint in destinationPoints)
            {
                // Off-grid destinations are ignored rather than clamped, so they never appear in
                // the result.
                if (!IsInBounds(destinationPoint))
                    continue;

                // The Air layer skips tracing: IsObstacle never blocks on Air for the states it
                // handles, so each in-grid destination is simply added.
                if (layer == ZoneLayer.Air)
                {
                    visibilityPoints.Add(destinationPoint);
                    continue;
                }

                // The tracer adds each unblocked cell it passes, including the destination, to
                // visibilityPoints. A non-null result is the first blocking cell, which is not
                // added.
                var obstruction = TracePointVisibilityBresenham(startingPoint, destinationPoint, visibilityPoints, layer);
                if (obstruction!= null)
                    obstructedPoints.Add(destinationPoint);
            }

            // Removal happens after all lines are traced, so a destination blocked on its own line
            // is dropped even if another line passed through it.
            visibilityPoints.ExceptWith(obstructedPoints);

            return visibilityPoints;
        }

        /// <summary>
        /// Integer Bresenham line for all eight octants, returning both endpoints and every cell
        /// between them in walking order. For example, (0, 0) to (3, 1) gives dx = 3, dy = -1, err
        /// = 2, and the loop yields (0, 0), (1, 0), (2, 1), (3, 1).
        /// </summary>
        public List<Point> GetLine(Point point1, Point point2)
        {
            var points = new List<Point>();
            int dx = Math.Abs(point2.X - point1.X);
            // dy is kept negative so a single error term err = dx + dy serves every slope. e2 >=
            // dy means take an x step and e2 <= dx means take a y step; both can hold, which gives
            // a diagonal step.
            int dy = -Math.Abs(point2.Y - point1.Y);

            int sx = point1.X < point2.X ? 1 : -1;
            int sy = point1.Y < point2.Y ? 1 : -1;
            int err = dx + dy;

            int currX = point1.X;
            int currY = point1.Y;
            while (true)
            {
                var point = new Point(currX, currY);
                if (points.Count == 0 || points[points.Count-1] != point) points.Add(point);
                if (point == point2)
                    return points;

                // The end check comes first, so a line of up to 1001 points returns; one more step
                // beyond that throws.
                if (points.Count > 1000)
                    throw new InvalidOperationException("Too many destinationPoints in GetLine() result. Maximum length of line is 1000 destinationPoints.");

                var e2 = 2 * err;

                if (e2 >= dy)
                {
                    err += dy;
                    currX += sx;
                }

                if (e2 <= dx)
                {
                    err += dx;
                    currY += sy;
                }
            }
        }

        /// <summary>
        /// Identical points count as visible without tracing, even when the cell is an obstacle.
        /// Otherwise the line is clear when no cell after fromPoint, toPoint included, obstructs on
        /// the given layer.
        /// </summary>
        public bool CheckVisibility(Point fromPoint, Point toPoint, ZoneLayer layer)
        {
            if (fromPoint == toPoint)
                return true;

            return TracePointVisibilityBresenham(fromPoint, toPoint, null, layer) == null;
        }

        /// <summary>
        /// Returns the graph's own set, not a copy, so changes a caller makes to it stay in the
        /// graph. The same holds for the two getters below.
        /// </summary>
        public HashSet<Point> GetPointsNearStaticObstacles()
        {
            return pointsNearStaticObstacles;
        }

        /// <summary>
        /// Only near angles that are not end areas.
        /// </summary>
        /// <returns>Only near angles that are not end areas.</returns>
        public HashSet<Point> GetPointsNearStaticObstaclesAngles()
        {
            // Returns the end-area set: clear cells with all four orthogonal move links but at
            // least one missing diagonal link.
            return pointsNearStaticObstaclesEndArea;
        }

        /// <summary>
        /// Gets the points near static obstacle edges.
        /// </summary>
        /// <returns>The points near static obstacle edges.</returns>
        public HashSet<Point> GetPointsNearStaticObstacleEdges()
        {
            return pointsNearStaticObstacleEdges;
        }

        /// <summary>
        /// Searches destinationPoints on graph by performing gradient search from <see cref="SearchNode" /> at
        ///     <paramref name="startingPoint" />.
        /// </summary>
        /// <param name="cellState">State of the cell.</param>
        /// <param name="mode">The mode.</param>
        /// <param name="startingPoint">The wave's center.</param>
        private Point WaveFindCell(CellState cellState, MoveMode mode, Point startingPoint)
        {
            // The start is clamped, and if it already has the wanted state it is returned without
            // any search.
            startingPoint = Clamp(startingPoint);
            var node = this[startingPoint.X, startingPoint.Y];
            if (GetState(startingPoint) == cellState)
                return startingPoint;

            // Named stack but used as a queue: the current wave sits at the front, each pass
            // appends the next wave, and then the processed wave is removed from the front.
            var stack = new List<WaveNode>(this.gridWidth * this.gridHeight);
            Directions edges = Directions.None;
            switch (mode)
            {
                case MoveMode.Grid:
                    edges = node.GridEdges;
                    break;
                case MoveMode.Move:
                    edges = node.MoveEdges;
                    break;
                case MoveMode.Attack:
                    edges = node.AttackEdges;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("mode");
            }

            // Seeds the first wave with every linked neighbor of the start. Each is tagged with
            // the direction taken so that WaveAddAtDirection can keep the wave moving outward.
            if ((edges & Directions.Top) != 0)
                stack.Add(new WaveNode((Point) node.GetNeighbor(this, Directions.Top), 1, Directions.Top));

            if ((edges & Directions.TopRight) != 0)
                stack.Add(new WaveNode((Point) node.GetNeighbor(this, Directions.TopRight), 1, Directions.TopRight));

            if ((edges & Directions.Right) != 0)
                stack.Add(new WaveNode((Point) node.GetNeighbor(this, Directions.Right), 1, Directions.Right));

            if ((edges & Directions.BottomRight) != 0)
                stack.Add(new WaveNode((Point) node.GetNeighbor(this, Directions.BottomRight), 1, Directions.BottomRight));

            if ((edges & Directions.Bottom) != 0)
                stack.Add(new WaveNode((Point) node.GetNeighbor(this, Directions.Bottom), 1, Directions.Bottom));

            if ((edges & Directions.BottomLeft) != 0)
                stack.Add(new WaveNode((Point) node.GetNeighbor(this, Directions.BottomLeft), 1, Directions.BottomLeft));
            if ((edges & Directions.Left) != 0)
                stack.Add(new WaveNode((Point) node.GetNeighbor(this, Directions.Left), 1, Directions.Left));

            if ((edges & Directions.TopLeft) != 0)
                stack.Add(new WaveNode((Point) node.GetNeighbor(this, Directions.TopLeft), 1, Directions.TopLeft));

            // Wave start from x,y, it is first wave. Total graph is width * height. We just need cells enough to check all of them.
            uint iterations = 0;
            // The iteration limit is the grid's diagonal. For a 10 by 10 grid, sqrt(100 + 100) is
            // about 14.14, which gives Ceiling 15 plus 1, so 16 waves.
            var maxIterations = (uint) (Math.Ceiling(Math.Sqrt(this.gridWidth * this.gridWidth + this.gridHeight * this.gridHeight)) + 1);
            do
            {
                // The whole wave is tested before any expansion, so the result comes from the
                // earliest wave that holds a match, and within that wave it is the first match in
                // list order.
                foreach (var waveNode in stack)
                {
                    var point = waveNode.Point;
                    var currentState = this.cells[point.X][point.Y];
                    if (currentState == cellState)
                        return point;
                }

                // Only the nodes counted before expanding are processed, so nodes appended during
                // this loop wait for the next pass.
                int count = stack.Count;
                for (var i = 0; i < count; i++)
                    WaveAddAtDirection(i, stack, mode);

                // The search also stops when no node in the wave has a link in any of its
                // permitted directions.
                if (stack.Count == count)
                    // last wave added 0 nodes
                    break;

                stack.RemoveRange(0, count);
                // Count inserted nodes for wave increment.
                iterations++;
            } while (iterations < maxIterations);

            // Thrown when no match is found before the waves die out or the wave limit is reached.
            throw new InvalidOperationException(String.Format("Unable to find cell with state '{0}' near point ({1}) in {2} iterations.", cellState, startingPoint, iterations));
        }

        /// <summary>
        /// Expands one wave node outward based on its arrival direction. An orthogonal node
        /// continues only straight on; a diagonal node continues diagonally and along both
        /// orthogonals it combines. From the start this sends out eight rays whose diagonal arms
        /// branch into straight rows and columns, so the wave never turns back toward the start.
        /// Returns the front size before any additions.
        /// </summary>
        private int WaveAddAtDirection(int searchNodeIndex, List<WaveNode> waveFront, MoveMode mode)
        {
            if (waveFront == null) throw new ArgumentNullException("waveFront");

            WaveNode tuple = waveFront[searchNodeIndex];
            Node node = this[tuple.Point];
            Directions direction = tuple.Direction;
            byte distance = tuple.Distance;

            Directions edges = Directions.None;
            switch (mode)
            {
                case MoveMode.Grid:
                    edges = node.GridEdges;
                    break;
                case MoveMode.Move:
                    edges = node.MoveEdges;
                    break;
                case MoveMode.Attack:
                    edges = node.AttackEdges;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("mode");
            }

            int count = waveFront.Count;
            switch (direction)
            {
                case Directions.Top:
                case Directions.Bottom:
                case Directions.Right:
                case Directions.Left:
                    // Neighbor Nodes are passed where a Point is expected, through Node's implicit
                    // conversion.
                    if ((edges & direction) != 0) waveFront.Add(new WaveNode(node.GetNeighbor(this, direction), distance + 1, direction));
                    break;
                case Directions.TopRight:
                    if ((edges & direction) != 0) waveFront.Add(new WaveNode(node.GetNeighbor(this, direction), distance + 1, direction));
                    if ((edges & Directions.Top) != 0) waveFront.Add(new WaveNode(node.GetNeighbor(this, Directions.Top), distance + 1, Directions.Top));
                    if ((edges & Directions.Right) != 0) waveFront.Add(new WaveNode(node.GetNeighbor(this, Directions.Right), distance + 1, Directions.Right));
                    break;
                case Directions.TopLeft:
                    if ((edges & direction) != 0) waveFront.Add(new WaveNode(node.GetNeighbor(this, direction), distance + 1, direction));
                    if ((edges & Directions.Top) != 0) waveFront.Add(new WaveNode(node.GetNeighbor(this, Directions.Top), distance + 1, Directions.Top));
                    if ((edges & Directions.Left) != 0) waveFront.Add(new WaveNode(node.GetNeighbor(this, Directions.Left), distance + 1, Directions.Left));
                    break;
                case Directions.BottomRight:
                    if ((edges & direction) != 0) waveFront.Add(new WaveNode(node.GetNeighbor(this, direction), distance + 1, direction));
                    if ((edges & Directions.Bottom) != 0) waveFront.Add(new WaveNode(node.GetNeighbor(this, Directions.Bottom), distance + 1, Directions.Bottom));
                    if ((edges & Directions.Right) != 0) waveFront.Add(new WaveNode(node.GetNeighbor(this, Directions.Right), distance + 1, Directions.Right));
                    break;
                case Directions.BottomLeft:
                    if ((edges & direction) != 0) waveFront.Add(new WaveNode(node.GetNeighbor(this, direction), distance + 1, direction));
                    if ((edges & Directions.Bottom) != 0) waveFront.Add(new WaveNode(node.GetNeighbor(this, Directions.Bottom), distance + 1, Directions.Bottom));
                    if ((edges & Directions.Left) != 0) waveFront.Add(new WaveNode(node.GetNeighbor(this, Directions.Left), distance + 1, Directions.Left));
                    break;
                // A node carrying no direction adds nothing.
                case Directions.None:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("direction", direction, null);
            }

            return count;
        }

        /// <summary>
        /// Searches destinationPoints on graph using A* algorithm.
        /// </summary>
        /// <param name="startingPoint">The start point.</param>
        /// <param name="destinationPoint">The end point.</param>
        /// <param name="mode">The mode.</param>
        private List<Point> FindRoute(Point startingPoint, Point destinationPoint, MoveMode mode)
        {
            // A* over the links selected by mode. Returns the path from start to destination
            // inclusive, or null when the open list empties. Only the start is clamped.
            startingPoint = Clamp(startingPoint);
            // closed maps each expanded point to its search node; the node's FromPoint lets the
            // route be rebuilt backwards once the destination is popped.
            var closed = new Dictionary<Point, SearchNode>();
            Directions[] directions = {Directions.Top, Directions.Bottom, Directions.Right, Directions.Left, Directions.TopRight, Directions.TopLeft, Directions.BottomRight, Directions.BottomLeft};

            if (startingPoint == destinationPoint)
                return new List<Point> {startingPoint};

            // The start node's FromPoint is itself, and the rebuild loop stops on that
            // self-reference. Its F is the heuristic distance alone, since its G is 0.
            var open = new List<SearchNode> {new SearchNode(startingPoint, startingPoint, 0, Point.Distance(startingPoint, destinationPoint))};
            var openNodesByPoint = new Dictionary<Point, SearchNode> {[startingPoint] = open[0]};

            while (open.Count > 0)
            {
                // SearchNode.CompareTo orders larger F first, so after sorting the node with the
                // smallest F is last and can be removed cheaply. On an F tie, the node with the
                // smaller G goes last.
                open.Sort();

                var current = open[open.Count - 1];
                // The goal test runs when a node is popped, not when it is generated.
                if (current.Point == destinationPoint)
                {
                    var route = new List<Point> {current.Point};

                    // Follows FromPoint links through closed back to the start, whose FromPoint
                    // equals its Point. The destination itself is never put in closed, but its
                    // predecessor is.
                    while (current.FromPoint != current.Point)
                    {
                        current = closed[current.FromPoint];
                        route.Add(current.Point);
                    }

                    route.Reverse();

                    return route;
                }

                open.RemoveAt(open.Count - 1);
                openNodesByPoint.Remove(current.Point);

                closed[current.Point] = current;

                foreach (var direction in directions)
                {
                    var node = this[current.Point];
                    // A direction is usable only if its bit is set in the node's mask for this
                    // mode. Border cells lack outward bits, so GetNeighbor is never asked to leave
                    // the grid here.
                    if ((node.GetEdges(mode) & direction) != direction)
                        continue;

                    var neighborNode = node.GetNeighbor(this, direction);
                    
                    if (closed.ContainsKey(neighborNode))
                        continue;

                    // G adds the Point.Distance between the two cells, so step cost follows
                    // whatever metric Point.Distance uses. F adds that same distance from the
                    // neighbor to the destination.
                    float gScore = current.DistanceFromStart + Point.Distance(neighborNode, current.Point);
                    float fScore = gScore + Point.Distance(neighborNode, destinationPoint);
                    var neighbor = new SearchNode(neighborNode, current.Point, gScore, fScore);

                    SearchNode tmp;
                    // A point already open with an equal or lower G is skipped. Otherwise a new
                    // entry is added and the lookup is repointed to it, while the older entry
                    // stays in the list.
                    if (openNodesByPoint.TryGetValue(neighborNode, out tmp) && gScore >= tmp.DistanceFromStart)
                        continue;

                    open.Add(neighbor);
                    openNodesByPoint[neighborNode] = neighbor;
                }
            }

            // Null means every reachable cell was expanded without popping the destination.
            return null;
        }

        /// <summary>
        /// Breadth-first range search in which each wave holds cells one step farther from the
        /// start, whatever the direction. A cell is queued again only if reached in strictly fewer
        /// steps. Every cell of every wave goes into the result, but only cells below the distance
        /// limit are expanded.
        /// </summary>
        private HashSet<Point> WaveFindCells(MoveMode mode, Point startingPoint, int distance)
        {
            startingPoint = Clamp(startingPoint);
            var node = this[startingPoint.X, startingPoint.Y];

            var stack = new List<WaveNode>(this.gridWidth * this.gridHeight);
            var distanceLookup = new Dictionary<Point, int>(this.gridWidth * this.gridHeight);

            // The start Node converts implicitly to its Point. It is seeded at distance 0 but not
            // recorded in distanceLookup, so a neighbor can queue it again at distance 2. Its
            // neighbors already hold distance 1, so expanding it again queues nothing new.
            stack.Add(new WaveNode(node, 0, Directions.None));
            var outputSet = new HashSet<Point> {startingPoint};

            // Wave start from x,y, it is first wave. Total graph is width * height. We just need cells enough to check all of them.
            int iterations = 0;
            // Each wave adds one step, and no cell needs more steps than there are cells, so width
            // * height waves is always enough. The loop normally ends sooner, when a wave adds
            // nothing.
            int maxIterations = this.gridHeight * this.gridWidth;

            // waveStartIndex and waveEndIndex mark the current wave inside the growing list.
            // Nothing is removed, so the list ends up holding every queued node.
            int waveStartIndex = 0;
            int waveEndIndex = stack.Count;
            do
            {
                for (int i = waveStartIndex; i < waveEndIndex; i++)
                {
                    var waveNode = stack[i];
                    outputSet.Add(waveNode.Point);
                }

                for (int i = waveStartIndex; i < waveEndIndex; i++)
                {
                    // Nodes at the limit stay in the result but are not expanded. For distance 2,
                    // cells at distance 2 are included and their neighbors are not.
                    if (stack[i].Distance >= distance)
                        continue;                    

                    AddRouteSearchNode(stack, i, distanceLookup, mode, Directions.Top);
                    AddRouteSearchNode(stack, i, distanceLookup, mode, Directions.TopRight);
                    AddRouteSearchNode(stack, i, distanceLookup, mode, Directions.Right);
                    AddRouteSearchNode(stack, i, distanceLookup, mode, Directions.BottomRight);
                    AddRouteSearchNode(stack, i, distanceLookup, mode, Directions.Bottom);
                    AddRouteSearchNode(stack, i, distanceLookup, mode, Directions.BottomLeft);
                    AddRouteSearchNode(stack, i, distanceLookup, mode, Directions.Left);
                    AddRouteSearchNode(stack, i, distanceLookup, mode, Directions.TopLeft);
                }

                // If no node in this wave added a neighbor, the search is done.
                if (waveEndIndex == stack.Count)
                {
                    // last wave added 0 nodes
                    break;
                }

                waveStartIndex = waveEndIndex;
                waveEndIndex = stack.Count;

                iterations++;
            }
            while (iterations < maxIterations);

            return outputSet;
        }

        /// <summary>
        /// One bit per neighbor, eight in all, which exactly fills the byte backing. Masks are
        /// combined with | and tested with &amp;.
        /// </summary>
        [Flags]
        private enum Directions : byte
        {
            None = 0,
            Top = 1,
            Bottom = 2,
            Right = 4,
            Left = 8,
            TopRight = 16,
            TopLeft = 32,
            BottomRight = 64,
            BottomLeft = 128
        }

        /// <summary>
        /// Selects which mask a search follows. Grid is every in-bounds neighbor, Move is clear
        /// neighbors without corner cutting, and Attack is clear or small-obstacle neighbors.
        /// </summary>
        private enum MoveMode : byte
        {
            Grid = 1,
            Move = 2,
            Attack = 3
        }

        /// <summary>
        /// Temp structure for A*
        /// </summary>
        private struct SearchNode : IComparable<SearchNode>, IEquatable<SearchNode>
        {
            public readonly Point Point;
            public readonly Point FromPoint;
            /// <summary>
            /// FindRoute fills this with G plus the remaining Point.Distance to the destination and
            /// sorts on it.
            /// </summary>
            public readonly float DistanceToTarget; // F
            public readonly float DistanceFromStart; // G

            /// <summary>
            /// Both distances default to positive infinity when omitted; FindRoute always passes
            /// them.
            /// </summary>
            public SearchNode(Point point, Point fromPoint, float distanceFromStart = float.PositiveInfinity, float distanceToTarget = float.PositiveInfinity)
            {
                this.Point = point;
                this.FromPoint = fromPoint;
                this.DistanceToTarget = distanceToTarget;
                this.DistanceFromStart = distanceFromStart;
            }

            /// <summary>
            /// Reversed comparison: a node with larger F compares as smaller, so List.Sort puts it
            /// first. Single.Epsilon is the smallest positive float, so the tie branch runs only
            /// when the two F values are exactly equal; then the larger G sorts first. For example,
            /// F 5 against F 7 puts the F 7 node first, and two F 5 nodes with G 2 and G 4 put G 4
            /// first.
            /// </summary>
            public int CompareTo(SearchNode other)
            {
                if (Math.Abs(DistanceToTarget - other.DistanceToTarget) < Single.Epsilon)
                    return other.DistanceFromStart.CompareTo(this.DistanceFromStart);

                return other.DistanceToTarget.CompareTo(this.DistanceToTarget);
            }

            public override bool Equals(object obj)
            {
                if (obj is SearchNode) return Equals((SearchNode) obj);

                return false;
            }

            /// <summary>
            /// Equality looks only at Point and ignores the costs and FromPoint.
            /// </summary>
            public bool Equals(SearchNode other)
            {
                return this.Point == other.Point;
            }

            public override int GetHashCode()
            {
                // XOR of the coordinates, so (1, 2) and (2, 1) both hash to 3. That is allowed,
                // because equal points still hash alike.
                return Point.X ^ Point.Y;
            }

            public override string ToString()
            {
                return String.Format("Point: {0}, From {1}, Distance from Start: {2}, Distance to Target: {3}", Point, FromPoint, DistanceFromStart, DistanceToTarget);
            }
        }

        /// <summary>
        /// Temp structure for level lookup.
        /// </summary>
        private struct WaveNode
        {
            public readonly Point Point;
            /// <summary>
            /// Step count from the start, stored in a byte.
            /// </summary>
            public readonly byte Distance;
            /// <summary>
            /// The step that reached this point. WaveAddAtDirection uses it to decide which
            /// directions continue, and WaveFindCells seeds the start with None.
            /// </summary>
            public readonly Directions Direction;

            public WaveNode(Point point, int distance, Directions direction)
            {
                this.Point = point;
                this.Distance = (byte) distance;
                this.Direction = direction;
            }

            public override string ToString()
            {
                return String.Format("Point: {0}, Distance: {1}, Direction: {2}", Point, Distance, Direction);
            }
        }

        /// <summary>
        /// Node in MoveGraph <see cref="MoveGraph" />.
        /// </summary>
        private struct Node
        {
            /// <summary>
            /// Grid coordinates of the node, used by the neighbor getters to index back into the
            /// graph.
            /// </summary>
            private readonly int X;
            private readonly int Y;

            public readonly Directions MoveEdges;
            public readonly Directions GridEdges;
            public readonly Directions AttackEdges;

            public Node(int x, int y, Directions attackEdges, Directions moveEdges, Directions gridEdges)
            {
                this.X = x;
                this.Y = y;
                this.MoveEdges = moveEdges;
                this.GridEdges = gridEdges;
                this.AttackEdges = attackEdges;
            }

            /// <summary>
            /// Returns the adjacent node in the given direction. Anything other than one of the
            /// eight single bits, including None or a combination, throws.
            /// </summary>
            public Node GetNeighbor(MoveGraph graph, Directions direction)
            {
                switch (direction)
                {
                    case Directions.Top:
                        return GetTop(graph);
                    case Directions.Bottom:
                        return GetBottom(graph);
                    case Directions.Right:
                        return GetRight(graph);
                    case Directions.Left:
                        return GetLeft(graph);
                    case Directions.TopRight:
                        return GetTopRight(graph);
                    case Directions.TopLeft:
                        return GetTopLeft(graph);
                    case Directions.BottomRight:
                        return GetBottomRight(graph);
                    case Directions.BottomLeft:
                        return GetBottomLeft(graph);
                    default:
                        throw new ArgumentOutOfRangeException("direction", direction, null);
                }
            }

            /// <summary>
            /// Gets the node on <see cref="Directions.Top" />.
            /// </summary>
            /// <param name="graph">The graph.</param>
            private Node GetTop(MoveGraph graph)
            {
                // Checks the grid link, not the move or attack link, so this throws only at the
                // map border. Callers that need passability test their own mask first.
                if ((this.GridEdges & Directions.Top) == 0)
                    throw new InvalidOperationException("This node doesn't have Top link.");

                // Top is y - 1, so y grows downward in this grid.
                return graph[this.X, this.Y - 1];
            }

            /// <summary>
            /// Gets the node on <see cref="Directions.Bottom" />.
            /// </summary>
            /// <param name="graph">The graph.</param>
            private Node GetBottom(MoveGraph graph)
            {
                if ((this.GridEdges & Directions.Bottom) == 0)
                    throw new InvalidOperationException("This node doesn't have Bottom link.");

                return graph[this.X, this.Y + 1];
            }

            /// <summary>
            /// Gets the node on <see cref="Directions.Right" />.
            /// </summary>
            /// <param name="graph">The graph.</param>
            private Node GetRight(MoveGraph graph)
            {
                if ((this.GridEdges & Directions.Right) == 0)
                    throw new InvalidOperationException("This node doesn't have Right link.");

                return graph[this.X + 1, this.Y];
            }

            /// <summary>
            /// Gets the node on <see cref="Directions.Left" />.
            /// </summary>
            /// <param name="graph">The graph.</param>
            private Node GetLeft(MoveGraph graph)
            {
                if ((this.GridEdges & Directions.Left) == 0)
                    throw new InvalidOperationException("This node doesn't have Left link.");

                return graph[this.X - 1, this.Y];
            }
            
            /// <summary>
            /// Gets the node on <see cref="Directions.TopRight" />.
            /// </summary>
            /// <param name="graph">The graph.</param>
            private Node GetTopRight(MoveGraph graph)
            {
                if ((this.GridEdges & Directions.TopRight) == 0)
                    throw new InvalidOperationException("This node doesn't have TopRight link.");

                return graph[this.X + 1, this.Y - 1];
            }

            /// <summary>
            /// Gets the node on <see cref="Directions.TopLeft" />.
            /// </summary>
            /// <param name="graph">The graph.</param>
            private Node GetTopLeft(MoveGraph graph)
            {
                if ((this.GridEdges & Directions.TopLeft) == 0)
                    throw new InvalidOperationException("This node doesn't have TopLeft link.");

                return graph[this.X - 1, this.Y - 1];
            }

            /// <summary>
            /// Gets the node on <see cref="Directions.BottomRight" />.
            /// </summary>
            /// <param name="graph">The graph.</param>
            private Node GetBottomRight(MoveGraph graph)
            {
                if ((this.GridEdges & Directions.BottomRight) == 0)
                    throw new InvalidOperationException("This node doesn't have BottomRight link.");

                return graph[this.X + 1, this.Y + 1];
            }

            /// <summary>
            /// Gets the node on <see cref="Directions.BottomLeft" />.
            /// </summary>
            /// <param name="graph">The graph.</param>
            private Node GetBottomLeft(MoveGraph graph)
            {
                if ((this.GridEdges & Directions.BottomLeft) == 0)
                    throw new InvalidOperationException("This node doesn't have BottomLeft link.");

                return graph[this.X - 1, this.Y + 1];
            }

            /// <summary>
            /// Maps a MoveMode to the matching mask. FindRoute uses this, while the wave searches
            /// repeat the same switch inline.
            /// </summary>
            public Directions GetEdges(MoveMode mode)
            {
                switch (mode)
                {
                    case MoveMode.Attack:
                        return this.AttackEdges;
                    case MoveMode.Move:
                        return this.MoveEdges;
                    case MoveMode.Grid:
                        return this.GridEdges;
                    default:
                        throw new ArgumentOutOfRangeException("mode", mode, null);
                }
            }

            /// <summary>
            /// Implicit conversion of node to <see cref="Point" />.
            /// </summary>
            /// <param name="node">The node.</param>
            public static implicit operator Point(Node node)
            {
                // Lets a Node be used wherever a Point is expected, as the wave and route code
                // does when storing neighbors.
                return new Point(node.X, node.Y);
            }

            /// <summary>
            /// Gets string representation of node
            /// </summary>
            public override string ToString()
            {
                return String.Format("{0}:{1}", X, Y);
            }
        }

        /// <summary>
        /// Finds the points between two points using naive Bresenham line-drawing algorithm optimization.
        /// </summary>
        /// <param name="point1">First point.</param>
        /// <param name="point2">Second point.</param>
        /// <param name="visiblePoints">Set to save visible points.</param>
        /// <param name="layer">Current layer. This changes what objects may obstruct visibility.</param>
        public Point? TracePointVisibilityBresenham(Point point1, Point point2, ICollection<Point> visiblePoints = null, ZoneLayer layer = ZoneLayer.Movement)
        {
            // Walks the same cells as GetLine but stops at the first blocking cell and returns it,
            // or returns null once point2 is reached unblocked. This tracer has no length cap.
            var dx = Math.Abs(point2.X - point1.X);
            var dy = -Math.Abs(point2.Y - point1.Y);

            var sx = point1.X < point2.X ? 1 : -1;
            var sy = point1.Y < point2.Y ? 1 : -1;
            var err = dx + dy;

            var currX = point1.X;
            var currY = point1.Y;

            while (true)
            {
                var point = new Point(currX, currY);
                // GetState clamps, so points of a line that runs off the grid are judged by the
                // nearest border cell.
                var checkObstacle = IsObstacle(this.GetState(point), layer);
                // The start is always treated as visible, even when it is an obstacle; every other
                // cell, point2 included, must not obstruct on the layer. For example, on the
                // Movement layer from (0, 0) to (3, 1) with a large static obstacle at (2, 1), the
                // tracer adds (0, 0) and (1, 0) and returns (2, 1).
                if ((point == point1) || !checkObstacle)
                {
                    visiblePoints?.Add(point);
                }
                else
                {
                    return point;
                }

                if (point == point2)
                    return null;

                var oerr = 2 * err;

                if (oerr >= dy)
                {
                    err += dy;
                    currX += sx;
                }

                if (oerr <= dx)
                {
                    err += dx;
                    currY += sy;
                }
            }
        }

        /// <summary>
        /// Finds the points between two points using Wu line-drawing algorithm.
        /// </summary>
        /// <param name="point1">First point.</param>
        /// <param name="point2">Second point.</param>
        /// <param name="visiblePoints">Set to save visible points.</param>
        /// <param name="layer">Current layer. This changes what objects may obstruct visibility.</param>
        public bool TracePointVisibilityWu(Point point1, Point point2, ICollection<Point> visiblePoints, ZoneLayer layer)
        {
            // Weighted variant: each cell whose Wu coverage weight exceeds 0.12 must be free of
            // obstacles on the layer, and in one column it can test both cells straddling the line
            // where the Bresenham tracer tests one. Returns false at the first such obstacle other
            // than point2, otherwise true, and adds each checked cell to visiblePoints. Unlike the
            // Bresenham tracer, point1 gets no exemption.
            var x1 = (float)point1.X;
            var x2 = (float)point2.X;
            var y1 = (float)point1.Y;
            var y2 = (float)point2.Y;

            // http://en.wikipedia.org/wiki/Xiaolin_Wu%27s_line_algorithm
            bool steep = Math.Abs(y2 - y1) > Math.Abs(x2 - x1);

            // For steep lines x and y are swapped so the loop always runs along the longer axis;
            // cells are built as (y, x) below to swap back.
            if (steep)
            {
                WuAlgorithm.swap(ref x1, ref y1);
                WuAlgorithm.swap(ref x2, ref y2);
            }

            // Endpoints are reordered so x increases. The obstacle checks still compare against
            // the caller's point2, whichever end it now is.
            if (x1 > x2)
            {
                WuAlgorithm.swap(ref x1, ref x2);
                WuAlgorithm.swap(ref y1, ref y2);
            }

            Point point;
            float alpha = 0;
            float dx = x2 - x1;
            float dy = y2 - y1;
            float gradient = dy / dx;
            // dx is zero only when both points are the same, since a vertical line was made steep
            // and swapped. 0 / 0 gives NaN, so the gradient is replaced with 1.
            if (Math.Abs(dx) < Single.Epsilon)
                gradient = 1;

            // handle first endpoint
            var xend = WuAlgorithm.round(x1);
            var yend = y1 + gradient * (xend - x1);
            // For an integer x1, xgap = rfpart(x1 + 0.5) = 0.5, so each endpoint cell carries at
            // most half weight.
            var xgap = WuAlgorithm.rfpart(x1 + 0.5f);
            var xpxl1 = xend; // this will be used in the main loop
            var ypxl1 = WuAlgorithm.ipart(yend);

            // Example, not steep, (0, 0) to (4, 2): the gradient is 0.5 and yend is 0. (0, 0) gets
            // weight 1 * 0.5 = 0.5 and is checked, while (0, 1) gets 0 and is skipped. At the far
            // end, (4, 2) is checked the same way.
            if (steep)
            {
                point = new Point((int) ypxl1, (int) xpxl1);
                alpha = WuAlgorithm.rfpart(yend) * xgap;
                // Cells at or below weight 0.12 are neither checked nor added to visiblePoints.
                if (alpha > 0.12f)
                {
                    if (IsObstacle(GetState(point), layer) && point != point2) return false;
                    visiblePoints?.Add(point);
                }

                point = new Point((int) (ypxl1 + 1), (int) xpxl1);
                alpha = WuAlgorithm.fpart(yend) * xgap;
                if (alpha > 0.12f)
                {
                    if (IsObstacle(GetState(point), layer) && point != point2) return false;
                    visiblePoints?.Add(point);
                }
            }
            else
            {
                point = new Point((int) xpxl1, (int) ypxl1);
                alpha = WuAlgorithm.rfpart(yend) * xgap;
                if (alpha > 0.12f)
                {
                    if (IsObstacle(GetState(point), layer) && point != point2) return false;
                    visiblePoints?.Add(point);
                }

                point = new Point((int) xpxl1, (int) (ypxl1 + 1));
                alpha = WuAlgorithm.fpart(yend) * xgap;
                if (alpha > 0.12f)
                {
                    if (IsObstacle(GetState(point), layer) && point != point2) return false;
                    visiblePoints?.Add(point);
                }
            }

            // first y-intersection for the main loop
            var intery = yend + gradient;

            // handle second endpoint
            xend = WuAlgorithm.round(x2);
            yend = y2 + gradient * (xend - x2);
            // For the far end xgap is fpart(x2 + 0.5), again 0.5 for an integer x2.
            xgap = WuAlgorithm.fpart(x2 + 0.5f);
            var xpxl2 = xend;
            var ypxl2 = WuAlgorithm.ipart(yend);

            if (steep)
            {
                point = new Point((int) ypxl2, (int) xpxl2);
                alpha = WuAlgorithm.rfpart(yend) * xgap;
                if (alpha > 0.12f)
                {
                    if (IsObstacle(GetState(point), layer) && point != point2) return false;
                    visiblePoints?.Add(point);
                }

                point = new Point((int) (ypxl2 + 1), (int) xpxl2);
                alpha = WuAlgorithm.fpart(yend) * xgap;
                if (alpha > 0.12f)
                {
                    if (IsObstacle(GetState(point), layer) && point != point2) return false;
                    visiblePoints?.Add(point);
                }
            }
            else
            {
                point = new Point((int) xpxl2, (int) ypxl2);
                alpha = WuAlgorithm.rfpart(yend) * xgap;
                if (alpha > 0.12f)
                {
                    if (IsObstacle(GetState(point), layer) && point != point2) return false;
                    visiblePoints?.Add(point);
                }

                point = new Point((int) xpxl2, (int) (ypxl2 + 1));
                alpha = WuAlgorithm.fpart(yend) * xgap;
                if (alpha > 0.12f)
                {
                    if (IsObstacle(GetState(point), layer) && point != point2) return false;
                    visiblePoints?.Add(point);
                }
            }

            // main loop
            if (steep)
            {
                // Covers the columns strictly between the two endpoint columns, building cells as
                // (row, column) to undo the steep swap.
                for (var x = xpxl1 + 1; x < xpxl2; x++)
                {
                    point = new Point((int) WuAlgorithm.ipart(intery), (int) x);
                    alpha = WuAlgorithm.rfpart(intery);
                    if (alpha > 0.12f)
                    {
                        if (IsObstacle(GetState(point), layer) && point != point2) return false;
                        visiblePoints?.Add(point);
                    }

                    point = new Point((int) (WuAlgorithm.ipart(intery) + 1), (int) x);
                    alpha = WuAlgorithm.fpart(intery);
                    if (alpha > 0.12f)
                    {
                        if (IsObstacle(GetState(point), layer) && point != point2) return false;
                        visiblePoints?.Add(point);
                    }

                    intery += gradient;
                }
            }
            else
            {
                // Tests the cell below and the cell above intery in each inner column, with
                // weights rfpart and fpart. In the (0, 0) to (4, 2) example, x = 1 checks (1, 0)
                // and (1, 1) at 0.5 each, x = 2 checks only (2, 1) at weight 1, and x = 3 checks
                // (3, 1) and (3, 2).
                for (var x = xpxl1 + 1; x < xpxl2; x++)
                {
                    point = new Point((int) x, (int) WuAlgorithm.ipart(intery));
                    alpha = WuAlgorithm.rfpart(intery);
                    if (alpha > 0.12f)
                    {
                        if (IsObstacle(GetState(point), layer) && point != point2) return false;
                        visiblePoints?.Add(point);
                    }

                    point = new Point((int) x, (int) (WuAlgorithm.ipart(intery) + 1));
                    alpha = WuAlgorithm.fpart(intery);
                    if (alpha > 0.12f)
                    {
                        if (IsObstacle(GetState(point), layer) && point != point2) return false;
                        visiblePoints?.Add(point);
                    }

                    intery += gradient;
                }
            }

            return true;
        }

        /// <summary>
        /// Each layer ignores a growing set of obstacle kinds. Cover lets small dynamic obstacles
        /// through, Attack also small static ones, Impact also large dynamic ones, and Air ignores
        /// all four. Any other layer is blocked by all four obstacle kinds. Clear and Unused never
        /// block, and any other state throws.
        /// </summary>
        private bool IsObstacle(CellState state, ZoneLayer layer)
        {
            switch (state)
            {
                case CellState.Clear:
                case CellState.Unused:
                    return false;
                case CellState.LargeStaticObstacle:
                    return layer != ZoneLayer.Air;
                case CellState.LargeDynamicObstacle:
                    return layer != ZoneLayer.Air && layer != ZoneLayer.Impact;
                case CellState.SmallStaticObstacle:
                    return layer != ZoneLayer.Air && layer != ZoneLayer.Impact && layer != ZoneLayer.Attack;
                case CellState.SmallDynamicObstacle:
                    return layer != ZoneLayer.Air && layer != ZoneLayer.Impact && layer != ZoneLayer.Attack && layer != ZoneLayer.Cover;
                default:
                    throw new ArgumentOutOfRangeException("state", state, null);
            }
        }
        
        /// <summary>
        /// The helpers truncate with an int cast, which rounds toward zero: fpart(3.25) = 0.25,
        /// rfpart(3.25) = 0.75, round(2.5) = 3. For negative inputs fpart is negative, for example
        /// fpart(-0.25) = -0.25.
        /// </summary>
        private static class WuAlgorithm
        {
            public static float fpart(float value) => value - ((int)value);
            public static float ipart(float value) => ((int)value);
            public static float round(float value) => ((int)(value + 0.5f));
            public static float rfpart(float value) => 1 - fpart(value);
            public static void swap(ref float x, ref float y)
            {
                float temp = x;
                x = y;
                y = temp;
            }
        }

        /// <summary>
        /// Queues the neighbor of waveFront[index] in one direction if the mode's mask allows that
        /// step and the neighbor has not already been reached in as few or fewer steps.
        /// distanceLookup then records the new step count.
        /// </summary>
        private void AddRouteSearchNode(List<WaveNode> waveFront, int index, Dictionary<Point, int> distanceLookup, MoveMode mode, Directions direction)
        {
            var waveNode = waveFront[index];
            var node = this[waveNode.Point];
            Directions edges = Directions.None;

            switch (mode)
            {
                case MoveMode.Grid:
                    edges = node.GridEdges;
                    break;
                case MoveMode.Move:
                    edges = node.MoveEdges;
                    break;
                case MoveMode.Attack:
                    edges = node.AttackEdges;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("mode");
            }

            // A missing bit means the step is blocked for this mode or leaves the grid, so nothing
            // is queued.
            if ((edges & direction) == 0) return;
            
            var nextNode = node.GetNeighbor(this, direction);

            // Every step, diagonal or not, costs one; from a node at distance 2 the neighbor is
            // offered at 3.
            var wantToDetectDistance = waveNode.Distance + 1;
            int currentDistance;

            if (distanceLookup.TryGetValue(nextNode, out currentDistance))
            {
                // If node has been reached already by an equal or shorter way, skip it.
                if (currentDistance <= wantToDetectDistance)
                {
                    return;
                }
            }

            var wanted = new WaveNode(nextNode, wantToDetectDistance, direction);
            waveFront.Add(wanted);
            // With the distance recorded, later offers of this point at the same or a greater
            // distance are skipped.
            distanceLookup[nextNode] = wantToDetectDistance;
        }
    }
}
