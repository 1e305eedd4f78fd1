/*
 * Builds mazes of set sizes and checks them from the wall positions alone. WallsLeft maps each
 * wall under the Maze object to a point on a half-cell grid. Reachable walks that grid
 * breadth-first from cell (0, 0) and counts the cells it reaches. The maze test checks that no
 * outer wall is left, that every cell is reached, and, by counting the walls removed, that the
 * maze has no loops. It also checks where the start, finish and player go.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MazeTests : SceneTest
{
    /// <summary>
    /// The maze's walls left, as points on a grid of half walls: cell (row r, column c) has its
    /// centre at (2c + 1, 2r), and a wall stands halfway between two cells' centres.
    /// </summary>
    static HashSet<(int, int)> WallsLeft(int xSize, int ySize)
    {
        // Integer division halves the size. For xSize 5, originX is -2.5, so cell 0's centre at x
        // -2 maps to 2 × 0.5 = 1.
        float originX = -(xSize / 2) - 0.5f, originZ = -(ySize / 2);
        Transform maze = GameObject.Find("Maze").transform;
        HashSet<(int, int)> walls = new HashSet<(int, int)>();
        for (int i = 0; i < maze.childCount; i++)
        {
            Vector3 p = maze.GetChild(i).position;
            // Rounding removes float error. A wall between columns c and c + 1 maps to x 2c + 2,
            // and one between rows r and r + 1 maps to z 2r + 1.
            walls.Add(((int)Math.Round(2 * (p.x - originX)), (int)Math.Round(2 * (p.z - originZ))));
        }
        return walls;
    }

    static int Reachable(HashSet<(int, int)> walls, int xSize, int ySize)
    {
        HashSet<(int, int)> seen = new HashSet<(int, int)> { (0, 0) };
        Queue<(int, int)> next = new Queue<(int, int)>(seen);
        while (next.Count > 0)
        {
            (int r, int c) = next.Dequeue();
            foreach ((int dr, int dc) in new[] { (0, 1), (0, -1), (1, 0), (-1, 0) })
            {
                (int, int) to = (r + dr, c + dc);
                bool inside = to.Item1 >= 0 && to.Item1 < ySize && to.Item2 >= 0 && to.Item2 < xSize;
                // The wall between two cells sits halfway between their centres, so the step from
                // (0, 0) to (0, 1) is blocked by (2, 0). seen.Add fails for a cell already
                // reached.
                if (inside && !walls.Contains((2 * c + 1 + dc, 2 * r + dr)) && seen.Add(to))
                {
                    next.Enqueue(to);
                }
            }
        }
        return seen.Count;
    }

    [Theory]
    [InlineData(5, 5)]
    [InlineData(4, 6)]
    public void EachLevelGetsAPerfectMazeOpenAtItsEdgesWithStartAndFinishInTheMiddle(int xSize, int ySize)
    {
        NewGameData(1, 1);
        Program.BuildLevel(xSize, ySize);
        GameObject.Find("MazeCreator").SendMessage("Start");

        HashSet<(int, int)> walls = WallsLeft(xSize, ySize);
        int cells = xSize * ySize;
        // This counts every wall between neighbouring cells: for 5 × 5, 4·5 + 5·4 = 40.
        int interiorWalls = (xSize - 1) * ySize + xSize * (ySize - 1);
        // The outer rows and columns are opened: every wall left stands inside.
        Assert.All(walls, w => Assert.True(w.Item1 > 0 && w.Item1 < 2 * xSize && w.Item2 > -1 && w.Item2 < 2 * ySize - 1));
        Assert.Equal(cells, Reachable(walls, xSize, ySize));
        if (xSize % 2 == 1)
        {
            // Every cell reached with exactly cells − 1 walls removed means no loops: 5 × 5
            // removes 24 of 40, leaving 16.
            Assert.Equal(cells - 1, interiorWalls - walls.Count);
        }
        else
        {
            // An even width also opens the walls beside the start and the finish.
            Assert.DoesNotContain((xSize, 0), walls);
            // (xSize, 0) is the wall between the two middle cells of the first row. These two
            // openings allow up to cells + 1 removals.
            Assert.DoesNotContain((xSize, 2 * (ySize - 1)), walls);
            Assert.InRange(interiorWalls - walls.Count, cells - 1, cells + 1);
        }

        // Odd widths have a middle cell at x 0. Even widths put the start between the two middle
        // cells, at -0.5.
        float middle = xSize % 2 == 1 ? 0f : -0.5f;
        // Row centres start at z -(ySize / 2). The start sits half a row before the first row, and
        // the finish half a row past the last.
        float firstRow = -(ySize / 2) - 0.5f, lastRow = -(ySize / 2) + ySize - 0.5f;
        AssertNear(new Vector3(middle, 0.25f, firstRow), GameObject.Find("StartPoint").transform.position);
        AssertNear(new Vector3(middle, -0.25f, firstRow - 10f), GameObject.Find("Player").transform.position);
        AssertNear(new Vector3(middle, 0.25f, lastRow), GameObject.Find("FinishPoint").transform.position);
        Assert.Equal(6, GameObject.Find("Boundries").transform.childCount);
    }

    [Theory]
    [InlineData(1, true)]
    [InlineData(2, false)]
    public void StarsArePlacedOnlyOnStarStages(int stage, bool placed)
    {
        // 15 · (stage − 1) + 1 is the stage's first level: 1 for stage 1, 16 for stage 2.
        NewGameData(stage, 15 * (stage - 1) + 1);
        Program.BuildLevel();
        GameObject.Find("MazeCreator").SendMessage("Start");
        Transform stars = GameObject.Find("Stars").transform;
        // On a stage without stars, the Stars object ends with no parent and its three stars stay
        // at height 0.
        Assert.Equal(placed, stars.parent != null);
        Assert.All(Enumerable.Range(0, 3), i => Assert.Equal(placed ? 2.25f : 0f, stars.GetChild(i).position.y));
    }
}
