/*
 * Prints the fixed console screens and messages; ongoingGame and gameOver clear the console and
 * draw the board through Board.Draw, and the short animations print dots with Thread.Sleep pauses
 * that block the calling thread.
 */
using System;
using System.Threading;
namespace TicTacToe
{
    class Text
    {
        public static void MainMenu()
        {
            Console.Clear();
            Console.Write("          Tic Tac Toe!");
            Console.Write("\n    Press enter to begin \n");
        }

        public static void StartNewGame()
        {
            Console.Clear();
            Console.Write("        New Game!\n");
        }

        /// <summary>
        /// Clears first so each turn redraws over the previous screen.
        /// </summary>
        public static void ongoingGame(int[,] currentBoard)
        {
            Console.Clear();
            Console.Write("\n Tic Tac Toe!\n");
            Board.Draw(currentBoard);
        }

        /// <summary>
        /// win uses checkWinState's codes: 1 X won, 2 O won, 3 draw; any other value prints Error.
        /// </summary>
        public static void gameOver(int[,] currentBoard, int win)
        {
            Console.Clear();
            Console.Write("\n Game Over! \n");
            Board.Draw(currentBoard);
            string winner = " ";
            switch (win)
            {
                case (1):
                    winner = "\n\n    X has won!\n";
                    break;
                case (2):
                    winner = "\n\n    O has won!\n";
                    break;
                case (3):
                    winner = "\n\n     Draw! ";
                    break;
                default:
                    winner = "\n\n    Error";
                    break;
            }
            Console.Write(winner);
        }

        public static void XGo()
        {
            Console.Write("\nIt is X's turn to play!\n");
        }

        public static void OGo()
        {
            Console.Write("\nIt is O's turn to play!\n");
        }

        /// <summary>
        /// Three dots at 100 ms each, a 300 ms pause before the computer's move is shown.
        /// </summary>
        public static void cpuThinking()
        {
            Console.Write("It is the computer's turn!\n");
            Console.Write("Thinking");
            for (int i = 0; i < 3; i++)
            {
                Console.Write(".");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Five dots at 250 ms, about 1.25 seconds.
        /// </summary>
        public static void loading()
        {
            Console.Write("       Loading");
            for (int i = 0; i < 5; i++)
            {
                Console.Write(".");
                Thread.Sleep(250);
            }
        }

        /// <summary>
        /// Three dots at 300 ms; the message matches Main restarting at the menu once mainLoop
        /// returns.
        /// </summary>
        public static void exiting()
        {
            Console.Write("       Returning to main menu");
            for (int i = 0; i < 3; i++)
            {
                Console.Write(".");
                Thread.Sleep(300);
            }
        }

        /// <summary>
        /// Same timing as loading: five dots at 250 ms.
        /// </summary>
        public static void reseting()
        {
            Console.Write("       reseting");
            for (int i = 0; i < 5; i++)
            {
                Console.Write(".");
                Thread.Sleep(250);
            }
        }

    }
}
