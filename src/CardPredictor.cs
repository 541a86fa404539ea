using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CaesarsPalaceBJ {
    /// <summary>
    /// A deck is one character a card in deal order, "?" for a card not known. The shuffle is
    /// taken as one riffle: the 52 cards are cut after card c, for each c from 1 to 51, and the
    /// two packets are riffled one card at a time starting with the top packet.
    /// </summary>
    class CardPredictor {
        public string[] PredictAll( string deck ) {
            string cards = deck.PadRight( 52, '?' );
            var decks = new List<string>();
            for( int c = 1; c < 52; c++ ) {
                string top = cards.Substring( 0, c );
                string bottom = cards.Substring( c );
                StringBuilder sb = new StringBuilder();
                for( int i = 0; i < Math.Max( top.Length, bottom.Length ); i++ ) {
                    if( i < top.Length ) sb.Append( top[i] );
                    if( i < bottom.Length ) sb.Append( bottom[i] );
                }
                string riffled = sb.ToString();
                if( !decks.Contains( riffled ) ) {
                    decks.Add( riffled );
                }
            }
            return decks.ToArray();
        }

        /// <summary>
        /// The decks that hold the seen card, or "?" on either side, at each position of seen.
        /// </summary>
        public string[] Squeeze( string[] decks, string seen ) {
            return decks.Where( deck => deck.Length >= seen.Length &&
                Enumerable.Range( 0, seen.Length ).All(
                    i => deck[i] == seen[i] || deck[i] == '?' || seen[i] == '?' ) ).ToArray();
        }
    }
}
