/*
 * Feeds drawn screens to Front and checks how it reads the table state, counts cards, fills the
 * count panel, Lo-Hi and bust rates, and builds the current deck from the cards dealt.
 */
using Xunit;

namespace CaesarsPalaceBJ.Tests {
    public class RecognitionTests {
        [Fact]
        public void StateFollowsGameBetSplitAndShuffleScreens() {
            var front = Table.NewFront();

            Table.ShowGame( front, "AK5?" );
            Table.ShowGame( front, "AK5?" );
            Assert.Equal( FieldStatus.Game, front.FieldStatus );
            // The same game screen seen twice counts as one game.
            Assert.Equal( 1, front.GameCount );

            Table.Show( front );
            Assert.Equal( FieldStatus.Bet, front.FieldStatus );
            // Index 0 counts the face-down card; the others count by rank, from A at 1 to K at 13.
            Assert.Equal( new[] { 1, 1, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 1 }, front.CardsCount );

            // Two player pairs on row 6 with the dealer's two cards on row 0 read as a split.
            Table.Show( front, ("8", 0, 6), ("K", 1, 6), ("8", 10, 6), ("5", 11, 6), ("6", 7, 0), ("backL", 9, 0) );
            Assert.Equal( FieldStatus.Split, front.FieldStatus );

            Table.Show( front, ("shuffle", 7, 0) );
            Assert.Equal( FieldStatus.Shuffle, front.FieldStatus );
            Assert.Equal( 1, front.ShuffleCount );
            Assert.Equal( new int[14], front.CardsCount );
            Assert.Equal( "", front.GetCurrentDeckStr() );
        }

        [Fact]
        public void CountPanelAndStatusShowTheCardsSeen() {
            var front = Table.NewFront();

            Table.ShowGame( front, "AK5?" );
            string panel = front.GetCardCountString();
            Assert.Contains( "不明:1枚", panel );
            Assert.Contains( "01:■□□□", panel );
            Assert.Contains( "05:■□□□", panel );
            Assert.Contains( "13:■□□□", panel );
            Assert.Contains( "02:□□□□", panel );
            Assert.Contains( "合計:4枚", panel );
            // Each rank shows four boxes, one filled per card seen; the face-down card counts
            // toward the 4 seen and the 48 left.
            Assert.Contains( "残り:48枚", panel );
            // A and K count -1 and 5 counts +1; the face-down card adds nothing.
            Assert.Contains( "Lo-Hi:-1", front.GetStatusString() );

            // 10 and 2 make 12: 14 unseen tens and faces of 45 unseen cards bust it.
            Table.Show( front );
            Table.ShowGame( front, "0626" );
            string status = front.GetStatusString();
            Assert.Contains( "ゲーム数:2", status );
            // The denominator is 52 less the 7 known cards, the face-down one still unseen; Lo-Hi
            // goes from -1, plus 1 each for 6, 2 and 6, less 1 for the 10, to +1.
            Assert.Contains( "自バスト率:" + ( 14.0 / 45 ).ToString( "P0" ), status );
            Assert.Contains( "Lo-Hi:+1", status );

            // Split: right 8 5 is 13, left 8 K is 18.
            Table.Show( front );
            Table.Show( front, ("8", 0, 6), ("K", 1, 6), ("8", 10, 6), ("5", 11, 6), ("6", 7, 0), ("backL", 9, 0) );
            status = front.GetStatusString();
            Assert.Contains( "右バスト率:" + ( 17.0 / 40 ).ToString( "P0" ), status );
            // 40 is 52 less 12 known cards; 13 busts on 9 or higher, with 4 nines and 13 tens
            // left, and 18 busts on 4 or higher, with 30 such cards left.
            Assert.Contains( "左バスト率:" + ( 30.0 / 40 ).ToString( "P0" ), status );
        }

        [Fact]
        public void CurrentDeckKeepsFinishedGamesAndAddsTheGameOnScreen() {
            var front = Table.NewFront();

            Table.ShowGame( front, "AK5?" );
            Assert.Equal( "AK5?", front.GetCurrentDeckStr() );

            Table.Show( front );
            Assert.Equal( "AK5?", front.GetCurrentDeckStr() );

            // The player's hit follows the four first cards.
            Table.Show( front, ("2", 7, 6), ("4", 7, 0), ("3", 9, 6), ("7", 9, 0), ("9", 11, 6) );
            // Deal order gives player 2, dealer 4, player 3, dealer 7, then the hit 9 at column
            // 11.
            Assert.Equal( "AK5?24379", front.GetCurrentDeckStr() );
        }
    }
}
