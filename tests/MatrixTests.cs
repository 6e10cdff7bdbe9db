/*
 * Calls single Matrix methods on boards built by Arrange.Board, where the checkerboard of 6s and
 * 7s holds no line, so every line, clear and point comes from the cells a test places. Each test
 * makes one call and then reads cells with GetValueByIndex or GetValueAt and the Score property,
 * so each expected count can be traced from the placed cells.
 */
using System.Linq;
using Xunit;

namespace Heart_Crush.Tests
{
    public class MatrixTests
    {
        [Fact]
        public void MatrixCheckScoresAndClearsEveryLineButNoBonusLine()
        {
            // A row of three at the top left, a column of three on the right, three 10s at the bottom.
            Matrix board = Arrange.Board((0, 1), (1, 1), (2, 1), (44, 2), (53, 2), (62, 2), (78, 10), (79, 10), (80, 10));
            // The row of 1s at 0-2 and the column of 2s at 44, 53 and 62 (col 8, rows 4-6) score 3
            // + 3 = 6; the row of 10s at 78-80 is neither cleared nor scored.
            Assert.True(board.MatrixCheck(0, false));
            Assert.Equal(6, board.Score);
            for (int i = 0; i < 81; i++)
            {
                bool inLine = i <= 2 || i == 44 || i == 53 || i == 62;
                Assert.Equal(inLine, board.GetValueByIndex(i) == 0);
            }
            Assert.Equal(10, board.GetValueByIndex(79));
            // A second pass finds nothing, so the zeroed cells and the 10s don't count as a line.
            Assert.False(board.MatrixCheck(0, false));
        }

        /// <summary>
        /// Four in a row, 19 to 22, clicked at 21, leave a 10; five down a column, 19, 28, 37, 46,
        /// 55, clicked at 37, leave an 11; the score equals the line length.
        /// </summary>
        [Theory]
        [InlineData(4, 1, 10)]
        [InlineData(5, 9, 11)]
        public void LongLineLeavesItsBonusOnTheClickedCell(int length, int step, int bonus)
        {
            // The line starts at row 2, col 1 and runs right (step 1) or down (step 9).
            int[] line = Enumerable.Range(0, length).Select(k => 19 + k * step).ToArray();
            Matrix board = Arrange.Board(line.Select(i => (i, 3)).ToArray());
            int clicked = 19 + 2 * step;
            Assert.True(board.MatrixCheck(clicked, true));
            Assert.Equal(length, board.Score);
            foreach (int i in line)
                Assert.Equal(i == clicked ? bonus : 0, board.GetValueByIndex(i));
        }

        [Fact]
        public void LongLineOffTheClickedCellLeavesNoBonusForTheNextLine()
        {
            // A row of four in columns 1-4, clicked at column 6, and later a row of three
            // through column 6.
            Matrix board = Arrange.Board((19, 3), (20, 3), (21, 3), (22, 3), (50, 4), (51, 4), (52, 4));
            // Cell 24 lies in neither line, so no bonus stays behind and all seven cells, 4 + 3,
            // are cleared and scored.
            Assert.True(board.MatrixCheck(24, true));
            Assert.Equal(7, board.Score);
            foreach (int i in new[] { 19, 20, 21, 22, 50, 51, 52 })
                Assert.Equal(0, board.GetValueByIndex(i));
        }

        [Fact]
        public void ZeroRemoverLetsTilesFallInOrderAndFillsEveryGap()
        {
            // Column 0 from the top: 10, 0, 9, 0, then the checkerboard.
            Matrix board = Arrange.Board((0, 10), (9, 0), (18, 9), (27, 0));
            // The 9 falls one row past the gap below it and the 10 falls two rows past both gaps,
            // keeping their order; rows 0 and 1 get new tiles from 1 to 5.
            board.ZeroRemover();
            Assert.Equal(10, board.GetValueAt(2, 0));
            Assert.Equal(9, board.GetValueAt(3, 0));
            Assert.InRange(board.GetValueAt(0, 0), 1, 5);
            Assert.InRange(board.GetValueAt(1, 0), 1, 5);
            for (int i = 4; i < 9; i++)
                Assert.Equal(6 + i % 2, board.GetValueAt(i, 0));
        }

        [Fact]
        public void StripeFiresTheBonusesItMeets()
        {
            // A 10 in the stripe's row clears column 0; an 11 in its column clears rows 0-1 and
            // columns 3-5.
            Matrix board = Arrange.Board((36, 10), (4, 11));
            board.SpecialStripe(40);
            int cleared = 0;
            for (int i = 0; i < 9; i++)
                for (int j = 0; j < 9; j++)
                {
                    // The expected clear is row 4 and column 4 from the stripe at 40, column 0
                    // from the 10 it meets, and rows 0-1 and columns 3-5 from the 11, which take
                    // in column 4.
                    bool inStripe = i == 4 || i <= 1 || j == 0 || (j >= 3 && j <= 5);
                    Assert.Equal(inStripe, board.GetValueAt(i, j) == 0);
                    cleared += inStripe ? 1 : 0;
                }
            // The score equals the number of cleared cells, so a cell hit by two effects scores
            // once.
            Assert.Equal(cleared, board.Score);
        }

        [Fact]
        public void StripeExplodeAtTheCornerSkipsRowsAndColumnsPastTheEdge()
        {
            Matrix board = Arrange.Board();
            // From corner 0 only rows 0-1 and columns 0-1 are inside the board: 18 + 18 cells less
            // the 4 they share gives 32.
            board.SpecialStripeExplode(0);
            for (int i = 0; i < 9; i++)
                for (int j = 0; j < 9; j++)
                    Assert.Equal(i <= 1 || j <= 1, board.GetValueAt(i, j) == 0);
            Assert.Equal(32, board.Score);
        }

        [Fact]
        public void DoubleExplodeAddsEightyOneEvenOverEmptyCells()
        {
            Matrix board = Arrange.Board((0, 0), (1, 0));
            // The score rises by 81 although two cells were already 0, so this clear counts every
            // cell of the board, not the tiles it removes.
            board.SpecialDoubleExplode();
            Assert.Equal(81, board.Score);
            Assert.All(Enumerable.Range(0, 81), i => Assert.Equal(0, board.GetValueByIndex(i)));
        }
    }
}
