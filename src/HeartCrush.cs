using System;
using System.Drawing;
using System.Windows.Forms;

namespace Heart_Crush
{
    /// <summary>
    /// The game window: a 9 by 9 board of buttons drawn from a Matrix, a start button and the
    /// score label. Before the first game the board shows the welcome heart and ignores clicks.
    /// </summary>
    public partial class HeartCrush : Form
    {
        // Tiles take values 1 to Amount-1, so 6 gives five tile kinds.
        private const int Amount = 6;
        // One colour per tile code: 0 empty, 1 to 9 ordinary tiles, 10 and 11 the bonuses, 12 the heart.
        private static readonly Color[] TileColors = { Color.White, Color.DeepSkyBlue, Color.LimeGreen,
            Color.Gold, Color.DarkOrange, Color.MediumPurple, Color.Sienna, Color.Teal, Color.Pink,
            Color.Olive, Color.Black, Color.DimGray, Color.Red };
        private Matrix matrix = new Matrix(Amount);
        private Button[] tiles = new Button[Matrix.Rows * Matrix.Cols];
        private bool playing = false;
        private int selected = -1;

        public HeartCrush()
        {
            InitializeComponent();
            for (int i = 0; i < tiles.Length; i++)//כפתור לכל תא בלוח
            {
                tiles[i] = new Button();
                tiles[i].Tag = i;
                tiles[i].Size = new Size(48, 48);
                tiles[i].Location = new Point(12 + i % Matrix.Cols * 50, 12 + i / Matrix.Cols * 50);
                tiles[i].FlatStyle = FlatStyle.Flat;
                tiles[i].ForeColor = Color.White;
                tiles[i].Click += new EventHandler(this.tile_Click);
                this.Controls.Add(tiles[i]);
            }
            matrix.WelcomeMatrix(0);
            DrawBoard();
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            matrix = new Matrix(Amount);
            playing = true;
            selected = -1;
            DrawBoard();
        }

        // The first click selects a tile, the second ends the selection and moves when the two
        // tiles share a side.
        private void tile_Click(object sender, EventArgs e)
        {
            if (!playing)
                return;
            int clicked = (int)((Button)sender).Tag;
            if (selected == -1)
            {
                selected = clicked;
            }
            else
            {
                int first = selected;
                selected = -1;
                int rows = Math.Abs(first / Matrix.Cols - clicked / Matrix.Cols);
                int cols = Math.Abs(first % Matrix.Cols - clicked % Matrix.Cols);
                if (rows + cols == 1)
                    MakeMove(first, clicked);
            }
            DrawBoard();
        }

        private void MakeMove(int first, int second)
        {
            int firstValue = matrix.GetValueByIndex(first);
            int secondValue = matrix.GetValueByIndex(second);
            if (firstValue == 10 && secondValue == 10)
                matrix.SpecialDoubleStripe(first, second);
            else if (firstValue == 11 && secondValue == 11)
                matrix.SpecialDoubleExplode();
            else if (firstValue >= 10 && secondValue >= 10)
                matrix.SpecialStripeExplode(second);
            else if (firstValue == 11)
                matrix.SpecialExplode(secondValue, first);
            else if (secondValue == 11)
                matrix.SpecialExplode(firstValue, second);
            else
            {
                matrix.SwapTiles(first / Matrix.Cols, first % Matrix.Cols, second / Matrix.Cols, second % Matrix.Cols);
                if (firstValue == 10)
                    matrix.SpecialStripe(second);
                else if (secondValue == 10)
                    matrix.SpecialStripe(first);
                else if (!matrix.MatrixCheck(second, true))
                {
                    // No line was made, so the swap is taken back.
                    matrix.SwapTiles(first / Matrix.Cols, first % Matrix.Cols, second / Matrix.Cols, second % Matrix.Cols);
                    return;
                }
            }
            // Tiles fall and new ones are drawn until no line is left.
            do
                matrix.ZeroRemover();
            while (matrix.MatrixCheck(second, false));
        }

        private void DrawBoard()
        {
            for (int i = 0; i < tiles.Length; i++)
            {
                int value = matrix.GetValueByIndex(i);
                tiles[i].BackColor = TileColors[value];
                tiles[i].Text = value == 10 ? "S" : value == 11 ? "X" : "";
                tiles[i].FlatAppearance.BorderSize = i == selected ? 4 : 1;
            }
            scoreLabel.Text = matrix.ToString();
        }
    }
}
