/*
 * Runs the console game as a screen state machine: 0 main menu, 1 player setup, 2 one turn, 3 game
 * over. mainLoop handles one step of the current screen, then calls itself with the updated
 * screen, turn, board and settings, so the game advances through recursion and returns only when
 * the player declines to continue or the screen is unknown. Main then calls itself to start again
 * from the menu with fresh settings. The same board array is passed along and reset in place
 * between games.
 */
using System;

namespace TicTacToe
{
    class Program
    {
        static void Main()
        {
            Console.Clear();
            // cpu starts as two false flags and intelligence as two zeros; setup fills them in
            // before any turn is played.
            int[,] currentBoard = new int[3, 3];
            bool[] cpu = new bool[2];
            int[] intelligence = new int[2];
            string[] allM = Input.allPossibleMoves();
            currentBoard = Board.reset(currentBoard);
            mainLoop(0, true, currentBoard, cpu, intelligence, true, allM, 0);
            //mainLoop screen 0, Xturn true, currentBoard, cpu = [false,false], firstTime (allows specific events for intialization), allM
            Main(); //loop for if once game ends, all settings can be reset. 
        }

        public static void mainLoop(int screen, bool Xturn, int[,] b, bool[] cpu, int[] intelligence, bool firstTime, string[] allM, int winState)
        {

            // movesMade is a local, so it is recomputed on every call: it ends at 0 on the first
            // turn of a game and at 1 on every later turn, giving search depths of 9 and then 8.
            int movesMade = 0;
            const int allSpaces = 9;
            string answer = "";

            switch (screen)
            {
                case 0:
                    if (firstTime)
                    {
                        Console.Clear();
                        Text.MainMenu();
                        firstTime = false;
                    }
                    // Waits for Enter; the typed text is discarded.
                    Console.ReadLine();
                    firstTime = true;
                    screen = 1;
                    break;

                case 1:
                    if (firstTime)
                    {
                        Console.Clear();
                        Text.StartNewGame();
                        b = Board.reset(b);
                        string[][] difficulties = new string[3][];
                        difficulties[0] = new string[] { "1", "easy" };
                        difficulties[1] = new string[] { "2", "medium", "med" };
                        difficulties[2] = new string[] { "3", "hard" };
                        string[] yesList = { "yes", "cpu", "computer" };
                        Console.Write("\nIs player 1 (X's) a computer player?\n ");
                        answer = Input.askIfCPU();
                        cpu[0] = Input.getBoolByCheckingTrue(answer, yesList);

                        if (cpu[0])
                        {
                            Console.Write("\n What difficulty is this computer? (easy, medium, or hard)\n");
                            answer = Input.askDifficulty();
                            // returnStartAt1 makes easy 1, medium 2 and hard 3, the diff codes
                            // MiniMax.nextAImove expects.
                            intelligence[0] = Input.getIntAnswerFromStringAnswer(answer, difficulties, true);
                        }
                        Console.Write("\nIs player 2 (O's) a computer player? \n");
                        answer = Input.askIfCPU();
                        cpu[1] = Input.getBoolByCheckingTrue(answer, yesList);

                        if (cpu[1])
                        {
                            Console.Write("\n What difficulty is this computer? (easy, medium, or hard)\n");
                            answer = Input.askDifficulty();
                            intelligence[1] = Input.getIntAnswerFromStringAnswer(answer, difficulties, true);
                        }
                        

                        Console.Write("\nNew game set up is complete! Press enter to play!");
                        firstTime = false;
                    }
                    Console.ReadLine();
                    firstTime = true;
                    Xturn = true;
                    winState = 0;
                    screen = 2;
                    break;

                case 2:
                    if (firstTime)
                    {
                        // -1 followed by the increment below gives 0 for the first turn after
                        // firstTime.
                        movesMade = -1;
                    }
                    movesMade++;
                    Console.Clear();
                    Text.ongoingGame(b);
                    firstTime = false;
                    // Xturn names the side to move, so its inverse is the side that just moved,
                    // the only one checkWinState tests.
                    bool lastPlay = !Xturn;
                    winState = Board.checkWinState(b, lastPlay);
                    // When the game is over no move is taken; on a win the winning cells are
                    // already marked in b for the game-over screen.
                    if (winState > 0)
                    {
                        screen = 3;
                        firstTime = true;
                    }
                    else
                    {
                        int[] moveToPlay = { -1, -1 };

                        if (Xturn)
                        {
                            Text.XGo();
                            if (cpu[0])
                            {
                                Console.Write("Computer's turn.");
                                Text.cpuThinking();
                                // Depth is 9 minus movesMade. The chosen cell is written into b by
                                // the caller, because nextAImove works on copies.
                                moveToPlay = MiniMax.nextAImove(b, (allSpaces - movesMade), Xturn, intelligence[0]);
                                Console.Write("This Move: {0},{1}", moveToPlay[0], moveToPlay[1]);
                                // The move comes back as {first index, second index}, the same
                                // form askForMove returns, and is written as 1 for X.
                                b[moveToPlay[0], moveToPlay[1]] = 1;
                            }
                            else
                            {
                                moveToPlay = Input.askForMove(b, allM, Xturn);
                                b[moveToPlay[0], moveToPlay[1]] = 1;
                            }
                            // Flipping the turn here means the next call checks this move for a
                            // win before the other side plays.
                            Xturn = false;
                        }
                        else
                        {
                            Text.OGo();
                            if (cpu[1])
                            {
                                Console.Write("Computer's turn.");
                                Text.cpuThinking();
                                // O's search uses intelligence[1] and the same depth rule as X's.
                                moveToPlay = MiniMax.nextAImove(b, (allSpaces - movesMade), Xturn, intelligence[1]);
                                Console.Write("This Move: {0},{1}", moveToPlay[0], moveToPlay[1]);
                                b[moveToPlay[0], moveToPlay[1]] = 2;
                            }
                            else
                            {
                                moveToPlay = Input.askForMove(b, allM, Xturn);
                                b[moveToPlay[0], moveToPlay[1]] = 2;
                            }

                            Xturn = true;
                        }
                    }
                    break;

                case 3:
                    answer = "";
                    Text.gameOver(b, winState);
                    firstTime = false;
                    Console.Write("\n Would you like to play again with the same settings? \n");
                    answer = Input.askYesNo();
                    // Same settings: back to screen 2 with cpu and intelligence kept; firstTime
                    // true restarts the move count.
                    if (String.Equals(answer, "yes", StringComparison.OrdinalIgnoreCase))
                    {
                        b = Board.reset(b);
                        firstTime = true;
                        Xturn = true;
                        winState = 0;
                        screen = 2;
                        Console.Write("\n Excellent! Resetting the game!\n");
                        Text.reseting();
                    }
                    else
                    {
                        Console.Write("\n Would you like to play a new game with new settings? \n");
                        answer = Input.askYesNo();
                        if (String.Equals(answer, "yes", StringComparison.OrdinalIgnoreCase))
                        {
                            b = Board.reset(b);
                            firstTime = true;
                            Xturn = true;
                            winState = 0;
                            // Screen 1 with firstTime true reruns the setup questions, overwriting
                            // both players' settings.
                            screen = 1;
                            Console.Write("\n Excellent! Loading new game!\n");
                            Text.loading();
                        }
                        else
                        {
                            // Returning here unwinds every recursive mainLoop call back to Main,
                            // which starts again at the menu.
                            Text.exiting();
                            return;
                        }
                    }
                    
                    break;

                default:
                    Console.Clear();
                    Console.Write("\n Fatal Error occured, resetting program. ");
                    // Waits for one key character, then returns to Main, which restarts from the
                    // menu.
                    Console.Read();
                    return;
            }
            // The single place where the next step starts; every screen that does not return ends
            // here.
            mainLoop(screen, Xturn, b, cpu, intelligence, firstTime, allM, winState);
        }
    }
}
