/*
 * Tracks a blackjack game from a 160x144 screen capture split into 8x8 tiles. Each tick,
 * CaptureScreen refreshes CapturedImage, MatchingTemplates names the template seen at each
 * monitored tile, and UpdateStatus uses two tiles to choose between shuffle, bet, split and game
 * states, recounting the table and folding finished games into per-shoe totals when the state
 * changes. Cards are also written one character each into DeckCardsStr and GameCardsStr;
 * CardPredictor filters candidate decks against that string, and once one candidate remains its
 * unseen part is shown. The display strings report bust chances, a high-low count and the
 * remaining cards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GBScreenCapture;

namespace CaesarsPalaceBJ {
    // カードのサイズは8x8ピクセル(128x8pixel=16枚のスプライト)
    class Front {
        /// <summary>
        /// CaptureScreen draws its grid every 8 pixels, giving 20 columns by 18 rows on the 160x144
        /// capture.
        /// </summary>
        public const int TemplateSize = 8;

        // キャプチャ用フォーム
        public GBScrennCaptureRegionForm CaptureForm;
        // 取得したイメージ
        public Bitmap CapturedImage;

        // テンプレート，ファイル名がキー
        public Dictionary<string, Bitmap> Templates;

        // マッチング結果
        public Dictionary<Point, string> Matches;

        // 監視する座標
        public Point[] MonitorPoints =
        {
            new Point( 7, 0 ),
            new Point( 9, 0 ),
            new Point( 11, 0 ),
            new Point( 13, 0 ),
            new Point( 15, 0 ),
            new Point( 17, 0 ),
            new Point( 19, 0 ),

            new Point( 0, 6 ),
            new Point( 1, 6 ),
            new Point( 2, 6 ),
            new Point( 3, 6 ),
            new Point( 4, 6 ),
            new Point( 5, 6 ),
            new Point( 6, 6 ),
            new Point( 7, 6 ),

            new Point( 9, 6 ),
            new Point( 10, 6 ),
            new Point( 11, 6 ),
            new Point( 12, 6 ),
            new Point( 13, 6 ),
            new Point( 14, 6 ),
            new Point( 15, 6 ),
            new Point( 16, 6 ),

            new Point( 17, 6 ),
            new Point( 18, 6 ),
            new Point( 19, 6 ),
        };
        /// <summary>
        /// Matches is built from MonitorPoints, so every point read from it here and in the arrays
        /// below must also appear in that list. Point70 is the first dealer slot and Point06 the
        /// leftmost split slot.
        /// </summary>
        public Point   Point70 = new Point( 7, 0 );  // 状態取得用
        public Point   Point06 = new Point( 0, 6 );  // 状態取得用
        /// <summary>
        /// Dealer cards, left to right, in every second column of row 0.
        /// </summary>
        public Point[] DealerPos =  	  // ディーラー用
        {
			new Point(  7, 0),
			new Point(  9, 0),
			new Point( 11, 0),
			new Point( 13, 0),
			new Point( 15, 0),
			new Point( 17, 0),
			new Point( 19, 0)
		};
		/// <summary>
		/// Unsplit player hand, in the same columns as the dealer but on row 6.
		/// </summary>
		public Point[] MyPos =  	  // マイ用
		{
			new Point(  7, 6),
			new Point(  9, 6),
			new Point( 11, 6),
			new Point( 13, 6),
			new Point( 15, 6),
			new Point( 17, 6),
			new Point( 19, 6)
		};
		/// <summary>
		/// Left split hand, one column per card from 0 to 7; its cards are counted into CardsNow2.
		/// </summary>
		public Point[] SplitLeftPos =  	  // スプリット左用
		{
			new Point(  0, 6),
			new Point(  1, 6),
			new Point(  2, 6),
			new Point(  3, 6),
			new Point(  4, 6),
			new Point(  5, 6),
			new Point(  6, 6),
			new Point(  7, 6)
		};
		/// <summary>
		/// Right split hand, columns 10 to 17; counted into CardsNow, the same array as the unsplit
		/// hand, so GetMyBustRate gives the right hand during a split.
		/// </summary>
		public Point[] SplitRightPos =  	  // スプリット右用
		{
			new Point( 10, 6),
			new Point( 11, 6),
			new Point( 12, 6),
			new Point( 13, 6),
			new Point( 14, 6),
			new Point( 15, 6),
			new Point( 16, 6),
			new Point( 17, 6)
		};

        /// <summary>
        /// Every card array has 14 slots: 0 for backL and 1 to 13 for A through K, as mapped by
        /// Intize. CardsPrevious holds the cards of finished games since the last shuffle.
        /// </summary>
        public int[] CardsPrevious;
        /// <summary>
        /// The dealer, CardsNow and CardsNow2 arrays hold the table as seen this tick; they are
        /// rebuilt on each update rather than added to.
        /// </summary>
        public int[] CardsDealer;
        public int[] CardsNow;
        public int[] CardsNow2;
        /// <summary>
        /// Previous games plus the table, recomputed by UpdateCardCount; the count display, bust
        /// rates and high-low count read this.
        /// </summary>
        public int[] CardsCount;
        
        public CardPredictor Predictor;
        /// <summary>
        /// One character per card of the completed games since the shuffle, in dealing order.
        /// </summary>
        public string DeckCardsStr;
        /// <summary>
        /// Cards of the game on screen, rebuilt each tick and appended to DeckCardsStr when the bet
        /// screen appears.
        /// </summary>
        public string GameCardsStr;

        // 推定一時カード配置
        public string[] PredictedDecks;
        public string[] AvailableDecks;
        /// <summary>
        /// Candidates from PredictedDecks that agree with the current card string.
        /// </summary>
        public string[] SqueezedPredicted;
        // デッキが特定できている場合，ここに格納する．
        // できていないのならnull
        public string PredictedDeckStr;

        // 20181210 追加
        public FieldStatus FieldStatus;
        /// <summary>
        /// GameCount rises on each entry into the game state, ShuffleCount on each entry into the
        /// shuffle state.
        /// </summary>
        public int GameCount;
        public int ShuffleCount;

        /// <summary>
        /// The prediction arrays start as one-element arrays holding an empty string rather than
        /// null.
        /// </summary>
        public Front() {
            CaptureForm = new GBScrennCaptureRegionForm();

            CapturedImage = new Bitmap( 160, 144 );

            CardsPrevious = new int[14];
            CardsDealer = new int[14];
            CardsNow = new int[14];
            CardsNow2 = new int[14];
            CardsCount = new int[14];

            Predictor = new CardPredictor();
            DeckCardsStr = "";
            GameCardsStr = "";
            PredictedDecks = new string[] { "" };
            AvailableDecks = new string[] { "" };
            SqueezedPredicted = new string[] { "" };
            PredictedDeckStr = "";

            FieldStatus = FieldStatus.Unknown;
            GameCount = 0;
            ShuffleCount = 0;
        }
		/// <summary>
		/// Called only when the shuffle screen first appears, to clear the totals for the new shoe.
		/// </summary>
		public void ClearCardsPrevious()
		{
			for(int i =0;i<14;i++)
			{
                CardsPrevious[i] = 0;
			}
		}
		/// <summary>
		/// UpdateStatus calls this before every recount, so a card seen on many ticks counts once.
		/// </summary>
		public void ClearCardNow()
		{
			for(int i =0;i<14;i++)
			{
				CardsDealer[i] = 0;
				CardsNow[i] = 0;
				CardsNow2[i] = 0;
			}
		}
		/// <summary>
		/// Must run before ClearCardNow when a game ends, or that game's cards drop out of the
		/// totals.
		/// </summary>
		public void AddCards()
		{
			for(int i =0;i<14;i++)
			{
				CardsPrevious[i] += CardsDealer[i]+CardsNow[i]+CardsNow2[i];
			}
		}
		public void UpdateCardCount()
		{
			for(int i =0;i<14;i++)
			{
                CardsCount[i] = CardsPrevious[i] + CardsDealer[i] + CardsNow[i] + CardsNow2[i];
			}
		}


        public void ShowCaptureForm() {
            CaptureForm.Show();
        }

		// 画像を取得
		public Bitmap CaptureScreen(bool drawGrid) {
            // The raw capture is disposed after scaling. CapturedImage keeps the clean 160x144
            // image used for matching, while the caller gets a separate copy to draw on and
            // dispose, so grid lines never reach the matcher.
            using( Bitmap screen = CaptureForm.CaptureScreen() ) {
                CapturedImage.Dispose();
                CapturedImage = ResizeImage( screen, new Size( 160, 144 ) );
            }
            Bitmap ret = new Bitmap( CapturedImage );

            if( drawGrid ) {
                Graphics g = Graphics.FromImage( ret );
                Pen p = new Pen( Color.Red );
            
                for( int i = 0; i < 20; i++ ) {
                    g.DrawLine( p, i * TemplateSize, 0, i * TemplateSize, CapturedImage.Height );
                }
                for( int j = 0; j < 18; j++ ) {
                    g.DrawLine( p, 0, j * TemplateSize, CapturedImage.Width, j * TemplateSize );
                }
                p.Dispose();
                g.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// Nearest-neighbour scaling by sampling: for a 320x288 source the scale is 2, so
        /// destination pixel (j, i) takes source pixel (2j, 2i). Equal sizes return a copy, so the
        /// caller always gets a new bitmap.
        /// </summary>
        public Bitmap ResizeImage( Bitmap src, Size destSize ) {
            Size srcSize = src.Size;
            if( srcSize != destSize ) {
                Bitmap image = new Bitmap( destSize.Width, destSize.Height );
                SizeF scale = new SizeF(
                    (float)srcSize.Width/destSize.Width,
                    (float)srcSize.Height/destSize.Height
                );
                for( int i = 0; i < destSize.Height; i++ ) {
                    for( int j = 0; j < destSize.Width; j++ ) {
                        image.SetPixel( j, i, src.GetPixel(
                            (int) (scale.Width * j ),
                            (int) (scale.Height* i ) ) );
                    }
                }
                
                return image;
            } else {
                return new Bitmap( src );
            }
        }

        // テンプレートディレクトリ
        public void LoadTemplates( string dirPath ) {
            Templates = TemplateLoader.Load( dirPath );
        }

        public void MatchingTemplates() {
            // Rebuilds Matches from the latest CapturedImage; it must run before UpdateStatus,
            // which indexes it.
            Matches = ImageProcessing.TemplateSelection8x8(
                CapturedImage, MonitorPoints, Templates );
        }

        /// <summary>
        /// Maps a matched name to a card-array slot; -1 marks any other name, and callers skip it.
        /// </summary>
        public int Intize( string card ) {
            switch( card ) {
                case "backL" : return 0;
                case "A"     : return 1;
                case "2"     : return 2;
                case "3"     : return 3;
                case "4"     : return 4;
                case "5"     : return 5;
                case "6"     : return 6;
                case "7"     : return 7;
                case "8"     : return 8;
                case "9"     : return 9;
                case "10"    : return 10;
                case "J"     : return 11;
                case "Q"     : return 12;
                case "K"     : return 13;
            }
            return -1;
        }

        /// <summary>
        /// Gives each card one character so it takes one position in the deck strings; "10" becomes
        /// "0", and any other name, backL included, becomes "?".
        /// </summary>
        public string Charactarize( string card ) {
            switch( card ) {
                case "A": return "A";
                case "2": return "2";
                case "3": return "3";
                case "4": return "4";
                case "5": return "5";
                case "6": return "6";
                case "7": return "7";
                case "8": return "8";
                case "9": return "9";
                case "10": return "0";
                case "J": return "J";
                case "Q": return "Q";
                case "K": return "K";
            }
            return "?";
        }

		/// <summary>
		/// Builds the ended shoe's card string: the cards seen plus, if one deck was identified,
		/// its unseen tail. With 44 cards seen and a 52-character PredictedDeckStr, its last 8
		/// characters are appended. It runs on entering the shuffle screen, before DeckCardsStr is
		/// cleared.
		/// </summary>
		public void PredictDeck() {
            string str = DeckCardsStr;
            if( DeckCardsStr.Length < PredictedDeckStr.Length ) {
                str += PredictedDeckStr.Substring( DeckCardsStr.Length );
            }

            PredictedDecks = Predictor.PredictAll( str );
        }

		/// <summary>
		/// Writes the current game in dealing order: player, dealer, player, dealer, then the
		/// player's extra cards, then the dealer's. The first four slots are always written, as "?"
		/// if not a card; later slots stop at the first name Intize rejects, though backL passes
		/// and is written as "?".
		/// </summary>
		public void UpdateGameCardsStr() // 基本4枚
		{
			StringBuilder sb = new StringBuilder();

            if( this.FieldStatus == FieldStatus.Game ) {
                sb.Append( Charactarize( Matches[MyPos[0]] ) );
                sb.Append( Charactarize( Matches[DealerPos[0]] ) );
                sb.Append( Charactarize( Matches[MyPos[1]] ) );
                sb.Append( Charactarize( Matches[DealerPos[1]] ) );

                for( int i = 2; i < this.MyPos.Length; i++ ) {
                    string card = Matches[MyPos[i]];
                    int num = Intize( card );
                    if( num >= 0 ) {
                        sb.Append( Charactarize( card ) );
                    } else {
                        break;
                    }
                }
                for( int i = 2; i < this.DealerPos.Length; i++ ) {
                    string card = Matches[DealerPos[i]];
                    int num = Intize( card );
                    if( num >= 0 ) {
                        sb.Append( Charactarize( card ) );
                    } else {
                        break;
                    }
                }
            } else if( this.FieldStatus == FieldStatus.Split ) {
                // Split order: left first card, dealer, right first, dealer, right second, left
                // second, then right hits, left hits and dealer hits.
                sb.Append( Charactarize( Matches[SplitLeftPos[0]] ) );
                sb.Append( Charactarize( Matches[DealerPos[0]] ) );
                sb.Append( Charactarize( Matches[SplitRightPos[0]] ) );
                sb.Append( Charactarize( Matches[DealerPos[1]] ) );
                sb.Append( Charactarize( Matches[SplitRightPos[1]] ) );
                sb.Append( Charactarize( Matches[SplitLeftPos[1]] ) );

                for( int i = 2; i < this.SplitRightPos.Length; i++ ) {
                    string card = Matches[SplitRightPos[i]];
                    int num = Intize( card );
                    if( num >= 0 ) {
                        sb.Append( Charactarize( card ) );
                    } else {
                        break;
                    }
                }
                for( int i = 2; i < this.SplitLeftPos.Length; i++ ) {
                    string card = Matches[SplitLeftPos[i]];
                    int num = Intize( card );
                    if( num >= 0 ) {
                        sb.Append( Charactarize( card ) );
                    } else {
                        break;
                    }
                }
                for( int i = 2; i < this.DealerPos.Length; i++ ) {
                    string card = Matches[DealerPos[i]];
                    int num = Intize( card );
                    if( num >= 0 ) {
                        sb.Append( Charactarize( card ) );
                    } else {
                        break;
                    }
                }
            }
			GameCardsStr = sb.ToString();
		}

        public void AppendDeckStr() {
            DeckCardsStr += GameCardsStr;
        }
		/// <summary>
		/// Runs once per tick after MatchingTemplates. A name starting with "shuffle" at Point70
		/// means shuffle, "empty" there means the bet screen, anything but "empty" at Point06 means
		/// a split, and otherwise a game is in progress. Work tied to a change of state runs only
		/// on the first tick of that state, while the totals are recomputed every tick.
		/// </summary>
		public void UpdateStatus() {
            string cardAtPoint70 = Matches[Point70];
            string cardAtPoint06 = Matches[Point06];

            // シャッフル画面のとき
            if( cardAtPoint70.StartsWith( "shuffle" ) ) {
                // Predicts from the ended shoe before its strings and counts are cleared.
                if( this.FieldStatus != FieldStatus.Shuffle ) {
                    ++this.ShuffleCount;
                    PredictDeck();
                    this.DeckCardsStr = "";
                    this.GameCardsStr = "";
                    this.ClearCardNow();
                    this.ClearCardsPrevious();
                }
                this.FieldStatus = FieldStatus.Shuffle;
                UpdateCardCount();
                return;
            }


            if( cardAtPoint70 == "empty" ) {  // ベット画面のとき
                // Moves the just-finished game into DeckCardsStr and CardsPrevious before the
                // table is cleared.
                if( this.FieldStatus != FieldStatus.Bet ) {
                    AppendDeckStr();
                    AddCards();
                    this.GameCardsStr = "";
                    ClearCardNow();
                }
                this.FieldStatus = FieldStatus.Bet;
                UpdateCardCount();
                return;
            }


            // Split tiles are scanned up to the first name starting with "card"; unrecognised
            // names are skipped without stopping.
            if( cardAtPoint06 != "empty" ) {    // スプリット
                ClearCardNow();
                foreach( Point pt in DealerPos ) {
                    var cardD = Matches[pt];
                    if( cardD.StartsWith( "card" ) ) break;
                    
                    int numD = Intize( cardD );
                    if( numD >= 0 ) {
                        CardsDealer[numD]++;
                    }
                }
                foreach( Point pt in SplitLeftPos ) {
                    var cardL = Matches[pt];
                    if( cardL.StartsWith( "card" ) ) break;

                    int numL = Intize( cardL );
                    if( numL >= 0 ) {
                        CardsNow2[numL]++;
                    }
                }
                foreach( Point pt in SplitRightPos ) {
                    var cardR = Matches[pt];
                    if( cardR.StartsWith( "card" ) ) break;

                    int numR = Intize( cardR );
                    if( numR >= 0 ) {
                        CardsNow[numR]++;
                    }
                }
                this.FieldStatus = FieldStatus.Split;
                this.UpdateGameCardsStr();
                UpdateCardCount();
                return;
            }

            // ゲーム進行中
            if( this.FieldStatus != FieldStatus.Game ) {
                // Counts the game once, on its first tick after any other state.
                ++this.GameCount;
            }
			ClearCardNow();
			foreach(Point pt in DealerPos)
			{
				var cardD = Matches[pt];
                // Scanning stops at the first empty, "card"-prefixed, backC or backR tile; backL
                // is counted in slot 0.
                if( cardD == "empty" ||
                    cardD.StartsWith( "card" ) ||
                    cardD == "backC" ||
                    cardD == "backR" ) break;

				int numD = Intize( cardD );
				if( numD >= 0 ) {
					CardsDealer[numD]++;
				}
			}
			foreach(Point pt in MyPos)
			{
				var cardN = Matches[pt];
                if( cardN == "empty" ||
                    cardN.StartsWith( "card" ) ||
                    cardN == "backC" ||
                    cardN == "backR" ) break;

				int numN = Intize( cardN );
				if( numN >= 0 ) {
					CardsNow[numN]++;
				}
			}
            this.FieldStatus = FieldStatus.Game;
            UpdateGameCardsStr();
            UpdateCardCount();
		}

        /// <summary>
        /// Lists the unknown count, then one row per rank with four boxes filled up to its count,
        /// so a count of 2 gives ■■□□. The total includes slot 0, and the remainder is 52 minus it.
        /// </summary>
        public string GetCardCountString() {
            StringBuilder sb = new StringBuilder();
            int total = this.CardsCount[0];
            
            sb.Append( "不明:" );    // 左下
            sb.Append( this.CardsCount[0] );
            sb.Append( "枚" );
            sb.AppendLine();
            for( int i = 1; i < 14; i++ ) {
                sb.Append( i.ToString( "D2" ) );
                sb.Append( ":" );
                for( int j = 0; j < 4; j++ ) {
                    if( j < this.CardsCount[i] ) sb.Append( "■" );
                    else                         sb.Append( "□" );
                }
                sb.AppendLine();
                total += this.CardsCount[i];
            }
            sb.Append( "合計:" );
            sb.Append( total );
            sb.AppendLine( "枚" );
            
            sb.Append( "残り:" );
            sb.Append( 52 - total );
            sb.AppendLine( "枚" );

            return sb.ToString();
        }

        /// <summary>
        /// Chance that one more card busts the main hand. Aces count 1 and J to K count 10. Totals
        /// up to 11 give 0, exactly 21 gives 1 and over 21 gives -1, shown as orz. For a total of
        /// 15 made of three 5s, with 10 ranked cards seen and none of rank 7 or higher, 28 of the
        /// 42 unseen cards bust, about 67%.
        /// </summary>
        public double GetMyBustRate() {
            // 手札取得．次の1枚で21を超える場合は1を返す．
            int mycards = 0;
            int count;
            for( count = 1; count < 14; count++ ) {
                int val = count;
                if( val > 10 ) val = 10;
                mycards += val * this.CardsNow[count];
            }
            if( mycards <= 11 ) return 0.0;
            if( mycards == 21 ) return 1.0;
            if( mycards > 21 )  return -1.0;

            int unseenCards = 52;
            for( count = 1; count < 14; count++ ) {
                unseenCards -= this.CardsCount[count];
            }
            // With 52 or more ranked cards counted, 0 is returned instead of dividing by zero or a
            // negative.
            if( unseenCards <= 0 ) {
                // おかしい
                return 0.0;
            }

            int bustCard = 0;
            // The lowest busting rank is 22 minus the total; each rank from there to K adds its 4
            // cards minus those seen.
            for( int i = 22 - mycards; i < 14; i++ ) {
                bustCard += 4 - this.CardsCount[i];
            }
            return (double)bustCard / unseenCards;
        }
        /// <summary>
        /// Same calculation on CardsNow2, the left split hand.
        /// </summary>
        public double GetMyBustRate2() {
            // 手札取得．次の1枚で21を超える場合は1を返す．
            int mycards = 0;
            int count;
            for( count = 1; count < 14; count++ ) {
                int val = count;
                if( val > 10 ) val = 10;
                mycards += val * this.CardsNow2[count];
            }
            if( mycards <= 11 ) return 0.0;
            if( mycards == 21 ) return 1.0;
            if( mycards > 21 )  return -1.0;

            int unseenCards = 52;
            for( count = 1; count < 14; count++ ) {
                unseenCards -= this.CardsCount[count];
            }
            if( unseenCards <= 0 ) {
                // おかしい
                return 0.0;
            }

            int bustCard = 0;
            for( int i = 22 - mycards; i < 14; i++ ) {
                bustCard += 4 - this.CardsCount[i];
            }
            return (double)bustCard / unseenCards;
        }

        /// <summary>
        /// Adds 1 for each seen 2 to 6 and subtracts 1 for each seen 10 to K and ace; 7 to 9 and
        /// backL are ignored, so seeing 2, 5, K and A gives 0.
        /// </summary>
        public int GetHighLowCount() {
            // 2-6の場合1，10-Kの場合-1，Aも-1とする．
            int ret = 0;

            ret += this.CardsCount[2];
            ret += this.CardsCount[3];
            ret += this.CardsCount[4];
            ret += this.CardsCount[5];
            ret += this.CardsCount[6];
            ret -= this.CardsCount[10];
            ret -= this.CardsCount[11];
            ret -= this.CardsCount[12];
            ret -= this.CardsCount[13];
            ret -= this.CardsCount[1];

            return ret;
        }

        public string GetStatusString() {
            StringBuilder sb = new StringBuilder();
            sb.Append( "ゲーム数:" );
            sb.Append( this.GameCount );
            sb.AppendLine();

            // 自バスト率
            double bustRate = 0.0;
            // Bust rates appear only in the game and split states; "P0" prints a whole percentage
            // such as 67%.
            if( this.FieldStatus == FieldStatus.Game ) {
                bustRate = this.GetMyBustRate();
                sb.Append( "自バスト率:" );
                if( bustRate >= 0 ) {
                    sb.Append( bustRate.ToString( "P0" ) );
                } else {
                    sb.Append( "orz" );
                }
                sb.AppendLine();
            } else if( this.FieldStatus == FieldStatus.Split ) {
                var bustRateR = this.GetMyBustRate();
                var bustRateL = this.GetMyBustRate2();

                sb.Append( "右バスト率:" );
                if( bustRateR >= 0 ) {
                    sb.Append( bustRateR.ToString( "P0" ) );
                } else {
                    sb.Append( "orz" );
                }
                sb.AppendLine();

                sb.Append( "左バスト率:" );
                if( bustRateL >= 0 ) {
                    sb.Append( bustRateL.ToString( "P0" ) );
                } else {
                    sb.Append( "orz" );
                }
                sb.AppendLine();
            }


            // ハイローカウント
            int hlcnt = GetHighLowCount();
            sb.Append( "Lo-Hi:" );
            // Only positive counts get a sign added, since negatives already carry a minus.
            if( hlcnt > 0 ) sb.Append( "+" );
            sb.Append( hlcnt );
            sb.AppendLine();

            return sb.ToString();
        }

        /// <summary>
        /// Exactly one surviving candidate fixes PredictedDeckStr, which GetNextCardStr and the
        /// next PredictDeck read; otherwise it is cleared.
        /// </summary>
        public void SqueezePredicted() {
            SqueezedPredicted = Predictor.Squeeze( PredictedDecks, GetCurrentDeckStr() );
            if( SqueezedPredicted.Length == 1 ) {
                PredictedDeckStr = SqueezedPredicted[0];
            } else {
                PredictedDeckStr = "";
            }
        }

        public string GetCurrentDeckStr() {
            // 現在把握しているカード
            return DeckCardsStr + GameCardsStr;
        }

        public string GetPredictedDeckStr() {
            StringBuilder sb = new StringBuilder();
            foreach( var deck in SqueezedPredicted ) {
                sb.AppendLine( deck );
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads the identified deck from the end of the completed games. On the bet screen the
        /// next game deals player, dealer, player, dealer, so the dealer gets positions 1 and 3 and
        /// the player 0 and 2, with 8 more after them; with 40 or more cards dealt it reports a
        /// shuffle. During play it lists 8 cards from the first card of the current game. A string
        /// too short for a substring ends in the catch.
        /// </summary>
        public string GetNextCardStr() {
            if( string.IsNullOrEmpty( PredictedDeckStr ) ) {
                return "";
            }

            StringBuilder sb = new StringBuilder();
            // 次のカード
            try {
                sb.AppendLine();

                // まだ配布していないカードのみ切り取る
                string nextCards =
                    PredictedDeckStr.Substring( DeckCardsStr.Length );
             
                if( this.FieldStatus == FieldStatus.Bet ) {
                    sb.AppendLine( "次のゲーム" );
                    if( DeckCardsStr.Length >= 40 ) {
                        sb.AppendLine( "シャッフルされます。" );
                    } else {
                        sb.Append( "Dealer : " );
                        sb.Append( nextCards.Substring( 1, 1 ) );
                        sb.Append( " " );
                        sb.Append( nextCards.Substring( 3, 1 ) );
                        sb.AppendLine();

                        sb.Append( "Player : " );
                        sb.Append( nextCards.Substring( 0, 1 ) );
                        sb.Append( " " );
                        sb.Append( nextCards.Substring( 2, 1 ) );
                        sb.AppendLine();

                        sb.Append( "  Deck: " );
                        sb.Append( nextCards.Substring( 4, 8 ) );
                        sb.AppendLine();
                    }
                } else if( this.FieldStatus == FieldStatus.Game ||
                    this.FieldStatus == FieldStatus.Split ) {

                    sb.Append( "  Next Cards: " );
                    sb.Append( nextCards.Substring( 0, 8 ) );
                    sb.AppendLine();
                }
            } catch( Exception ) {
                sb.AppendLine();
                sb.AppendLine( "次のカード取得中になんかエラー" );
            }
            return sb.ToString();
        }
    }
}
