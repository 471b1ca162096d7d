/*
 * Scores a 3×3 board for the search and lists its empty cells; cells are coded 0 empty, 1 X, 2 O,
 * scores are from X's side, and move lists are padded with {-1,-1} rows that mark their end.
 */
namespace TicTacToe
{
    class AI
    {

        /// <summary>
        /// Returns +10 when X (1) has a line and -10 when O (2) does; X is tested first, and
        /// check3InARow is called without marking, so the board is left unchanged.
        /// </summary>
        public static float evalPosition(int[,] board)
        {          
            if (Board.check3InARow(board, 1))
            {
                return 10;
            }
            if (Board.check3InARow(board, 2))
            {
                return -10;
            }
            return 0;
        }


        public static int[][] potentialMoves(int[,] board)
        {
            // cases counts filled rows; e.g. with only [1,2] and [2,0] empty the result is
            // {{1,2},{2,0},{-1,-1},...}, so callers stop counting at the first -1.
            int cases = 0;
            int[][] ans;
            ans = emptyMoves();
            for (int i = 0; i < 3; i++)
            {

                for (int j = 0; j < 3; j++)
                {
                    if (board[i, j] == 0)
                    {
                        ans[cases][0] = i;
                        ans[cases][1] = j;
                        cases++;
                    }

                }
            }
            if (cases > 0)
            {return ans; }
            else
            {
                // A full board gives a single {-1,-1} row rather than an empty array.
                return new int[][] { new int[] {-1,-1}};
            }
        }

        public static int[][] allMoves()
        {
            int[][] ans;
            ans = new int[][]
            {
            new int[]{0, 0},
            new int[]{0, 1},
            new int[]{0, 2},

            new int[]{1, 0},
            new int[]{1, 1},
            new int[]{1, 2},

            new int[]{2, 0},
            new int[]{2, 1},
            new int[]{2, 2}
            };

            return ans;
        }

        /// <summary>
        /// Builds nine new {-1,-1} rows on each call, so filling one result never touches another.
        /// </summary>
        public static int[][] emptyMoves()
        {
            int[][] ans;
            ans = new int[][]
            {
            new int[]{-1, -1},
            new int[]{-1, -1},
            new int[]{-1, -1},

            new int[]{-1, -1},
            new int[]{-1, -1},
            new int[]{-1, -1},

            new int[]{-1, -1},
            new int[]{-1, -1},
            new int[]{-1, -1}
            };

            return ans;
        }
    }
}
