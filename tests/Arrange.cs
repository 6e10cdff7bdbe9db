using System.Reflection;

namespace Heart_Crush.Tests
{
    // Puts arranged boards into Matrix and the window by reflection, so neither needs a member
    // for the tests.
    static class Arrange
    {
        // A board of 6s and 7s in a checkerboard, so no line stands, with the given cells set.
        // new Matrix(6) draws only 1 to 5, so a 6 or 7 is always a tile the test placed.
        public static Matrix Board(params (int index, int value)[] cells)
        {
            Matrix board = new Matrix(6);
            int[,] grid = new int[Matrix.Rows, Matrix.Cols];
            for (int i = 0; i < Matrix.Rows; i++)
                for (int j = 0; j < Matrix.Cols; j++)
                    grid[i, j] = 6 + (i + j) % 2;
            foreach (var cell in cells)
                grid[cell.index / Matrix.Cols, cell.index % Matrix.Cols] = cell.value;
            Set(board, "matrix", grid);
            return board;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Set(object owner, string field, object value)
        {
            owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
        }
    }
}
