/*
 * Reads and checks console answers for the setup questions and for moves. Menu answers go through
 * checkAndGetResponse, which compares case-insensitively against an allowed list and asks again
 * until one matches, returning the text as typed. askForMove filters the typed move down to two
 * digits from 1 to 3, checks it against the allowed strings, then checkIfMoveOpen turns it into
 * board indices and rejects occupied cells. Each rejected move redraws the board and turn banner
 * before asking again.
 */
using System;

namespace TicTacToe
{
    class Input
    {
        /// <summary>
        /// Accepts yes/cpu/computer and no/human/person; the caller maps the first three to true
        /// with its own list.
        /// </summary>
        public static string askIfCPU()
        {
            string[] possibleAns = {"yes","no","cpu","computer","human","person"};

            string response = checkAndGetResponse(possibleAns);
            return response;
        }

        public static string askDifficulty()
        {
            // "med" is accepted alongside the spelled-out and numeric forms; Program groups these
            // into levels 1 to 3.
            string[] possibleAns = { "easy", "medium", "hard", "1", "2", "3", "med" };
            string response = checkAndGetResponse(possibleAns);
            return response;
        }

        public static string askYesNo()
        {
            string[] possibleAns = { "yes", "no" };

            string response = checkAndGetResponse(possibleAns);
            return response;
        }

        /// <summary>
        /// Returns {first index, second index} of a free cell; CBS is only read here and redrawn on
        /// errors, and p1Turn picks the X or O banner.
        /// </summary>
        public static int[] askForMove(int[,] CBS, string [] allMoves, bool p1Turn)
        {
            Console.Write("Coordinates for next move: ");
            int[] intMoves = new int[2];
            string response;
            String Max2Chars = "";
            string rawInput = Console.ReadLine();
            // Keeps the first two characters that are 1, 2 or 3 and skips everything else, so "2,
            // 3" gives "23" while "a1b" gives only "1" and is rejected.
            for (int i = 0; i < rawInput.Length; i++)
            {
                string possibleChar = rawInput.Substring(i, 1);
                if (String.Equals(possibleChar, "1", StringComparison.OrdinalIgnoreCase) || String.Equals(possibleChar, "2", StringComparison.OrdinalIgnoreCase) || String.Equals(possibleChar, "3", StringComparison.OrdinalIgnoreCase))
                {
                    Max2Chars = Max2Chars + possibleChar;
                    if (Max2Chars.Length == 2)
                    {
                        break;
                    }

                }
            }
            // Each retry is a recursive call whose result is returned directly, so every bad
            // answer adds one call frame.
            if ( Max2Chars.Length < 2)
            {
                //Validity Loop
                if (p1Turn)
                {
                    Text.ongoingGame(CBS);
                    Text.XGo();
                    Console.Write("Input not understood, please enter a move.\n");
                    return askForMove(CBS, allMoves, p1Turn);
                }
                else
                {                    
                    Text.ongoingGame(CBS);
                    Text.OGo();
                    Console.Write("Input not understood, please enter a move.\n");
                    return askForMove(CBS, allMoves, p1Turn);
                }

            }
            else
            {
                // With digits already limited to 1–3, any two-character string here matches when
                // allMoves is the list from allPossibleMoves.
                response = checkResponse(Max2Chars, allMoves);
                if (String.Equals(response, "invalid", StringComparison.OrdinalIgnoreCase))
                {
                    //Validity Loop
                    if (p1Turn)
                    {
                        Text.ongoingGame(CBS);
                        Text.XGo();
                        Console.Write("Input not understood, please enter a move.\n");
                        return askForMove(CBS, allMoves, p1Turn);
                    }
                    else
                    {
                        Text.ongoingGame(CBS);
                        Text.OGo();
                        Console.Write("Input not understood, please enter a move.\n");
                        return askForMove(CBS, allMoves, p1Turn);
                    }
                }
                else
                {
                    //Check if move is open on the CBS
                    intMoves = checkIfMoveOpen(response, CBS);
                    // checkIfMoveOpen reports every failure with -1 in both slots, so either test
                    // catches it.
                    if ((intMoves)[0] == -1 || (intMoves)[1] == -1)
                    {
                        //Not open on CBS
                        if (p1Turn)
                        {
                            Text.ongoingGame(CBS);
                            Text.XGo();
                            Console.Write("That move has already been played, please enter an open move.\n");
                            return askForMove(CBS, allMoves, p1Turn);
                        }
                        else
                        {
                            Text.ongoingGame(CBS);
                            Text.OGo();
                            Console.Write("That move has already been played, please enter an open move.\n");
                            return askForMove(CBS, allMoves, p1Turn);
                        }
                    }
                    else
                    {
                        //Move is valid and open on CBS is ready to return
                        return intMoves;
                    }
                }
            }
        }

