using NAudio.Wave;
using System.Windows.Forms;
using System.Media;
using System;



namespace Heart_Crush
{
    /// <summary>
    /// Holds a 9 by 9 grid of tile codes and the running score. 0 marks an empty cell, 1 to
    /// amount-1 are ordinary tiles, 10 is the bonus left by a line of four and 11 the bonus left by
    /// a line of five. Cells are also addressed by one index, row * 9 + col, so index 40 is row 4,
    /// col 4. Decoding divides by GetLength(0) but takes the remainder by GetLength(1), which only
    /// agrees while Rows equals Cols.
    /// </summary>
    class Matrix
    {
        //הגדרות לוח המשחק
        public const int Rows = 9;
        public const int Cols = 9;
        private int[,] matrix = new int[Rows, Cols];
        private int randomLimit;
        private int score;
        public Matrix(int amount)
        {
            randomLimit = amount;
            score = 0;
            Random rnd = new Random();
            for (int i = 0; i < matrix.GetLength(0); i++)
            {
                for (int j = 0; j < matrix.GetLength(1); j++)
                {
                    // Random.Next excludes its upper bound, so tiles take values 1 to amount-1;
                    // amount 4 gives three tile kinds.
                    matrix[i, j] = rnd.Next(1, amount);
                }
            }
            // Each pass clears only the first line found and does not score it. ZeroRemover then
            // drops tiles and draws new ones, which can form new lines, so the loop repeats until
            // none is left. amount must leave at least two tile kinds, since a board of one kind
            // is never free of lines.
            while (StartMatrixCheck())//וידוא שאין ריכוזי סימנים בתחילת המשחק
            {
                ZeroRemover();
            }
        }
        /// <summary>
        /// Counts cleared cells: the length of each matched line plus one for each nonempty cell a
        /// bonus clears. The opening cleanup in the constructor adds nothing.
        /// </summary>
        public int Score
        {
            get
            {
                return this.score;
            }
        }
            
