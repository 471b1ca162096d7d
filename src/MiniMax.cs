using System;

namespace TicTacToe
{
    class MiniMax
    {
        //diff easy= 1, med = 2, diff hard= 3
        public static int[] nextAImove(int[,] boardState, int depth, bool xPlayer, int diff)
        {
            //passes board as array of int by value to keep the inputted array unchanged.
            int[,] testBoard = new int[,]
            {   {boardState[0,0],boardState[0,1],boardState[0,2] },
                {boardState[1,0],boardState[1,1],boardState[1,2] },
                {boardState[2,0],boardState[2,1],boardState[2,2] }
            };
            
            // A clean copy used to restore testBoard after each candidate, because miniMax writes
            // the candidate move into the board it is given.
            int[,] AiscrachBoard = new int[,]
            {   {boardState[0,0],boardState[0,1],boardState[0,2] },
                {boardState[1,0],boardState[1,1],boardState[1,2] },
                {boardState[2,0],boardState[2,1],boardState[2,2] }
            };
            

            int[][] allSpaces = AI.potentialMoves(testBoard);
            int numMoves = 0;
            for(int h = 0; h < allSpaces.Length; h++)
            {
                if(allSpaces[h][0] != -1)
                {
                    numMoves++;
                }
                else
                {
                    break;
                }
            }
            
            float bestVal = 0;
            int bestCase = -1;
            int equalsBest = -1;
            // equalsBest is incremented before it is written, so the entries run from index 0 to
            // equalsBest.
            int[] winningSpot = new int[10];
            int[] equalSpots = new int[10];

            float toCheck = 0;

            if (diff == 3 || diff == 2)
            {
                //start finding max by starting with -999 and getting larger.
                if (xPlayer) { bestVal = -999; } else { bestVal = 999; }

            }
            if (diff == 1)
            {
                //start finding min by starting with 999 and getting smaller.
                if (xPlayer) { bestVal = 999; } else { bestVal = -999; }
            }

            // Loops over every open cell, whatever the search depth.
            for (int j = 0; j < numMoves; j++)
            {
                //check if move is viable
                if (allSpaces[j][0] != -1)
                {
                    
                    // The full depth is passed on instead of depth - 1, but miniMax also stops
                    // when the board is full or won.
                    if (diff != 2) { toCheck = miniMax(testBoard, depth, xPlayer, allSpaces[j][0], allSpaces[j][1],diff); }
                    //if diff is hard, use the toChecks to record moves and pick randomly.
                    

                    if (diff == 3)
                    {
                        if (xPlayer)
                        {
                            if (toCheck > bestVal)
                            {
                                bestVal = toCheck;
                                equalSpots[0] = j;
                                equalsBest = -1;
                            }
                        }
                        if (!xPlayer)
                        {
                            if (toCheck < bestVal)
                            {
                                bestVal = toCheck;
                                equalSpots[0] = j;
                                equalsBest = -1;
                            }
                        }
                        // Also runs just after a new best is set, which stores that move at index
                        // 0.
                        if (toCheck == bestVal)
                        {
                            equalsBest++;
                            equalSpots[equalsBest] = j;
                        }
                        
                    }
                    // Medium records every open cell, stored from index 0 up.
                    if (diff == 2)
                    {
                        equalsBest++;
                        winningSpot[equalsBest] = j;
                    }
                    if (diff == 1)
                    {
                        if (xPlayer)
                        {
                            if (toCheck < bestVal)
                            {
                                bestVal = toCheck;
                                equalSpots[0] = j;
                                equalsBest = -1;
                            }
                        }
                        if (!xPlayer)
                        {
                            if (toCheck > bestVal)
                            {
                                bestVal = toCheck;
                                equalSpots[0] = j;
                                equalsBest = -1;
                            }
                        }
                        if (toCheck == bestVal)
                        {
                            equalsBest++;
                            equalSpots[equalsBest] = j;
                        }
                    }
                    
                    testBoard = new int[,]
                    {   {AiscrachBoard[0,0],AiscrachBoard[0,1],AiscrachBoard[0,2] },
                        {AiscrachBoard[1,0],AiscrachBoard[1,1],AiscrachBoard[1,2] },
                        {AiscrachBoard[2,0],AiscrachBoard[2,1],AiscrachBoard[2,2] }
                    };
                }
            }
            
            // A new Random on each call is seeded from the clock, so two calls very close together
            // can make the same choice.
            Random rnd = new Random();

            int choice = 0;
            //use if hard or easy to get equals spots
            if (diff == 3 || diff == 1)
            {
                
                // rnd.Next(0, n) never returns n, so equalsBest + 1 lets the last entry be picked.
                if (equalsBest > 0)
                {choice = rnd.Next(0, equalsBest + 1); }
            }
            //use if medium to get the winning spots
            if (diff == 2)
            {
                //use the wining spot array as the equal spots array
                if (equalsBest > 0)
                { choice = rnd.Next(0, equalsBest + 1);}
                
            }


            //Return the move for the x and y of AI player to make.
            if (diff == 3 || diff == 1)
            {
                // A guard that falls back to the first recorded entry if the chosen index points
                // at a {-1, -1} padding slot.
                if (allSpaces[equalSpots[choice]][0] == -1) { choice = 0; }
                return new int[] { allSpaces[equalSpots[choice]][0], allSpaces[equalSpots[choice]][1] };
            }
            else
            {
                if (allSpaces[winningSpot[choice]][0] == -1) { choice = 0; }
                return new int[] { allSpaces[winningSpot[choice]][0], allSpaces[winningSpot[choice]][1] };
            }

        }


