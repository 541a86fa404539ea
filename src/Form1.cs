/*
 * Drives the capture loop. On load it reads card templates from the cards folder beside the
 * executable and closes the window if none load. The capture button toggles a 250 ms timer, and
 * each tick captures the screen, matches tiles, updates the game state, then shows counts, status,
 * the known card sequence and deck predictions. The single Front instance keeps all state between
 * ticks.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GBScreenCapture;

namespace CaesarsPalaceBJ {
    public partial class Form1 : Form {
        Front Front_;
        public Form1() {
            InitializeComponent();
            Front_ = new Front();
        }

        private void Form1_Load( object sender, EventArgs e ) {
            string exePath = Assembly.GetEntryAssembly().Location;
            string exeDirPath = Path.GetDirectoryName( exePath );
            string templateDirPath = exeDirPath + @"\cards";
            Front_.LoadTemplates( templateDirPath );
            if( Front_.Templates.Count == 0 ) {
                MessageBox.Show( templateDirPath + "からテンプレートの読み込みに失敗しました。", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error );
                Close();
            }
        }

        private void buttonShowCapturer_Click( object sender, EventArgs e ) {
            Front_.ShowCaptureForm();
        }

        private void buttonCapture_Click( object sender, EventArgs e ) {
            if( timerCapture.Enabled ) {
                timerCapture.Enabled = false;
                buttonCapture.Text = "取得開始";
            } else {
                timerCapture.Enabled = true;
                buttonCapture.Text = "取得停止";
            }
        }

        private void timerCapture_Tick( object sender, EventArgs e ) {
            // The old image is disposed only after the new one is assigned, so the picture box
            // never shows a disposed bitmap.
            Image shown = pictureBoxCapturedImage.Image;
            pictureBoxCapturedImage.Image = Front_.CaptureScreen( checkBoxShowGrid.Checked );
            shown?.Dispose();
            // Order matters: matching fills Matches before UpdateStatus reads it, and
            // SqueezePredicted follows UpdateStatus so it filters against this tick's card string.
            Front_.MatchingTemplates();
            Front_.UpdateStatus();
            textBoxCardCount.Text = Front_.GetCardCountString();
            textBoxStatus.Text = Front_.GetStatusString();

            Front_.SqueezePredicted();

            textBoxCurrentDeck.Text = Front_.GetCurrentDeckStr();
            textBoxPredictedDecks.Text = Front_.GetPredictedDeckStr()
                + Front_.GetNextCardStr();
        }
    }
}
