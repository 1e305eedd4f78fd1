/*
 * Builds a random grid maze at startup from one Wall prefab and moves the scene's player, start,
 * finish, star and boundary objects onto it. Start triggers a fixed chain: CreateWalls lays out
 * the grid walls, CreateCells maps them onto one Cell per square and places the level objects,
 * then DestroyTrapper, CreateBoundries, the edge-opening loops and CreateMaze run in turn. The
 * methods pass state through fields rather than parameters: currentCell and wallToBreak choose
 * what BreakWall removes, and GiveMeNeighbour sets currentNeighbour and wallToBreak for
 * CreateMaze. Neighbouring cells hold the same wall objects, so breaking one cell's side opens
 * both.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using Firebase.Analytics;
public class InfiniteLevelCreater : MonoBehaviour {

    /// <summary>
    /// Spacing between neighbouring walls, used as the cell size in every position calculation.
    /// </summary>
    public float wallLength=1f;
    /// <summary>
    /// Grid width in cells; cells are numbered row by row from the lowest-z row, so index = row *
    /// xSize + column.
    /// </summary>
    public int xSize = 5;
    public int ySize = 5;


    /// <summary>
    /// Prefab for every wall; CreateBoundries rescales this reference temporarily and then restores
    /// it.
    /// </summary>
    public GameObject Wall;
    private int totalCells;
    /// <summary>
    /// Shared cursor: the cell whose wall BreakWall removes and, during CreateMaze, the cell the
    /// walk stands on.
    /// </summary>
    public int currentCell;
    private int currentNeighbour;
    private int visitedCells;
    private bool startedBulding;
    /// <summary>
    /// Cells the walk has stepped away from, in order; backingUp indexes into it when the walk has
    /// to retreat.
    /// </summary>
    private List<int> lastCells;
    /// <summary>
    /// Code read by BreakWall: 1 north, 2 east, 3 west, 4 south.
    /// </summary>
    private int wallToBreak;
    private int backingUp;


    /// <summary>
    /// As CreateCells assigns them, east is the vertical wall at the cell's lower x, west the one
    /// at its higher x, south the horizontal wall at its lower z and north the one at its higher z.
    /// </summary>
    [Serializable]
    public class Cell {
        public bool visited;
        public GameObject north;
        public GameObject east;
        public GameObject west;
        public GameObject south;
    }
    // Use this for initialization
    void Start () {
        CreateWalls();
    }
    Vector3 initialPos;
    GameObject wallHolder;

    Cell[] cells;

    GameObject bounderHolder;
    void CreateWalls()
    {
        wallHolder = new GameObject();
        wallHolder.name = "Maze";
        // Integer division truncates toward zero: with xSize 5 and wallLength 1, x = -2 - 0.5 =
        // -2.5 and z = -2.
        initialPos = new Vector3((-xSize / 2 )  * wallLength - wallLength/2f, wallLength/4f, -ySize / 2  * wallLength );
        Vector3 myPos;
        GameObject tempwall;
        
        
        //x
        for(int i = 0; i<ySize;i++){
            // Vertical walls: ySize rows of xSize + 1, created first so they fill the first (xSize
            // + 1) * ySize child slots that CreateCells indexes.
            for (int j = 0; j <= xSize; j++)
            {
                myPos = new Vector3(j*wallLength, 0f, i*wallLength )+ initialPos;

               tempwall= Instantiate(Wall, myPos, Quaternion.identity);
                tempwall.transform.parent = wallHolder.transform;

            }
        }

        //row
        for (int i = 0; i <= ySize; i++)
        {
            // Horizontal walls: ySize + 1 rows of xSize, shifted half a cell in x and back half a
            // cell in z so each row lies between rows of cells.
            for (int j = 0; j < xSize; j++)
            {
                myPos = new Vector3(j * wallLength + wallLength/2f, 0f, i * wallLength- wallLength/2f)+ initialPos;
                tempwall = Instantiate(Wall, myPos, Quaternion.identity);
                tempwall.transform.parent = wallHolder.transform;
            }
        }

        // Core

        bounderHolder = new GameObject();
        bounderHolder.name = "Core";
        // Posts at the interior wall crossings go under Core rather than Maze so they stay out of
        // the child count CreateCells relies on.
        for (int i = 1; i < xSize; i++)
        {
            for (int j = 1; j < ySize; j++)
            {
                myPos = new Vector3(i * wallLength, 0f, j * wallLength - wallLength/2f) + initialPos;
                tempwall = Instantiate(Wall, myPos, Quaternion.identity);
                tempwall.transform.parent = bounderHolder.transform;
            }
        }
        CreateCells();
    }
    void CreateCells()
    {
        lastCells = new List<int>();
        lastCells.Clear();
        totalCells = xSize * ySize;
        
        GameObject[] allWals;
        int childrens = wallHolder.transform.childCount;
        allWals = new GameObject[childrens];
        cells = new Cell[xSize * ySize];


        int eastWestProcess = 0;
        int counter = 0;


        int northSouthProcess = 0;

        //Gets the information of cells
        for (int i = 0; i < childrens; i++)
        {
            // Children come back in the order they were parented: all vertical walls, then all
            // horizontal ones.
            allWals[i] = wallHolder.transform.GetChild(i).gameObject;


        }
        //Assigns all the informations of cells into cell class
        for (int i = 0; i < cells.Length; i++) {
            // counter tracks the column; each new row skips one extra vertical slot because a row
            // has xSize + 1 of them.
            if (counter == xSize) {
                eastWestProcess++;
                counter = 0;
            }
            cells[i] = new Cell();
            cells[i].east = allWals[eastWestProcess];

            // With xSize 5 and ySize 5, cell 7 (row 1, column 2) gets east 8, west 9, south 30 + 7
            // = 37 and north 30 + 12 = 42, horizontal wall 12 being row 2 column 2.
            cells[i].south = allWals[northSouthProcess + (xSize + 1)* ySize];

            eastWestProcess++;
            counter++;
            northSouthProcess++;
            cells[i].west = allWals[eastWestProcess];
            cells[i].north = allWals[northSouthProcess + (xSize + 1) * ySize + xSize - 1];


        }
        // GameObject.Find returns only active objects with these exact names; a missing one makes
        // the position code below throw.
        GameObject thePlayer = GameObject.Find("Player");

        GameObject theStar= GameObject.Find("Stars");

        GameObject theFinish = GameObject.Find("FinishPoint");

        GameObject theStart = GameObject.Find("StartPoint");

        GameObject theBoundries = GameObject.Find("BoundriesOfWO_OR");
        // Middle cell of the bottom row, where the start point goes.
        currentCell = xSize / 2;





        // For even xSize the grid's centre line sits on a vertical wall: with xSize 4, cell 2's
        // south wall centre is 2.5 cells in, and the offset moves it to 2.
        Vector3 evenOffset = (xSize % 2 == 0) ? new Vector3(-wallLength / 2, 0f, 0f) : new Vector3(0f, 0f, 0f);
        theBoundries.transform.position = cells[currentCell].south.transform.position+new Vector3(-(0.5f+wallLength/4f),-0.5f, -(5f + wallLength / 8f))  + evenOffset;

        thePlayer.transform.position = cells[currentCell].south.transform.position + new Vector3(0f, -0.5f, -10f) +evenOffset;

        theStart.transform.position = cells[currentCell].south.transform.position+evenOffset;


        // Middle cell of the top row: 25 - 2 - 1 = 22 for a 5 by 5 grid.
        currentCell = totalCells - xSize/2-1;


        // Opposite sign because this cell lies left of centre: with xSize 4, cell 13's north wall
        // centre is 1.5 cells in, shifted to 2.
        evenOffset = (xSize % 2 == 0) ? new Vector3(wallLength/2, 0f, 0f) : new Vector3(0f, 0f, 0f);

        theFinish.transform.position = cells[currentCell].north.transform.position +evenOffset;




        DestroyTrapper();

        // Root that every placed object ends up under; CreateBoundries parents to it, so it must
        // exist first.
        Level = new GameObject();
        Level.name = "LevelPreFab";

        Level.transform.position = new Vector3(0, 0, 0);
        thePlayer.transform.parent = Level.transform;
        theStart.transform.parent = Level.transform;
        theBoundries.transform.parent = Level.transform;
        theFinish.transform.parent = Level.transform;
        wallHolder.transform.parent = Level.transform;
        bounderHolder.transform.parent = Level.transform;


        // Stars are placed and kept in the level only when CurrentStage is odd.
        bool TimeStage = GameObject.Find("GameData").GetComponent<DataControl>().CurrentStage % 2 == 0;

        
      
        if (!TimeStage)
        {
            // Integer Random.Range excludes its maximum, so with 25 cells the stars fall in cells
            // 0–7, 8–15 and 16–24.
            theStar.transform.GetChild(0).position = cells[Random.Range(0, totalCells / 3)].west.transform.position + new Vector3(-4f, 2f, 0f);
            theStar.transform.GetChild(1).position = cells[Random.Range(totalCells / 3, 2 * totalCells / 3)].west.transform.position + new Vector3(-4f, 2f, 0f);
            theStar.transform.GetChild(2).position = cells[Random.Range(2 * totalCells / 3, totalCells)].west.transform.position + new Vector3(-4f, 2f, 0f);
            theStar.transform.parent = Level.transform;
        }





        // Reads the positions of outer walls that the next loops remove.
        CreateBoundries();







        // Starting Holes
        for (int i = 0; i < xSize; i++)
        {
            // Each column loses the south wall of its bottom-row cell and the north wall of its
            // top-row cell.
            currentCell = i;
            wallToBreak = 4;
            BreakWall();
            currentCell = totalCells - i -1;
            wallToBreak = 1;
            BreakWall();
        }

        // Ending Holes
        for (int i = 0; i < ySize; i++)
        {
            // Each row loses the east wall of its first cell and the west wall of its last cell,
            // leaving no perimeter walls from the grid itself.
            currentCell = i* xSize;
            wallToBreak = 2;
            BreakWall();
            currentCell = (i+1)* xSize - 1;
            wallToBreak = 3;
            BreakWall();
        }




        CreateMaze();
    }
    /// <summary>
    /// First pass marks a random start cell; every later pass asks GiveMeNeighbour for an unvisited
    /// neighbour, breaks the wall to it from currentCell, pushes the old cell and moves on. When no
    /// neighbour is found, GiveMeNeighbour has already moved currentCell back and currentNeighbour
    /// still holds a visited cell, so the check fails and the next pass retries from there.
    /// </summary>
    void CreateMaze() {
        while (visitedCells < totalCells) {
            if (startedBulding) {
                GiveMeNeighbour();


                if (!cells[currentNeighbour].visited && cells[currentCell].visited) {
                    //break wall
                    BreakWall();
                    cells[currentNeighbour].visited = true;
                    visitedCells++;
                    lastCells.Add(currentCell);
                    currentCell = currentNeighbour;
                    if (lastCells.Count > 0) {
                        // Points the retreat at the cell just left.
                        backingUp = lastCells.Count - 1;
                    }
                }




            }
            else {
                currentCell = Random.Range(0, totalCells);
                cells[currentCell].visited = true;
                visitedCells++;
                startedBulding = true;
            }

        }
    }

    /// <summary>
    /// Only currentCell's copy of the wall is destroyed, which is enough because the neighbour
    /// references the same object; other codes do nothing.
    /// </summary>
    void BreakWall() {
        switch (wallToBreak) {
            case 1: Destroy(cells[currentCell].north);
                break;
            case 2: Destroy(cells[currentCell].east);
                break;
            case 3: Destroy(cells[currentCell].west);
                break;
            case 4: Destroy(cells[currentCell].south);
                break;
        }
    }
    void GiveMeNeighbour() {
        int lenght = 0;
        int[] neighbours = new int[4];
        int[] connectingWall = new int[4];
        int checker = 0;
        // checker is (currentCell + 1) rounded down to a multiple of xSize. With xSize 5, cell 4
        // gives 5 (no right neighbour), cell 5 gives 5 (no left neighbour), cell 3 gives 0 (both
        // allowed).
        checker = (currentCell + 1) / xSize;
        checker -= 1;
        checker *= xSize;
        checker += xSize;

        // The higher-x neighbour shares this cell's west wall (code 3).
        if (currentCell+ 1 < totalCells && (currentCell + 1) != checker && !cells[currentCell + 1].visited) {
            neighbours[lenght] = currentCell + 1;
            connectingWall[lenght] = 3;
            lenght++;
        }

        // The row above shares the north wall, the row below the south wall.
        if (currentCell +xSize< totalCells && !cells[currentCell+xSize].visited) {
            neighbours[lenght] = currentCell+xSize;
            connectingWall[lenght] = 1;
            lenght++;
        }

        if (currentCell- xSize >= 0 && !cells[currentCell - xSize].visited)
        {
            neighbours[lenght] = currentCell - xSize;
            connectingWall[lenght] = 4;
            lenght++;
        }


        // The lower-x neighbour shares the east wall (code 2).
        if (currentCell - 1 >=0 && currentCell != checker && !cells[currentCell - 1].visited)
        {
            neighbours[lenght] = currentCell - 1;
            connectingWall[lenght] = 2;
            lenght++;
        }

        if (lenght != 0)
        {
            // Picks uniformly among the unvisited neighbours found.
            int theChosenOne = Random.Range(0, lenght);
            currentNeighbour = neighbours[theChosenOne];
            wallToBreak = connectingWall[theChosenOne];

        }
        else if (backingUp > 0)
        {
            currentCell = lastCells[backingUp];
            backingUp--;
        }
    }




    /// <summary>
    /// Replaces the removed perimeter with long walls made by stretching the Wall prefab.
    /// </summary>
    private void CreateBoundries()
    {

        GameObject tempParent;
        tempParent = new GameObject();
        tempParent.name = "Boundries";


        // y axis
        Vector3 scaleSet;
        scaleSet = Wall.transform.localScale;
        // Length along z covers ySize cells plus half a cell.
        Wall.transform.localScale = new Vector3(scaleSet.x ,scaleSet.y, wallLength*ySize + wallLength/2f);
        // First cell of the middle row; for even ySize that row is half a cell above centre, so
        // with ySize 4 the east wall at z 2 moves to 1.5.
        currentCell = (ySize / 2) * xSize;
        Vector3 boundryPos = cells[currentCell].east.transform.position;
        boundryPos += ySize % 2 == 0 ? -new Vector3(0f, 0f, wallLength/2) : new Vector3(0f, 0f, 0f);
        GameObject tempWall;
        tempWall = Instantiate(Wall, boundryPos, Quaternion.identity);
        tempWall.transform.parent = tempParent.transform;

        currentCell = (ySize / 2) * xSize + xSize - 1;
        boundryPos = cells[currentCell].west.transform.position;
        boundryPos += ySize % 2 == 0 ? -new Vector3(0f, 0f, wallLength/2)  : new Vector3(0f, 0f, 0f);

        tempWall = Instantiate(Wall, boundryPos, Quaternion.identity);
        tempWall.transform.parent = tempParent.transform;




        // x axis
        currentCell = xSize / 2;
        Vector3 evenOffset = (xSize % 2 == 0) ? new Vector3(-wallLength / 2, 0f, 0f) : new Vector3(0f, 0f, 0f);

        // Same point as the start marker placed in CreateCells.
        Vector3 boundryEasternX = cells[currentCell].south.transform.position + evenOffset;

        currentCell = totalCells - xSize / 2-1;

        evenOffset = (xSize % 2 == 0) ? new Vector3(wallLength / 2, 0f, 0f) : new Vector3(0f, 0f, 0f);

        Vector3 boundryWesternX = cells[currentCell].north.transform.position+evenOffset;

        // Half a wallLength per cell beyond the first: 2 for xSize 5 and wallLength 1.
        Wall.transform.localScale = new Vector3(wallLength / 2 * (xSize-1), scaleSet.y, scaleSet.z );

        currentCell = xSize / 4;
        // Each piece is centred half its x scale plus wallLength / 4 to one side of the start or
        // finish point, 1.25 for the example above.
        boundryPos = boundryEasternX + new Vector3(-((wallLength/2 * (xSize - 1))/2+wallLength/4), 0f, 0f);
        tempWall = Instantiate(Wall, boundryPos, Quaternion.identity);
        tempWall.transform.parent = tempParent.transform;

        currentCell = xSize - xSize / 4;
        boundryPos = boundryEasternX + new Vector3((wallLength / 2 * (xSize - 1)) / 2 + wallLength / 4, 0f, 0f);
        tempWall = Instantiate(Wall, boundryPos, Quaternion.identity);
        tempWall.transform.parent = tempParent.transform;

        currentCell = totalCells - xSize / 4;
        boundryPos = boundryWesternX + new Vector3(-((wallLength / 2 * (xSize - 1)) / 2 + wallLength / 4), 0f, 0f);
        tempWall = Instantiate(Wall, boundryPos, Quaternion.identity);
        tempWall.transform.parent = tempParent.transform;

        currentCell = totalCells - xSize + xSize/4;
        boundryPos = boundryWesternX + new Vector3((wallLength / 2 * (xSize - 1)) / 2+wallLength/4, 0f, 0f);
        tempWall = Instantiate(Wall, boundryPos, Quaternion.identity);
        tempWall.transform.parent = tempParent.transform;

        tempParent.transform.parent = Level.transform;

        // The scale was changed on the prefab reference itself, so it is put back for any later
        // instantiation.
        Wall.transform.localScale = scaleSet;

    }

    /// <summary>
    /// For even xSize the start and finish points lie on the x of a vertical wall; this removes
    /// that wall in the bottom and top rows. With a 4 by 4 grid it is the east wall of cells 2 and
    /// 14.
    /// </summary>
    void DestroyTrapper() {
        if (xSize % 2 == 0) {
            currentCell = xSize/ 2;
            wallToBreak = 2;
            BreakWall();
            currentCell = totalCells - xSize / 2;
            wallToBreak = 2;
            BreakWall();

        }
    }
    private GameObject Level;
}