        /// <summary>
        /// Plays (nextMoveX, nextMoveY) for xPlayer directly into boardState, then scores the
        /// result. The caller must pass a board it is willing to have changed. Scores are +10, -10
        /// or 0 with no depth weighting, so a quick win and a slow win count the same.
        /// </summary>
        public static float miniMax(int[,] boardState, int depth, bool xPlayer, int nextMoveX, int nextMoveY, int diff)
        {

            //set the next move (move that just occured) 
            try
            {
                // An out-of-range move, such as -1, is ignored by the empty catch, and the board
                // is scored as it is.
                if (xPlayer) { boardState[nextMoveX, nextMoveY] = 1; }
                else { boardState[nextMoveX, nextMoveY] = 2; }
            }
            catch { }
            //passes board as array of int by value to keep the inputted array unchanged.
            int[,] testBoard = new int[,]
            {   {boardState[0,0],boardState[0,1],boardState[0,2] },
                {boardState[1,0],boardState[1,1],boardState[1,2] },
                {boardState[2,0],boardState[2,1],boardState[2,2] }
            };
            int[,] scratchBoard = new int[,]
            {   {boardState[0,0],boardState[0,1],boardState[0,2] },
                {boardState[1,0],boardState[1,1],boardState[1,2] },
                {boardState[2,0],boardState[2,1],boardState[2,2] }
            };
            float eval = AI.evalPosition(testBoard);
            int[][] allSpaces = AI.potentialMoves(testBoard); 
            //invert the player so the next placement is completed by the alternative player
            xPlayer = !xPlayer;
            int numMoves = 0;
            for (int i = 0; i < allSpaces.Length; i++)
            {
                if (allSpaces[i][0] != -1)
                {
                    if (allSpaces[i][0] != -1)
                    {
                        numMoves++;
                    }
                }
                else
                {
                    break;
                }
            }

                // Stops at a won position, a full board, or depth 0, and returns the static score.
                if ((depth == 0) || (eval != 0) || (numMoves == 0))
                {
                    return eval;
                }

                float scenario = 0;
                if (diff == 3 || diff == 2)
                {
                    //start maximizer by starting very low 
                    if (xPlayer) { scenario = -999; } else { scenario = 999; }
                }
                if (diff == 1)
                {
                    //start minimizer by starting very high
                    if (xPlayer) { scenario = 999; } else { scenario = -999; }
                }
                
                // numMoves counts the leading real entries, so every entry checked here is a real
                // move.
                for (int i = 0; i < numMoves; i++)
                {
                    //check if move is viable
                    if (allSpaces[i][0] != -1)
                    {
                        // Each child is given testBoard, which the child changes. That is why
                        // testBoard is rebuilt from scratchBoard after every reply.
                        float toCheck = miniMax(testBoard, depth - 1, xPlayer, allSpaces[i][0], allSpaces[i][1], diff);
                        //Find max if hard or medium
                        if (diff == 3 || diff == 2)
                        {
                            if (xPlayer)
                            {
                                if (toCheck > scenario)
                                {
                                    scenario = toCheck;
                                }
                            }
                            if (!xPlayer)
                            {
                                if (toCheck < scenario)
                                {
                                    scenario = toCheck;
                                }
                            }
                        }
                        //Find min if easy
                        if (diff == 1)
                        {
                            if (xPlayer)
                            {
                                if (toCheck < scenario)
                                {
                                    scenario = toCheck;
                                }
                            }
                            if (!xPlayer)
                            {
                                if (toCheck > scenario)
                                {
                                    scenario = toCheck;
                                }
                            }
                        }

                        //reset the board
                        testBoard = new int[,]
                        {   { scratchBoard[0,0], scratchBoard[0,1],scratchBoard[0,2] },
                            { scratchBoard[1,0], scratchBoard[1,1],scratchBoard[1,2] },
                            { scratchBoard[2,0], scratchBoard[2,1],scratchBoard[2,2] }
                        };
                    }
                }

                return scenario;  
        }
    }
}
