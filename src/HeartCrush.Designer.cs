namespace Heart_Crush
{
    partial class HeartCrush
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.startButton = new System.Windows.Forms.Button();
            this.scoreLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(12, 466);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(100, 30);
            this.startButton.TabIndex = 0;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // scoreLabel
            // 
            this.scoreLabel.AutoSize = true;
            this.scoreLabel.Location = new System.Drawing.Point(130, 474);
            this.scoreLabel.Name = "scoreLabel";
            this.scoreLabel.TabIndex = 1;
            // 
            // HeartCrush
            // 
            this.ClientSize = new System.Drawing.Size(472, 508);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.scoreLabel);
            this.Name = "HeartCrush";
            this.Text = "Heart Crush";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Label scoreLabel;
    }
}
