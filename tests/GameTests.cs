using System;
using System.IO;
using System.Text.RegularExpressions;
using TicTacToe;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TicTacToe.Tests
{
    /// <summary>
    /// Each test drives Program.mainLoop from the main menu, as Main starts it, with a script of
    /// typed lines. Every script ends by declining both questions, which makes mainLoop return.
    /// </summary>
    public class GameTests
    {
        static string play(params string[] lines)
        {
            StringReader input = new StringReader(string.Join("\n", lines) + "\n");
            StringWriter output = new StringWriter();
            Console.SetIn(input);
            Console.SetOut(output);
            Program.mainLoop(0, true, Board.reset(new int[3, 3]), new bool[2], new int[2], true, Input.allPossibleMoves(), 0);
            Assert.Null(input.ReadLine()); // the whole script was read, no more
            return output.ToString();
        }

        static int count(string output, string text)
        {
            return Regex.Matches(output, Regex.Escape(text)).Count;
        }

        [Fact]
        public void HumanGameIsWonWithTheLineMarkedAndReturnsToTheMenu()
        {
            string output = play("", "human", "person", "", "13", "12", "23", "22", "33", "no", "no");

            Assert.Contains("Press enter to begin", output);
            Assert.Contains("New Game!", output);
            Assert.Contains("3:   ~X~|~X~|~X~", output);
            Assert.Contains("X has won!", output);
            Assert.Contains("Returning to main menu", output);
        }

        [Fact]
        public void SetupReasksUnknownAnswersAndTakesComputerPlayersWithDifficulty()
        {
            // Two hard computers never lose to each other, so the game is drawn.
            string output = play("", "maybe", "cpu", "hardest", "hard", "computer", "3", "", "no", "no");

            Assert.Equal(2, count(output, "Invalid input, please try again"));
            Assert.Equal(9, count(output, "Computer's turn."));
            Assert.Contains("Draw!", output);
        }

        [Fact]
        public void HumanMoveIsReadFromFreeTextAndBadInputIsAskedAgain()
        {
            string output = play("", "no", "no", "", "x1, y3", "x1", "13", "x1 y2", "23", "22", "33", "no", "no");

            Assert.Equal(1, count(output, "Input not understood, please enter a move."));
            Assert.Equal(1, count(output, "That move has already been played, please enter an open move."));
            Assert.Contains("3:   ~X~|~X~|~X~", output);
            Assert.Contains("2:    O | O |   ", output);
        }

        [Fact]
        public void FullBoardWithNoLineIsADraw()
        {
            string output = play("", "no", "no", "", "13", "23", "33", "22", "12", "32", "21", "11", "31", "no", "no");

            Assert.Contains("Draw!", output);
            Assert.DoesNotContain("has won!", output);
        }

        [Fact]
        public void RematchKeepsThePlayersAndNewSettingsGoBackToSetup()
        {
            // The rematch needs no typed moves only if both computers are kept; the new settings
            // then set up a human game.
            string output = play("", "cpu", "1", "cpu", "2", "", "yes", "no", "yes",
                "human", "human", "", "13", "12", "23", "22", "33", "no", "no");

            string rematch = output.Substring(output.IndexOf("Resetting the game!"));
            rematch = rematch.Substring(0, rematch.IndexOf("Loading new game!"));
            Assert.Contains("3:      |   |   ", rematch);
            Assert.Contains("Computer's turn.", rematch);
            Assert.Equal(2, count(output, "New Game!"));
            Assert.Equal(3, count(output, "Game Over!"));
            Assert.Contains("X has won!", output);
        }
    }
}
