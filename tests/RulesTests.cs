using TicTacToe;
using Xunit;

namespace TicTacToe.Tests
{
    /// <summary>
    /// The rules the game rests on. Boards are written as rows from top to bottom, as Draw shows
    /// them (3 and 4 for a marked X and O), and stored [column, row] like the game's own.
    /// </summary>
    public class RulesTests
    {
        static int[,] board(string rows)
        {
            int[,] b = new int[3, 3];
            string[] lines = rows.Split('/');
            for (int row = 0; row < 3; row++)
            {
                for (int col = 0; col < 3; col++)
                {
                    b[col, row] = "-XO34".IndexOf(lines[row][col]);
                }
            }
            return b;
        }

        [Theory]
        [InlineData("XXX/OO-/---", true, 1, "333/OO-/---")] // row
        [InlineData("XO-/XO-/-O-", false, 2, "X4-/X4-/-4-")] // column
        [InlineData("XO-/OX-/--X", true, 1, "3O-/O3-/--3")] // diagonal from the top left
        [InlineData("XXO/XO-/O--", false, 2, "XX4/X4-/4--")] // diagonal from the top right
        [InlineData("XOX/OXO/OXX", true, 1, "3OX/O3O/OX3")] // a last move that fills the board still wins
        public void CheckWinStateFindsEachLineAndMarksIt(string rows, bool lastPlay, int expected, string marked)
        {
            int[,] b = board(rows);

            Assert.Equal(expected, Board.checkWinState(b, lastPlay));
            Assert.Equal(board(marked), b);
        }

        [Fact]
        public void CheckWinStateGivesDrawOnlyForAFullBoardAndChecksOnlyTheSideThatMoved()
        {
            Assert.Equal(3, Board.checkWinState(board("XOX/XOO/OXX"), true));
            Assert.Equal(0, Board.checkWinState(board("XXX/OO-/---"), false));
            Assert.Equal(0, Board.checkWinState(board("---/---/---"), false));
        }

        [Theory]
        [InlineData("13", 0, 0)] // top left
        [InlineData("32", 2, 1)]
        [InlineData("21", 1, 2)]
        [InlineData("x1", -1, -1)] // not a number
        [InlineData("43", -1, -1)] // column out of range
        [InlineData("04", -1, -1)]
        [InlineData("10", -1, -1)] // row out of range
        [InlineData("22", -1, -1)] // already played
        public void CheckIfMoveOpenConvertsCoordinatesAndRejectsBadOrPlayedCells(string response, int col, int row)
        {
            int[] move = Input.checkIfMoveOpen(response, board("---/-O-/---"));

            Assert.Equal(new int[] { col, row }, move);
        }

        [Fact]
        public void GetIntAnswerFromStringAnswerFindsTheGroupIgnoringCase()
        {
            string[][] difficulties = { new string[] { "1", "easy" }, new string[] { "2", "medium", "med" }, new string[] { "3", "hard" } };

            Assert.Equal(2, Input.getIntAnswerFromStringAnswer("MED", difficulties, true));
            Assert.Equal(2, Input.getIntAnswerFromStringAnswer("hard", difficulties));
            Assert.Equal(0, Input.getIntAnswerFromStringAnswer("impossible", difficulties, true));
        }

        [Fact]
        public void PotentialMovesListsOpenCellsAndEndsAFullBoardAtOnce()
        {
            int[][] open = AI.potentialMoves(board("XOX/OXO/O-X"));
            int[][] none = AI.potentialMoves(board("XOX/XOO/OXX"));

            Assert.Equal(new int[] { 1, 2 }, open[0]);
            Assert.Equal(new int[] { -1, -1 }, open[1]);
            Assert.Equal(new int[][] { new int[] { -1, -1 } }, none);
        }

        [Fact]
        public void HardComputerBlocksALineThatWouldLose()
        {
            Assert.Equal(new int[] { 2, 0 }, MiniMax.nextAImove(board("XX-/-O-/---"), 8, false, 3));
            // A search depth below the number of open cells still weighs the last open cell.
            Assert.Equal(new int[] { 2, 2 }, MiniMax.nextAImove(board("XO-/-X-/---"), 1, false, 3));
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void EasyAndMediumComputersPlayAnOpenCell(int diff)
        {
            int[,] b = board("XOX/-O-/-X-");
            for (int i = 0; i < 20; i++)
            {
                int[] move = MiniMax.nextAImove(b, 8, false, diff);
                Assert.Equal(0, b[move[0], move[1]]);
            }
        }
    }
}