        /// <summary>
        /// Fills the board with number and marks the heart with 12. MatrixCheck only matches values
        /// below 10, so the 12 cells never form a line there.
        /// </summary>
        public void WelcomeMatrix(int number)//מסך הפתיחה של המשחק (לב שבור)
        {
            for (int i = 0; i < matrix.GetLength(0); i++)
            {
                for (int j = 0; j < matrix.GetLength(1); j++)
                {
                    matrix[i, j] = number;
                }
            }
            matrix[0, 2] = 12;
            matrix[0, 6] = 12;
            matrix[1, 1] = 12;
            matrix[1, 2] = 12;
            matrix[1, 3] = 12;
            matrix[1, 5] = 12;
            matrix[1, 6] = 12;
            matrix[1, 7] = 12;
            matrix[2, 1] = 12;
            matrix[2, 2] = 12;
            matrix[2, 3] = 12;
            matrix[2, 4] = 12;
            matrix[2, 5] = 12;
            matrix[2, 6] = 12;
            matrix[2, 7] = 12;
            matrix[3, 1] = 12;
            matrix[3, 2] = 12;
            matrix[3, 3] = 12;
            matrix[3, 4] = 12;
            matrix[3, 5] = 12;
            matrix[3, 6] = 12;
            matrix[3, 7] = 12;
            matrix[4, 1] = 12;
            matrix[4, 2] = 12;
            matrix[4, 3] = 12;
            matrix[4, 4] = 12;
            matrix[4, 5] = 12;
            matrix[4, 6] = 12;
            matrix[4, 7] = 12;
            matrix[5, 2] = 12;
            matrix[5, 3] = 12;
            matrix[5, 4] = 12;
            matrix[5, 5] = 12;
            matrix[5, 6] = 12;
            matrix[6, 3] = 12;
            matrix[6, 4] = 12;
            matrix[6, 5] = 12;
            matrix[7, 4] = 12;
        }
        /// <summary>
        /// Scans rows top to bottom and, in each cell, rightward before downward. It zeroes the
        /// first line of three or more equal nonzero tiles and returns true at once, so only one
        /// line goes per call. Returns false only when the board has no line. The score is left
        /// unchanged.
        /// </summary>
        public bool StartMatrixCheck()//בדיקה אם יש צירופי 3 סימנים בתחילת המשחק
        {
            int counter;
            for (int i = 0; i < matrix.GetLength(0); i++)
            {
                for (int j = 0; j < matrix.GetLength(1); j++)
                {
                    counter = j + 1;//בדיקה לכיוון ימין
                    if (counter < matrix.GetLength(1) && matrix[i, j] != 0)
                    {
                        if (matrix[i, counter] == matrix[i, j])
                        {
                            counter++;
                            if (counter < matrix.GetLength(1) && matrix[i, counter] == matrix[i, j])
                            {
                                counter++;
                                while (counter < matrix.GetLength(1) && matrix[i, counter] == matrix[i, j])
                                {
                                    counter++;
                                }
                                // The scan moves left to right, so j is the first cell of the run
                                // and the whole run is cleared.
                                for (int k = j; k < counter; k++)
                                {
                                    matrix[i, k] = 0;
                                }
                                return true;
                            }
                        }
                    }
                    counter = i + 1;//בדיקה לכיוון מטה
                    if (counter < matrix.GetLength(0) && matrix[i, j] != 0)
                    {
                        if (matrix[counter, j] == matrix[i, j])
                        {
                            counter++;
                            if (counter < matrix.GetLength(0) && matrix[counter, j] == matrix[i, j])
                            {
                                counter++;
                                while (counter < matrix.GetLength(0) && matrix[counter, j] == matrix[i, j])
                                {
                                    counter++;
                                }
                                for (int k = i; k < counter; k++)
                                {
                                    matrix[k, j] = 0;
                                }
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        //פונקציות לאימפלמנטציה של בונוסים למחיקת הלוח
        public void SpecialStripe(int index)//מוחק את כל האלמנטים בשורה ובעמודה של לוח המשחק לערך 0
        {
            // Clears the whole row and column through index, one point per nonempty cell. A 10 met
            // on the way starts another stripe from its cell, and an 11 starts
            // SpecialStripeExplode. Each such cell is set to 0 before the nested call so the
            // nested scan skips it. The cell at index must already hold neither 10 nor 11, or the
            // scan would find it and call again on the same cell.
            int row = index / matrix.GetLength(0);
            int col = index % matrix.GetLength(1);
            for (int i = 0; i < matrix.GetLength(0); i++)//מחיקה בשורה
            {
                if (matrix[row, i] == 10)//בדיקה אם יש עוד בונוסים בשורת המחיקה - למחיקה רקורסיבית של בונוסים
                {
                    int newIndex = row * matrix.GetLength(0) + i;
                    matrix[row, i] = 0;
                    score++;
                    SpecialStripe(newIndex);
                }
                else if (matrix[row, i] == 11)//בדיקה אם יש עוד בונוסים בשורת המחיקה - לבונוסים שנובעים מבונוס של 5 בשורה. למחיקת סביבות בונוסים
                {
                    int newIndex = row * matrix.GetLength(0) + i;
                    matrix[row, i] = 0;
                    score++;
                    SpecialStripeExplode(newIndex);
                }
                else
                {
                    if (matrix[row, i] != 0)
                    {
                        matrix[row, i] = 0;
                        score++;
                    }
                }
            }
            // The crossing cell was zeroed by the row loop, so it is scored once.
            for (int i = 0; i < matrix.GetLength(1); i++)//מחיקה בעמודה
            {
                if (matrix[i, col] == 10)//בדיקה אם יש עוד בונוסים בשורת המחיקה - למחיקה רקורסיבית של בונוסים
                {
                    int newIndex = i * matrix.GetLength(0) + col;
                    matrix[i, col] = 0;
                    score++;
                    SpecialStripe(newIndex);
                }
                else if (matrix[i, col] == 11)//בדיקה אם יש עוד בונוסים בשורת המחיקה - לבונוסים שנובעים מבונוס של 5 בשורה. למחיקת סביבות בונוסים
                {
                    int newIndex = i * matrix.GetLength(0) + col;
                    matrix[i, col] = 0;
                    score++;
                    SpecialStripeExplode(newIndex);
                }
                else
                {
                    if (matrix[i, col] != 0)
                    {
                        matrix[i, col] = 0;
                        score++;
                    }
                }
            }
        }
        /// <summary>
        /// Clears the cell at index without scoring it, then every cell equal to value at one point
        /// each. Matching cells start no further bonus, even when value is 10 or 11.
        /// </summary>
        public void SpecialExplode(int value, int index)//מוחק את כל האלמנטים הלוח בעלי ערך נתון
        {
            int row = index / matrix.GetLength(0);
            int col = index % matrix.GetLength(1);
            matrix[row, col] = 0;
            for (int i = 0; i < matrix.GetLength(0); i++)
            {
                for (int j = 0; j < matrix.GetLength(1); j++)
                {
                    if (matrix[i, j] == value)
                    {
                        matrix[i, j] = 0;
                        score++;
                    }
                }
            }
        }
        /// <summary>
        /// Clears both rows and both columns named by the two indices, chaining as SpecialStripe
        /// does. The indices may share a row or column; cells already 0 are skipped, so nothing is
        /// scored twice.
        /// </summary>
        public void SpecialDoubleStripe(int firstIndex, int secondIndex)//מוחק שורותת ועמודות ע"פ הצירוף של 2 בונוסי מחיקת שורות
        {
            int firstRow = firstIndex / matrix.GetLength(0);
            int firstCol = firstIndex % matrix.GetLength(1);
            int secondRow = secondIndex / matrix.GetLength(0);
            int secondCol = secondIndex % matrix.GetLength(1);
            for (int i = 0; i < matrix.GetLength(0); i++)//מחיקה בשתי שורות
            {
                // Only one branch runs for each i. A nested stripe or explode started from one row
                // also clears column i, which covers the other row's cell at i, so that cell is
                // not left behind.
                if (matrix[firstRow, i] == 10)//בדיקה אם יש עוד בונוסים בשורת המחיקה - למחיקה רקורסיבית של בונוסים
                {
                    int newIndex = firstRow * matrix.GetLength(0) + i;
                    matrix[firstRow, i] = 0;
                    score++;
                    SpecialStripe(newIndex);
                }
                else if (matrix[secondRow, i] == 10)//בדיקה אם יש עוד בונוסים בשורת המחיקה - למחיקה רקורסיבית של בונוסים
                {
                    int newIndex = secondRow * matrix.GetLength(0) + i;
                    matrix[secondRow, i] = 0;
                    score++;
                    SpecialStripe(newIndex);
                }
                else if (matrix[firstRow, i] == 11)//בדיקה אם יש עוד בונוסים בשורת המחיקה - לבונוסים שנובעים מבונוס של 5 בשורה. למחיקת סביבות בונוסים
                {
                    int newIndex = firstRow * matrix.GetLength(0) + i;
                    matrix[firstRow, i] = 0;
                    score++;
                    SpecialStripeExplode(newIndex);
                }
                else if (matrix[secondRow, i] == 11)//בדיקה אם יש עוד בונוסים בשורת המחיקה - לבונוסים שנובעים מבונוס של 5 בשורה. למחיקת סביבות בונוסים
                {
                    int newIndex = secondRow * matrix.GetLength(0) + i;
                    matrix[secondRow, i] = 0;
                    score++;
                    SpecialStripeExplode(newIndex);
                }
                else
                {
                    if (matrix[firstRow, i] != 0)
                    {
                        matrix[firstRow, i] = 0;
                        score++;
                    }
                    if (matrix[secondRow, i] != 0)
                    {
                        matrix[secondRow, i] = 0;
                        score++;
                    }
                }
            }
            for (int i = 0; i < matrix.GetLength(1); i++)//מחיקה בשתי עמודות
            {
                // As with the rows, a nested call from one column clears row i, which covers the
                // other column's cell.
                if (matrix[i, firstCol] == 10)//בדיקה אם יש עוד בונוסים בשורת המחיקה - למחיקה רקורסיבית של בונוסים
                {
                    int newIndex = i * matrix.GetLength(0) + firstCol;
                    matrix[i, firstCol] = 0;
                    score++;
                    SpecialStripe(newIndex);
                }
                else if (matrix[i, secondCol] == 10)//בדיקה אם יש עוד בונוסים בשורת המחיקה - למחיקה רקורסיבית של בונוסים
                {
                    int newIndex = i * matrix.GetLength(0) + secondCol;
                    matrix[i, secondCol] = 0;
                    score++;
                    SpecialStripe(newIndex);
                }
                else if (matrix[i, firstCol] == 11)//בדיקה אם יש עוד בונוסים בשורת המחיקה - לבונוסים שנובעים מבונוס של 5 בשורה. למחיקת סביבות בונוסים
                {
                    int newIndex = i * matrix.GetLength(0) + firstCol;
                    matrix[i, firstCol] = 0;
                    score++;
                    SpecialStripeExplode(newIndex);
                }
                else if (matrix[i, secondCol] == 11)//בדיקה אם יש עוד בונוסים בשורת המחיקה - לבונוסים שנובעים מבונוס של 5 בשורה. למחיקת סביבות בונוסים
                {
                    int newIndex = i * matrix.GetLength(0) + secondCol;
                    matrix[i, secondCol] = 0;
                    score++;
                    SpecialStripeExplode(newIndex);
                }
                else
                {
                    if (matrix[i, firstCol] != 0)
                    {
                        matrix[i, firstCol] = 0;
                        score++;
                    }
                    if (matrix[i, secondCol] != 0)
                    {
                        matrix[i, secondCol] = 0;
                        score++;
                    }
                }
            }
        }
        /// <summary>
        /// Clears three rows and three columns centred on index, chaining as SpecialStripe does.
        /// Rows and columns past the edge are skipped, so a bonus at index 0 clears rows 0 and 1
        /// and columns 0 and 1.
        /// </summary>
        public void SpecialStripeExplode(int index)//מחיקת שורה ועמודת הבונוס + שורה ועמודה מצידיהם
        {
            int row = index / matrix.GetLength(0);
            int col = index % matrix.GetLength(1);
            int leftCol = col - 1;
            int rightCol = col + 1;
            int aboveRow = row - 1;
            int belowRow = row + 1;
            for (int i = 0; i < matrix.GetLength(0); i++)
            {
                if (aboveRow >= 0)
                {
                    if (matrix[aboveRow, i] == 10)
                    {
                        int newIndex = aboveRow * matrix.GetLength(0) + i;
                        matrix[aboveRow, i] = 0;
                        score++;
                        SpecialStripe(newIndex);
                    }
                    else if (matrix[aboveRow, i] == 11)
                    {
                        int newIndex = aboveRow * matrix.GetLength(0) + i;
                        matrix[aboveRow, i] = 0;
                        score++;
                        SpecialStripeExplode(newIndex);
                    }
                    else
                    {
                        if (matrix[aboveRow, i] != 0)
                        {
                            matrix[aboveRow, i] = 0;
                            score++;
                        }
                    }
                }
                if (matrix[row, i] == 10)//בדיקה אם יש עוד בונוסים בשורת המחיקה - למחיקה רקורסיבית של בונוסים
                {
                    int newIndex = row * matrix.GetLength(0) + i;
                    matrix[row, i] = 0;
                    score++;
                    SpecialStripe(newIndex);
                }
                else if (matrix[row, i] == 11)//בדיקה אם יש עוד בונוסים בשורת המחיקה - לבונוסים שנובעים מבונוס של 5 בשורה. למחיקת סביבות בונוסים
                {
                    int newIndex = row * matrix.GetLength(0) + i;
                    matrix[row, i] = 0;
                    score++;
                    SpecialStripeExplode(newIndex);
                }
                else
                {
                    if (matrix[row, i] != 0)
                    {
                        matrix[row, i] = 0;
                        score++;
                    }
                }
                if (belowRow < matrix.GetLength(0))
                {
                    if (matrix[belowRow, i] == 10)
                    {
                        int newIndex = belowRow * matrix.GetLength(0) + i;
                        matrix[belowRow, i] = 0;
                        score++;
                        SpecialStripe(newIndex);
                    }
                    else if (matrix[belowRow, i] == 11)
                    {
                        int newIndex = belowRow * matrix.GetLength(0) + i;
                        matrix[belowRow, i] = 0;
                        score++;
                        SpecialStripeExplode(newIndex);
                    }
                    else
                    {
                        if (matrix[belowRow, i] != 0)
                        {
                            matrix[belowRow, i] = 0;
                            score++;
                        }
                    }
                }
            }
            for (int i = 0; i < matrix.GetLength(1); i++)//מחיקה בעמודה
            {
                if (leftCol >= 0)
                {
                    if (matrix[i, leftCol] == 10)//בדיקה אם יש עוד בונוסים בשורת המחיקה - למחיקה רקורסיבית של בונוסים
                    {
                        int newIndex = i * matrix.GetLength(0) + leftCol;
                        matrix[i, leftCol] = 0;
                        score++;
                        SpecialStripe(newIndex);
                    }
                    else if (matrix[i, leftCol] == 11)//בדיקה אם יש עוד בונוסים בשורת המחיקה - לבונוסים שנובעים מבונוס של 5 בשורה. למחיקת סביבות בונוסים
                    {
                        int newIndex = i * matrix.GetLength(0) + leftCol;
                        matrix[i, leftCol] = 0;
                        score++;
                        SpecialStripeExplode(newIndex);
                    }
                    else
                    {
                        if (matrix[i, leftCol] != 0)
                        {
                            matrix[i, leftCol] = 0;
                            score++;
                        }
                    }
                }
                if (matrix[i, col] == 10)//בדיקה אם יש עוד בונוסים בשורת המחיקה - למחיקה רקורסיבית של בונוסים
                {
                    int newIndex = i * matrix.GetLength(0) + col;
                    matrix[i, col] = 0;
                    score++;
                    SpecialStripe(newIndex);
                }
                else if (matrix[i, col] == 11)//בדיקה אם יש עוד בונוסים בשורת המחיקה - לבונוסים שנובעים מבונוס של 5 בשורה. למחיקת סביבות בונוסים
                {
                    int newIndex = i * matrix.GetLength(0) + col;
                    matrix[i, col] = 0;
                    score++;
                    SpecialStripeExplode(newIndex);
                }
                else
                {
                    if (matrix[i, col] != 0)
                    {
                        matrix[i, col] = 0;
                        score++;
                    }
                }
                if (rightCol < matrix.GetLength(1))
                {
                    if (matrix[i, rightCol] == 10)//בדיקה אם יש עוד בונוסים בשורת המחיקה - למחיקה רקורסיבית של בונוסים
                    {
                        int newIndex = i * matrix.GetLength(0) + rightCol;
                        matrix[i, rightCol] = 0;
                        score++;
                        SpecialStripe(newIndex);
                    }
                    else if (matrix[i, rightCol] == 11)//בדיקה אם יש עוד בונוסים בשורת המחיקה - לבונוסים שנובעים מבונוס של 5 בשורה. למחיקת סביבות בונוסים
                    {
                        int newIndex = i * matrix.GetLength(0) + rightCol;
                        matrix[i, rightCol] = 0;
                        score++;
                        SpecialStripeExplode(newIndex);
                    }
                    else
                    {
                        if (matrix[i, rightCol] != 0)
                        {
                            matrix[i, rightCol] = 0;
                            score++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets every cell to 0 and adds one per cell, empty or not, so it always adds 81. Bonus
        /// cells on the board start no chain.
        /// </summary>
        public void SpecialDoubleExplode()//מוחק את כל האלמנטים בלוח
        {
            for (int i = 0; i < matrix.GetLength(0); i++)
            {
                for (int j = 0; j < matrix.GetLength(1); j++)
                {
                    matrix[i, j] = 0;
                    score++;
                }
            }
        }




        /// <summary>
        /// Clears every line of three or more equal ordinary tiles in one pass and adds each line's
        /// length to the score. A line of four leaves a 10 in one of its cells and a line of five
        /// leaves an 11; longer lines leave nothing. Returns true if anything was cleared. Falling
        /// and newly drawn tiles can then form new lines, so the board needs ZeroRemover and
        /// another check.
        /// </summary>
        public bool MatrixCheck(int clickedIndex, bool firstTime)//בדיקת ריכוז של 3 ויותר סימנים
        {
            bool check = false, four = false, five = false;

            int counter;
            // Row and column of clickedIndex, used to place the bonus when firstTime is true.
            int clickedRow = clickedIndex / matrix.GetLength(0);
            int clickedCol = clickedIndex % matrix.GetLength(1);
            int bonusPosition = -1;
            for (int i = 0; i < matrix.GetLength(0); i++)
            {
                for (int j = 0; j < matrix.GetLength(1); j++)
                {
                    counter = j + 1;//בדיקה לכיוון ימין
                    // Empty cells and values of 10 and above never start a line. Cells cleared
                    // earlier in this pass are 0 and fail this test.
                    if (counter < matrix.GetLength(1) && matrix[i, j] != 0 && matrix[i,j]<10)
                    {
                        if (matrix[i, counter] == matrix[i, j])
                        {
                            counter++;
                            if (counter < matrix.GetLength(1) && matrix[i, counter] == matrix[i, j])
                            {
                                counter++;
                                while (counter < matrix.GetLength(1) && matrix[i, counter] == matrix[i, j])
                                {
                                    counter++;
                                }
                                int length = counter - j;

                                score += length;
                                if(length == 4)//במידה ויש ריכוז של 4 סימנים
                                {
                                    if (!firstTime)//בדיקה האם אנו בטעינת הלוח הראשונית או לא, כדי לדעת אם הבונוס מוגרל או נובע לפי המיקום בו נלחץ
                                    {
                                        Random rndspecial = new Random();
                                        // Next(1, 4) gives offset 1 to 3, so the 10 lands on one
                                        // of the last three cells of the run; with j = 2 it goes
                                        // to column 3, 4 or 5.
                                        bonusPosition = j + rndspecial.Next(1, 4);//הגרלת מיקום בונוס בתוך הריכוז
                                    }
                                    else
                                    {
                                        // The bonus goes in the clicked column; if that column
                                        // lies outside the run, no cell of the run receives it.
                                        bonusPosition = clickedCol;
                                    }
                                    four = true;
                                }
                                if(length == 5)//במידה ויש ריכוז של 5 סימנים
                                {
                                    if (!firstTime)//בדיקה האם אנו בטעינת הלוח הראשונית או לא, כדי לדעת אם הבונוס מוגרל או נובע לפי המיקום בו נלחץ
                                    {
                                        Random rndspecial = new Random();
                                        // Offset 1 to 4: any cell of the five except the first.
                                        bonusPosition = j + rndspecial.Next(1, 5);//הגרלת מיקום בונוס בתוך הריכוז
                                    }
                                    else
                                    {
                                        bonusPosition = clickedCol;
                                    }
                                    five = true;
                                }
                                // The flag is reset once the bonus is placed, so the remaining
                                // cells of the run are plainly cleared, and after the run, so a
                                // bonus that found no cell in it is not placed in a later line.
                                for (int k = j; k < counter; k++)//הוספת בונוס אם יש צורך במיקום שהוגרל + מחיקת שאר המיקומים בהם יש סימנים מתאימים
                                {
                                    if (four)
                                    {
                                        if (k == bonusPosition)
                                        {
                                            matrix[i, k] = 10;
                                            four = false;
                                        }
                                        else
                                            matrix[i, k] = 0;
                                    }
                                    else if (five)
                                    {
                                        if (k == bonusPosition)
                                        {
                                            matrix[i, k] = 11;
                                            five = false;
                                        }
                                        else
                                            matrix[i, k] = 0;
                                    }
                                    else
                                        matrix[i, k] = 0;
                                }
                                four = five = false;
                                check = true;
                            }
                        }
                    }
                    counter = i + 1;//בדיקה לכיוון מטה
                    // A cell zeroed or turned into a bonus by the horizontal check above fails
                    // this test. A cell that starts both a row line and a column line is therefore
                    // cleared only along the row in this pass.
                    if (counter < matrix.GetLength(0) && matrix[i, j] != 0 && matrix[i,j]<10)
                    {
                        if (matrix[counter, j] == matrix[i, j])
                        {
                            counter++;
                            if (counter < matrix.GetLength(0) && matrix[counter, j] == matrix[i, j])
                            {
                                counter++;
                                while (counter < matrix.GetLength(0) && matrix[counter, j] == matrix[i, j])
                                {
                                    counter++;
                                }
                                int length = counter - i;
                                score += length;
                                if(length == 4)//במידה ויש ריכוז של 4 סימנים
                                {
                                    if (!firstTime)//בדיקה האם אנו בטעינת הלוח הראשונית או לא, כדי לדעת אם הבונוס מוגרל או נובע לפי המיקום בו נלחץ
                                    {
                                        Random rndspecial = new Random();
                                        // Same offsets as the horizontal case, counted down from
                                        // row i.
                                        bonusPosition = i + rndspecial.Next(1, 4);//הגרלת מיקום בונוס בתוך הריכוז
                                    }
                                    else
                                    {
                                        // The bonus goes in the clicked row.
                                        bonusPosition = clickedRow;
                                    }
                                    four = true;
                                }
                                if(length == 5)
                                {
                                    if (!firstTime)//בדיקה האם אנו בטעינת הלוח הראשונית או לא, כדי לדעת אם הבונוס מוגרל או נובע לפי המיקום בו נלחץ
                                    {
                                        Random rndspecial = new Random();
                                        bonusPosition = i + rndspecial.Next(1, 5);//הגרלת מיקום בונוס בתוך הריכוז
                                    }
                                    else
                                    {
                                        bonusPosition = clickedRow;
                                    }
                                    five = true;
                                }
                                for (int k = i; k < counter; k++)//הוספת בונוס אם יש צורך במיקום שהוגרל + מחיקת שאר המיקומים בהם יש סימנים מתאימים
                                {
                                    if (four)
                                    {
                                        if (k == bonusPosition)
                                        {
                                            matrix[k, j] = 10;
                                            four = false;
                                        }
                                        else
                                            matrix[k, j] = 0;
                                    }
                                    else if (five)
                                    {
                                        if (k == bonusPosition)
                                        {
                                            matrix[k, j] = 11;
                                            five = false;
                                        }
                                        else
                                            matrix[k, j] = 0;
                                    }
                                    else
                                        matrix[k, j] = 0;
                                }
                                four = five = false;
                                check = true;
                            }
                        }
                    }
                }
            }
            return check;//מחזיר אמת אם יש צורך לקרוא לפונקצייה של מחיקת 0
        }
        /// <summary>
        /// Lets tiles fall into empty cells, then draws new tiles for the cells left empty at the
        /// top. The column A, 0, B, 0 from top to bottom becomes 0, 0, A, B before refilling. Tiles
        /// keep their order, and bonus codes fall like any tile.
        /// </summary>
        public void ZeroRemover()//מחיקת 0 מלוח המשחק
        {
            int temp, opp, replace;
            Random rnd = new Random();
            // Rows go top to bottom, so every tile above row i is already packed down when a gap
            // at row i is handled.
            for (int i = 0; i < matrix.GetLength(0); i++)//החלפות מקומות
            {
                for (int j = 0; j < matrix.GetLength(1); j++)
                {
                    if (matrix[i, j] == 0)
                    {
                        // opp finds the nearest tile above the gap. The swaps then move that tile
                        // and everything above it down by i - opp rows.
                        opp = i - 1;

                        while (opp >= 0 && matrix[opp, j] == 0)
                        {
                            opp--;
                        }
                        replace = i;
                        while (opp >= 0)
                        {
                            temp = matrix[opp, j];
                            matrix[opp, j] = matrix[replace, j];
                            matrix[replace, j] = temp;
                            opp--;
                            replace--;
                        }
                    }
                }
            }
            for (int i = 0; i < matrix.GetLength(0); i++)//החלפות ערכים של 0
            {
                for (int j = 0; j < matrix.GetLength(1); j++)
                {
                    if (matrix[i, j] == 0)
                    {
                        // Same 1 to randomLimit-1 range as the opening board; new tiles can
                        // complete lines.
                        matrix[i, j] = rnd.Next(1, randomLimit);//הגרלות מספר חדש
                    }
                }
            }
        }
        /// <summary>
        /// Swaps any two cells. Neither adjacency nor a resulting line is checked, and coordinates
        /// outside 0 to 8 throw IndexOutOfRangeException.
        /// </summary>
        public void SwapTiles(int row1, int col1, int row2, int col2)//החלפת מקומות של ערכים מבקשות המשתמש
        {
            int temp = matrix[row1, col1];
            matrix[row1, col1] = matrix[row2, col2];
            matrix[row2, col2] = temp;
        }
        //שתי הפונקציות הבאות הן לשימוש בריכוזים
        public int GetValueAt(int row, int col)//מחזיר את ערך במיקום בלוח לפי שורה ועמודה
        {
            return matrix[row, col];
        }
        /// <summary>
        /// index runs 0 to 80, decoded as described on the class; 80 is row 8, col 8.
        /// </summary>
        public int GetValueByIndex(int index)//מחזיר את ערך במיקום בלוח לפי מיקום
        {
            int row = index / matrix.GetLength(0);
            int col = index % matrix.GetLength(1);
            return matrix[row, col];
        }
        public override string ToString()
        {
            return "Your Score is: " + Score;
        }
    }
}
