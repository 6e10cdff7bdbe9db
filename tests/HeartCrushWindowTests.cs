/*
 * Tests the game window end to end: each test opens a HeartCrush with Open, presses the start and
 * tile buttons through PerformClick, and reads the private matrix, tiles and scoreLabel fields
 * back through Arrange. A test that needs a known position presses Start first, which sets
 * playing, and only then puts in its arranged board, because Start replaces the matrix with a new
 * one. AssertFullWithNoLine is the shared end check after a deal or a move.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Heart_Crush.Tests
{
    // Drives the window as a player does, clicking its buttons. Run under xvfb-run.
    public class HeartCrushWindowTests
    {
        [Fact]
        public void MainOpensTheHeartCrushWindow()
        {
            // Main runs on its own thread so the test can poll for its window and join the thread
            // afterwards; passing null as the arguments fits only an entry point with no
            // parameters.
            Thread main = new Thread(() => typeof(HeartCrush).Assembly.EntryPoint.Invoke(null, null));
            main.Start();
            HeartCrush window = null;
            // Polls up to 100 times at 100 ms, about ten seconds in all, for the form to appear in
            // Application.OpenForms.
            for (int i = 0; i < 100 && window == null; i++)
            {
                Thread.Sleep(100);
                window = Application.OpenForms.OfType<HeartCrush>().FirstOrDefault();
            }
            Assert.NotNull(window);
            // Close has to run on the window's own thread, so it goes through Invoke; the Join
            // then asserts that Main returns within ten seconds of the close.
            window.Invoke(new Action(window.Close));
            Assert.True(main.Join(10000));
        }

        [Fact]
        public void OpeningScreenShowsTheHeartAndIgnoresClicks()
        {
            using (HeartCrush window = Open())
            {
                Matrix heart = new Matrix(6);
                heart.WelcomeMatrix(0);
                Button[] tiles = Arrange.Get<Button[]>(window, "tiles");
                // Two heart cells, one above the other: in a game two bonuses side by side fire.
                Click(window, 2, 11);
                // Tile 2 is a heart cell, so every tile coloured like it must be a heart cell and
                // every other tile must not be; this checks the drawing and that the clicks
                // changed nothing.
                for (int i = 0; i < 81; i++)
                    Assert.Equal(heart.GetValueByIndex(i) == 12, tiles[i].BackColor == tiles[2].BackColor);
                Assert.Equal(Values(heart), Values(Board(window)));
            }
        }

        [Fact]
        public void StartDealsAFullBoardWithNoLineAndStartsOverWhenPressedAgain()
        {
            using (HeartCrush window = Open())
            {
                Start(window);
                Matrix board = Board(window);
                AssertFullWithNoLine(board);
                // A fresh deal scores zero; the label shows whatever Matrix.ToString gives.
                Assert.Equal("Your Score is: 0", ScoreText(window));
                Button[] tiles = Arrange.Get<Button[]>(window, "tiles");
                // Two tiles share a colour exactly when they hold the same value, so each code on
                // the board needs its own entry in TileColors.
                for (int i = 0; i < 81; i++)
                    for (int j = 0; j < 81; j++)
                        Assert.Equal(board.GetValueByIndex(i) == board.GetValueByIndex(j), tiles[i].BackColor == tiles[j].BackColor);
                // Pressing Start again builds a new Matrix rather than resetting the old one,
                // which NotSame checks by reference.
                Start(window);
                Assert.NotSame(board, Board(window));
            }
        }

        [Fact]
        public void MoveThatMakesALineScoresAndLeavesAFullBoardWithNoLine()
        {
            using (HeartCrush window = Open())
            {
                Start(window);
                // Moving the 1 at row 1, col 2 up completes the row of 1s at the top.
                Arrange.Set(window, "matrix", Arrange.Board((0, 1), (1, 1), (2, 3), (11, 1)));
                // Cell 11 is row 1, col 2 and cell 2 is row 0, col 2: one row apart and no columns
                // apart, so they share a side and the swap is made.
                Click(window, 11, 2);
                Matrix board = Board(window);
                // At least 3, because the refill may complete more lines that also score.
                Assert.True(board.Score >= 3);
                Assert.Equal(3, board.GetValueByIndex(11));
                Assert.Equal(board.ToString(), ScoreText(window));
                AssertFullWithNoLine(board);
            }
        }

        [Fact]
        public void MovesThatMakeNoLineLeaveBoardAndScoreAsTheyWere()
        {
            using (HeartCrush window = Open())
            {
                Start(window);
                // Swapped, 12 with 2 and 44 with 45 would each complete a row of 1s; 40 and 41
                // complete none.
                Arrange.Set(window, "matrix", Arrange.Board((0, 1), (1, 1), (2, 3), (12, 1),
                    (44, 1), (45, 3), (46, 1), (47, 1), (40, 1), (41, 2)));
                int[] before = Values(Board(window));
                // Cell 12 is row 1, col 3 and cell 2 is row 0, col 2, so rows plus columns differ
                // by 2 and no swap is tried.
                Click(window, 12, 2);  // diagonal
                // Cell 44 is row 4, col 8 and cell 45 is row 5, col 0: the indexes differ by one
                // but the columns differ by eight.
                Click(window, 44, 45); // end of one row and start of the next
                Click(window, 40, 41); // beside each other
                // The 40 and 41 swap is made and then taken back on the same Matrix, so only the
                // values can show that nothing changed.
                Assert.Equal(before, Values(Board(window)));
                Assert.Equal("Your Score is: 0", ScoreText(window));
            }
        }

        // What each bonus swap of 40 with 41 must do, in the order of the cases below.
        private static readonly Action<Matrix>[] Specials =
        {
            m => { m.SwapTiles(4, 4, 4, 5); m.SpecialStripe(41); },
            m => m.SpecialExplode(8, 40),
            m => m.SpecialDoubleStripe(40, 41),
            m => m.SpecialStripeExplode(41),
            m => m.SpecialDoubleExplode(),
        };

        /// <summary>
        /// Each row gives the values placed at 40 and 41 and the index into Specials of the call
        /// MakeMove should choose; for example 11 with 8 matches SpecialExplode(8, 40), since
        /// MakeMove passes the other tile's value and the 11's cell.
        /// </summary>
        [Theory]
        [InlineData(10, 1, 0)]
        [InlineData(11, 8, 1)]
        [InlineData(10, 10, 2)]
        [InlineData(10, 11, 3)]
        [InlineData(11, 11, 4)]
        public void BonusSwapClearsWhatItsSpecialCallClears(int first, int second, int special)
        {
            // The 6s, 7s and 8s are the placed tiles; new tiles are 1 to 5, so the cascade never
            // clears or moves one, and the placed tiles left must be those the Special call leaves.
            (int, int)[] cells = { (40, first), (41, second), (0, 8), (80, 8) };
            Matrix expected = Arrange.Board(cells);
            Specials[special](expected);
            // MakeMove calls ZeroRemover at least once after a bonus, so one fall here settles the
            // placed tiles where the window leaves them.
            expected.ZeroRemover();
            using (HeartCrush window = Open())
            {
                Start(window);
                Arrange.Set(window, "matrix", Arrange.Board(cells));
                Click(window, 40, 41);
                Matrix board = Board(window);
                Assert.Equal(Placed(expected), Placed(board));
                // Only at least, because the window's cascade may score lines beyond the single
                // Special call.
                Assert.True(board.Score >= expected.Score);
                Assert.Equal(board.ToString(), ScoreText(window));
                AssertFullWithNoLine(board);
            }
        }

        private static HeartCrush Open()
        {
            HeartCrush window = new HeartCrush();
            // The form is shown because PerformClick does nothing on a button whose form is
            // hidden.
            window.Show();
            return window;
        }

        private static void Start(HeartCrush window)
        {
            Arrange.Get<Button>(window, "startButton").PerformClick();
        }

        /// <summary>
        /// Two presses make one move: the first selects, the second ends the selection whether or
        /// not the cells share a side.
        /// </summary>
        private static void Click(HeartCrush window, int first, int second)
        {
            Button[] tiles = Arrange.Get<Button[]>(window, "tiles");
            tiles[first].PerformClick();
            tiles[second].PerformClick();
        }

        private static Matrix Board(HeartCrush window)
        {
            return Arrange.Get<Matrix>(window, "matrix");
        }

        private static string ScoreText(HeartCrush window)
        {
            return Arrange.Get<Label>(window, "scoreLabel").Text;
        }

        private static int[] Values(Matrix board)
        {
            return Enumerable.Range(0, 81).Select(board.GetValueByIndex).ToArray();
        }

        /// <summary>
        /// Keeps only 6 to 9, the values a test placed, and zeroes the rest so random new tiles
        /// don't enter the comparison.
        /// </summary>
        private static int[] Placed(Matrix board)
        {
            return Values(board).Select(v => v >= 6 && v <= 9 ? v : 0).ToArray();
        }

        private static void AssertFullWithNoLine(Matrix board)
        {
            // 1 to 11 are the values of a settled board in play: no 0 left by a clear and no 12
            // from the heart.
            Assert.All(Values(board), v => Assert.InRange(v, 1, 11));
            Assert.False(board.StartMatrixCheck());
        }
    }
}
