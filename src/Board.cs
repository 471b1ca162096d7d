/*
 * Holds the 3×3 grid logic: clearing it, printing it to the console and detecting a finished game.
 * checkWinState tests only the player who just moved, through check3InARow, which can also mark
 * the winning cells by adding 2 (1 becomes 3, 2 becomes 4) so Draw prints them with tildes. The
 * grid is indexed [column, row]: Draw walks the second index as screen rows from the top, so the
 * first index is the horizontal position.
 */
using System;

namespace TicTacToe
{
    class Board
    {
        /// <summary>
        /// Zeroes every cell in place and returns the same array, so callers may ignore the return
        /// value.
        /// </summary>
        public static int[,] reset(int[,] b)
        {
            for (int j = 0; j < 3; j++)
            {
                for (int i = 0; i < 3; i++)
                {
                    //0 = no one has played here
                    //1 = X played here
                    //2 = O played here
                    //3 = Won by X
                    //4 = Won by O
                    //5 = subject to future change
                    b[j, i] = 0;
                }
            }
            return b;
        }

        public static void Draw(int[,] b)
        {
            Console.Write("\n");
            for (int i = 0; i < 3; i++)
            {
                // Row labels count down: second index 0 is printed as row 3 at the top, matching
                // the 3 - digit conversion in Input.checkIfMoveOpen.
                Console.Write("{0}:   ", 3 - i);
                for (int j = 0; j < 3; j++)
                {
                    switch (b[j, i])
                    {
                        case (0):
                            Console.Write("   ");
                            break;
                        case (1):
                            Console.Write(" X ");
                            break;
                        case (2):
                            Console.Write(" O ");
                            break;
                        case (3):
                            Console.Write("~X~");
                            break;
                        case (4):
                            Console.Write("~O~");
                            break;
                        default:
                            Console.Write(" ? ");
                            break;
                    }
                    if (j != 2) { Console.Write("|"); }
                }//inner for loop end. Prints middle barriers

                // Separator after the first two rows; after the last row the column numbers 1 to 3
                // are printed instead.
                if (i != 2) { Console.Write("\n     ___ ___ ___  \n\n"); }
                else { Console.Write("\n\n      1   2   3   \n"); }
            }//Outer for loop Ends. Prints vertical barriers
        }

        /// <summary>
        /// Returns 1 for an X win, 2 for an O win, 3 for a draw and 0 to play on; lastPlay true
        /// means X just moved. Only that player is checked, with marking on, so a win changes the
        /// board's cells. The win test runs before the draw test, so a win on the ninth cell counts
        /// as a win.
        /// </summary>
        public static int checkWinState(int[,] cBoard, bool lastPlay)
        { 
            if (lastPlay)
            {
                bool win = check3InARow(cBoard, 1, true);
                if (win) { return 1; }
            }
            else
            {
                bool win = check3InARow(cBoard, 2, true);
                if (win) { return 2; }
            }

            //If everything is used and nothing found return 3 for draw.
            bool draw = checkNumOnBoard(cBoard, 0);
            if (!draw) { return 3; }

            //Return 0 to represent no win state. 
            return 0;
        }

        /// <summary>
        /// True as soon as any cell equals checkNum; checkWinState calls it with 0 to look for a
        /// free cell.
        /// </summary>
        public static bool checkNumOnBoard(int[,] b, int checkNum)
        {
            for (int j = 0; j < 3; j++)
            {
                for (int i = 0; i < 3; i++)
                {
                    if ((b[j, i]) == checkNum)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Scans lines with the first index fixed (foundH), then the second fixed (foundV), then
        /// both diagonals, and stops at the first full line, so only that one is marked even if a
        /// move completes two. Marking writes into the array shared with the caller; the
        /// reassignment to b only changes the local name.
        /// </summary>
        public static bool check3InARow(int [,] b, int checkNum, bool drawWins = false)
        {
            for (int i = 0; i < 3; i ++)
            {
                
                int foundH = 0;
                int foundV = 0;
                for (int j = 0; j < 3; j++)
                {
                    if (b[i, j] == checkNum) { foundH++; }
                    if (b[j, i] == checkNum) { foundV++; }
                    
                }

                if (foundH == 3 || foundV == 3)
                {
                    
                    if (drawWins)
                    {
                        if (foundH == 3)
                        {
                            b = showWinningLine(b, i, true);
                        }
                        else
                        {
                            b = showWinningLine(b, i, false);
                        }
                        
                    }
                     
                    return true;
                }
                
            }
            //Check left to right diagonal
            int foundLRD = 0;
            int foundRLD = 0;
            for (int i = 0; i < 3; i++)
            {

                if (b[i, i] == checkNum) { foundLRD++; }
                // b[2-i, i] visits [2,0], [1,1] and [0,2].
                if (b[2-i, i] == checkNum) { foundRLD++; }
                
            }
            if (foundLRD == 3 || foundRLD == 3)
            {
                if (drawWins)
                {
                    if (foundLRD == 3)
                    {
                        b = showWinningDiagonal(b, true);
                    }
                    else
                    {
                        b = showWinningDiagonal(b, false);
                    }

                }
                return true;
            }
            return false;
        }

        public static int[,] showWinningLine(int[,] wB, int start, bool vert)
        {
            if (vert)
            {
                for (int i = 0; i < 3; i++)
                {
                    // Adding 2 turns 1 into 3 and 2 into 4, the codes Draw prints as ~X~ and ~O~.
                    wB[start, i] += 2;
                }
            }
            else
            {
                for (int i = 0; i < 3; i++)
                {
                    wB[i, start] += 2;
                }
            }
            return wB;
        }

        public static int[,] showWinningDiagonal(int[,] wB, bool topLeft)
        {
            if (topLeft)
            {
                for (int i = 0; i < 3; i++)
                {
                    wB[i, i] += 2;
                }
            }
            else
            {
                for (int i = 0; i < 3; i++)
                {
                    wB[2 - i, i] += 2;
                }
            }
            return wB;
        }
    }
}