        /// <summary>
        /// Needs at least two characters. The first digit minus one becomes the first index and 3 -
        /// second digit the second, so "13" maps to [0,0], the top-left cell Draw labels column 1
        /// row 3. A parse failure, an index outside 0–2 or a non-zero cell gives {-1,-1}.
        /// </summary>
        public static int[] checkIfMoveOpen(string response, int[,] CB)
        {
            int[] targetSquare = new int[] { -1, -1};
            string Fchar = response.Substring(0, 1);
            string Schar = response.Substring(1, 1);

            try
            {
                targetSquare[0] = Int32.Parse(Fchar);
                targetSquare[1] = Int32.Parse(Schar);
            }
            catch
            {
                targetSquare[0] = -1;
                targetSquare[1] = -1;
                return targetSquare;
            }
            targetSquare[0]--;
            targetSquare[1] = 3 - targetSquare[1];
            //Check rows
            if (targetSquare[0] < 0 || targetSquare[0] > 2)
            {
                targetSquare[0] = -1;
                targetSquare[1] = -1;
                return targetSquare;
            }
            //Check columns
            else if (targetSquare[1] < 0 || targetSquare[1] > 2)
            {
                targetSquare[0] = -1;
                targetSquare[1] = -1;
                return targetSquare;
            }
            //Check if already used
            else if (CB[targetSquare[0], targetSquare[1]] != 0)
            {
                return new int[] {-1,-1 };
            }
            //All else is valid and can be returned
            else { return targetSquare; }
        }

        /// <summary>
        /// Returns the response itself on a case-insensitive match, otherwise the word "invalid",
        /// which callers compare against.
        /// </summary>
        public static string checkResponse(string response, string[] validResponses)
        {
            //should not be case sensitive
            bool isValid = false;
            //This will be used to kick out invalid responses. Can be changed to global for more error checking.
            string invalidResponse = "invalid";

            foreach (string item in validResponses)
            {
                if (String.Equals(response, item, StringComparison.OrdinalIgnoreCase))
                {
                    isValid = true;
                    break;
                }
            }
            
            if (isValid) { return response; }
            else { return invalidResponse; }
            
        }

        /// <summary>
        /// tryAgain is false on the first call, so the retry message appears only after a wrong
        /// answer; the recursive call passes true.
        /// </summary>
        public static string checkAndGetResponse(string[] validResponses, bool tryAgain = false)
        {
            if (tryAgain)
            {
               Console.Write("Invalid input, please try again: ");
            }
            
            string response = Console.ReadLine();
            bool isValid = false;
            tryAgain = true;

            foreach (string item in validResponses)
            {
                if (String.Equals(response, item, StringComparison.OrdinalIgnoreCase))
                {
                    isValid = true;
                    break;
                }
            }

            if (isValid) { return response; }
            else {return checkAndGetResponse(validResponses, tryAgain);}

        }

        /// <summary>
        /// True only when answer matches one of trueAnswers ignoring case; anything else, including
        /// null, gives false.
        /// </summary>
        public static bool getBoolByCheckingTrue(string answer, string[] trueAnswers)
        {
            bool result = false;
            foreach (string item in trueAnswers)
            {
                if (String.Equals(answer, item, StringComparison.OrdinalIgnoreCase))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Mirror of getBoolByCheckingTrue: true unless answer matches one of falseAnswers.
        /// </summary>
        public static bool getBoolByCheckingFalse(string answer, string[] falseAnswers)
        {
            bool result = true;
            foreach (string item in falseAnswers)
            {
                if (String.Equals(answer, item, StringComparison.OrdinalIgnoreCase))
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the index of the first group in intList that contains answer, plus one when
        /// returnStartAt1 is set; e.g. "med" in Program's difficulty groups gives 2. With no match
        /// the result stays 0, which with returnStartAt1 is never a real group.
        /// </summary>
        public static int getIntAnswerFromStringAnswer(string answer, string[][] intList, bool returnStartAt1 = false)
        {
            bool found = false;
            int result = 0;

            for (int i = 0; i < intList.Length; i++)
            {
                // The break leaves only the inner loop; found stops later groups from being
                // searched.
                if (!found)
                {
                    for (int j = 0; j < intList[i].Length; j++)
                    {
                        if (String.Equals(answer, intList[i][j], StringComparison.OrdinalIgnoreCase))
                        {
                            found = true;
                            //In most contexts starting at 0 will be most logical and is default.
                            //This usage case requries empty values to represent false, but actual cases of false are not possible due to the check earlier in this if else sequence.
                            if (returnStartAt1) { result = i+1; }
                            else { result = i; }
                            break;
                        }
                    }
                }
            }
            return result;
        }
        //build the possible moves list
        public static string[] allPossibleMoves()
        {
            // Each string is the column digit followed by the row digit, the order askForMove
            // collects them in.
            string[] allposs = { "11", "12", "13", "21", "22", "23", "31", "32", "33" };

            return allposs;
        }
    }
}
