/*
 * Plays a whole shoe through Front, then, after the shuffle screen, checks that the riffle
 * candidates narrow to one deck from the first game and name the cards to come; PredictAll and
 * Squeeze are also tested on their own.
 */
using System;
using Xunit;

namespace CaesarsPalaceBJ.Tests {
    public class PredictionTests {
        const string Shoe = "3K97K2542A55A7JK870646838344QQ0QQ97K3560908JJ6AJ229A";
        // The shoe cut after its 20th card and riffled.
        const string Riffled = "34K69873K82354442QAQ505QAQ79J7KK83750660908JJ6AJ229A";

        [Fact]
        public void AShuffledShoeIsFoundFromTheFirstGameAndNamesTheNextCards() {
            var front = Table.NewFront();
            for( int i = 0; i < 52; i += 4 ) {
                Table.ShowGame( front, Shoe.Substring( i, 4 ) );
                Table.Show( front );
            }
            Assert.Equal( Shoe, front.GetCurrentDeckStr() );

            Table.Show( front, ("shuffle", 7, 0) );
            // One candidate per cut after card 1 to 51; with the shoe fully known, none coincide
            // here.
            Assert.Equal( 51, front.PredictedDecks.Length );
            Assert.Contains( Riffled, front.PredictedDecks );
            Assert.Equal( "", front.PredictedDeckStr );

            Table.ShowGame( front, "34K6" );
            // 34K6 opens the riffle cut at 20, and only that candidate matches it.
            Assert.Equal( Riffled, front.PredictedDeckStr );
            Assert.Equal( Riffled + Environment.NewLine, front.GetPredictedDeckStr() );

            Table.Show( front );
            string next = front.GetNextCardStr();
            // The next game is Riffled cards 4 to 7, 9873, dealt player, dealer, player, dealer;
            // the deck line lists cards 8 to 15.
            Assert.Contains( "Dealer : 8 3", next );
            Assert.Contains( "Player : 9 7", next );
            Assert.Contains( "  Deck: K8235444", next );

            for( int i = 4; i < 40; i += 4 ) {
                Table.ShowGame( front, Riffled.Substring( i, 4 ) );
                Table.Show( front );
            }
            // After ten games, 40 of the 52 cards are gone and the shuffle notice appears.
            Assert.Contains( "シャッフルされます。", front.GetNextCardStr() );
        }

        [Fact]
        public void PredictAllPadsTheDeckAndListsEachRiffleOnce() {
            Assert.Equal(
                new[] { "A2" + new string( '?', 50 ), "A?2" + new string( '?', 49 ) },
                new CardPredictor().PredictAll( "A2" ) );
        }

        [Fact]
        public void SqueezeKeepsTheDecksThatAgreeWithTheCardsSeen() {
            var front = Table.NewFront();
            front.PredictedDecks = new[] { "A2?4", "A234", "A254", "A2" };
            front.GameCardsStr = "A?34";

            front.SqueezePredicted();
            // A254 fails at the third card, and A2 is shorter than the four cards seen; a '?' on
            // either side matches, so two decks remain.
            Assert.Equal( new[] { "A2?4", "A234" }, front.SqueezedPredicted );
            Assert.Equal( "", front.PredictedDeckStr );
            Assert.Equal( "", front.GetNextCardStr() );
        }
    }
}
