namespace CaesarsPalaceBJ {
    partial class Form1 {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージャ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.pictureBoxCapturedImage = new System.Windows.Forms.PictureBox();
            this.buttonShowCapturer = new System.Windows.Forms.Button();
            this.checkBoxShowGrid = new System.Windows.Forms.CheckBox();
            this.buttonCapture = new System.Windows.Forms.Button();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.timerCapture = new System.Windows.Forms.Timer( this.components );
            this.textBoxCardCount = new System.Windows.Forms.TextBox();
            this.labelCurrentDeck = new System.Windows.Forms.Label();
            this.textBoxCurrentDeck = new System.Windows.Forms.TextBox();
            this.labelPredictedDecks = new System.Windows.Forms.Label();
            this.textBoxPredictedDecks = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCapturedImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxCapturedImage
            // 
            this.pictureBoxCapturedImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxCapturedImage.Location = new System.Drawing.Point( 12, 41 );
            this.pictureBoxCapturedImage.Name = "pictureBoxCapturedImage";
            this.pictureBoxCapturedImage.Size = new System.Drawing.Size( 160, 144 );
            this.pictureBoxCapturedImage.TabIndex = 0;
            this.pictureBoxCapturedImage.TabStop = false;
            // 
            // buttonShowCapturer
            // 
            this.buttonShowCapturer.Location = new System.Drawing.Point( 12, 12 );
            this.buttonShowCapturer.Name = "buttonShowCapturer";
            this.buttonShowCapturer.Size = new System.Drawing.Size( 75, 23 );
            this.buttonShowCapturer.TabIndex = 1;
            this.buttonShowCapturer.Text = "取込位置";
            this.buttonShowCapturer.UseVisualStyleBackColor = true;
            this.buttonShowCapturer.Click += new System.EventHandler( this.buttonShowCapturer_Click );
            // 
            // checkBoxShowGrid
            // 
            this.checkBoxShowGrid.AutoSize = true;
            this.checkBoxShowGrid.Checked = true;
            this.checkBoxShowGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowGrid.Location = new System.Drawing.Point( 92, 16 );
            this.checkBoxShowGrid.Name = "checkBoxShowGrid";
            this.checkBoxShowGrid.Size = new System.Drawing.Size( 80, 16 );
            this.checkBoxShowGrid.TabIndex = 2;
            this.checkBoxShowGrid.Text = "グリッド表示";
            this.checkBoxShowGrid.UseVisualStyleBackColor = true;
            // 
            // buttonCapture
            // 
            this.buttonCapture.Location = new System.Drawing.Point( 205, 12 );
            this.buttonCapture.Name = "buttonCapture";
            this.buttonCapture.Size = new System.Drawing.Size( 75, 23 );
            this.buttonCapture.TabIndex = 3;
            this.buttonCapture.Text = "取得開始";
            this.buttonCapture.UseVisualStyleBackColor = true;
            this.buttonCapture.Click += new System.EventHandler( this.buttonCapture_Click );
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Location = new System.Drawing.Point( 12, 191 );
            this.textBoxStatus.Multiline = true;
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size( 160, 66 );
            this.textBoxStatus.TabIndex = 4;
            // 
            // timerCapture
            // 
            this.timerCapture.Interval = 250;
            this.timerCapture.Tick += new System.EventHandler( this.timerCapture_Tick );
            // 
            // textBoxCardCount
            // 
            this.textBoxCardCount.Location = new System.Drawing.Point( 180, 41 );
            this.textBoxCardCount.Multiline = true;
            this.textBoxCardCount.Name = "textBoxCardCount";
            this.textBoxCardCount.ReadOnly = true;
            this.textBoxCardCount.Size = new System.Drawing.Size( 100, 216 );
            this.textBoxCardCount.TabIndex = 5;
            // 
            // labelCurrentDeck
            // 
            this.labelCurrentDeck.AutoSize = true;
            this.labelCurrentDeck.Location = new System.Drawing.Point( 286, 41 );
            this.labelCurrentDeck.Name = "labelCurrentDeck";
            this.labelCurrentDeck.Size = new System.Drawing.Size( 66, 12 );
            this.labelCurrentDeck.TabIndex = 6;
            this.labelCurrentDeck.Text = "現在のデッキ";
            // 
            // textBoxCurrentDeck
            // 
            this.textBoxCurrentDeck.Location = new System.Drawing.Point( 358, 38 );
            this.textBoxCurrentDeck.Name = "textBoxCurrentDeck";
            this.textBoxCurrentDeck.ReadOnly = true;
            this.textBoxCurrentDeck.Size = new System.Drawing.Size( 349, 19 );
            this.textBoxCurrentDeck.TabIndex = 7;
            this.textBoxCurrentDeck.Text = "AAAA222233334444555566667777888899990000JJJJQQQQKKKK";
            // 
            // labelPredictedDecks
            // 
            this.labelPredictedDecks.AutoSize = true;
            this.labelPredictedDecks.Location = new System.Drawing.Point( 286, 66 );
            this.labelPredictedDecks.Name = "labelPredictedDecks";
            this.labelPredictedDecks.Size = new System.Drawing.Size( 56, 12 );
            this.labelPredictedDecks.TabIndex = 8;
            this.labelPredictedDecks.Text = "デッキ予想";
            // 
            // textBoxPredictedDecks
            // 
            this.textBoxPredictedDecks.Location = new System.Drawing.Point( 358, 63 );
            this.textBoxPredictedDecks.Multiline = true;
            this.textBoxPredictedDecks.Name = "textBoxPredictedDecks";
            this.textBoxPredictedDecks.ReadOnly = true;
            this.textBoxPredictedDecks.Size = new System.Drawing.Size( 349, 132 );
            this.textBoxPredictedDecks.TabIndex = 9;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 719, 277 );
            this.Controls.Add( this.textBoxPredictedDecks );
            this.Controls.Add( this.labelPredictedDecks );
            this.Controls.Add( this.textBoxCurrentDeck );
            this.Controls.Add( this.labelCurrentDeck );
            this.Controls.Add( this.textBoxCardCount );
            this.Controls.Add( this.textBoxStatus );
            this.Controls.Add( this.buttonCapture );
            this.Controls.Add( this.checkBoxShowGrid );
            this.Controls.Add( this.buttonShowCapturer );
            this.Controls.Add( this.pictureBoxCapturedImage );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form1";
            this.Text = "CaesarsPalaceBJ AutoCapturer";
            this.Load += new System.EventHandler( this.Form1_Load );
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCapturedImage)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxCapturedImage;
        private System.Windows.Forms.Button buttonShowCapturer;
        private System.Windows.Forms.CheckBox checkBoxShowGrid;
        private System.Windows.Forms.Button buttonCapture;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.Timer timerCapture;
        private System.Windows.Forms.TextBox textBoxCardCount;
        private System.Windows.Forms.Label labelCurrentDeck;
        private System.Windows.Forms.TextBox textBoxCurrentDeck;
        private System.Windows.Forms.Label labelPredictedDecks;
        private System.Windows.Forms.TextBox textBoxPredictedDecks;
    }
}
