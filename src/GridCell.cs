/*
 * A text cell with its row and column; a new cell is empty at -1, -1.
 */
using System;

namespace QuaviVel
{
    public class GridCell
    {
        public String text;
        public int row;
        public int column;

        public GridCell()
        {
            text = "";
            column = -1;
            row = -1;
        }

    }
}
