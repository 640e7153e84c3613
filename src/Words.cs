/*
 * Holds the game's UI strings as static fields that start in English and can be swapped to another
 * language by a two-letter code. Awake stores the instance in single and maps the device's system
 * language to a code. SetWords then takes the device code if it is in the supplied list, otherwise
 * the list's first entry, and passes it to SetLocalization. Because the strings are static, every
 * reader sees the last language set. Anything that copied a string before that point keeps the
 * earlier text.
 */
using System;
using UnityEngine;

public class Words : MonoBehaviour {
		/// <summary>
		/// Set by the last Awake. SetWords relies on it and only logs an error while it is null.
		/// </summary>
		public static Words single;
		/// <summary>
		/// Kept from Awake and used there only to derive deviceLocalization.
		/// </summary>
		SystemLanguage deviceLanguage;
		/// <summary>
		/// Two-letter code of the device language. It stays "undefined" until Awake runs, and also
		/// when the system language has no mapping.
		/// </summary>
		string deviceLocalization = "undefined";

		/// <summary>
		/// Two halves of one message; every branch of SetLocalization replaces both halves
		/// together.
		/// </summary>
		public static string You_have_gained_1 = "You have gained  ";
		public static string You_have_gained_2 = " points";
		public static string Announce_hearts_marriage = "Announce hearts marriage";
		public static string Announce_diamonds_marriage = "Announce diamonds marriage";
		public static string Announce_clubs_marriage = "Announce clubs marriage";
		public static string Announce_spades_marriage = "Announce spades marriage";

		/// <summary>
		/// English defaults. Every branch of SetLocalization overwrites the fields from the
		/// announcements through OriginalTheme, while a code with no branch leaves all of them as
		/// they are.
		/// </summary>
		public static string Settings = "Settings";
		public static string You_win = "You won!";
		public static string Game_over = "Game Over!";
		public static string Your_move = "You turn";
		public static string Score = "Score:";
		public static string Rate = "Rate:";
		public static string pause = "Pause";
		public static string ChrismasTheme = "Chrismas Theme";
		public static string OriginalTheme = "Original Theme";
		/// <summary>
		/// Only the DE and RU branches replace Rules_of_the_game and info. Any other code keeps the
		/// text already held, which is the English default unless DE or RU was set earlier in the
		/// same run.
		/// </summary>
		public static string Rules_of_the_game = "Rules of the game";
		public static string info = "The main goal of the game \"A Thousand\" is to gain more than 1000 points by making bribes. A person who gains a summary of 1000 points and more will be the winner.\nYou should use a deck that consists of cards: \"9\", \"10\", Jack, Queen, King, Ace.\nDenomination of cards: \"9\" - 0 points, \"Jack\" - 2 points, \"Queen\" - 3 points\", \"King\" - 4 points, \"10\" - 10 points and \"Ace\" - 11 points.\nIn order to perform a game with two players 4 cards are given, then each player receives 4 cards more it keeps them face down. In addition on each \"closed\" card \"open\" card lays down.\nMake a stake first if it wasn't you who dealt out the cards. Playing \"A Thousand\" with two players means constant alternation. The first stake should be 120 points.\nA trump marriage means that one player has a Queen and a King of the same suit. In order to announce a trump marriage a player should take a bribe at least once. The announcement of a trump marriage should be performed by giving out the marriage Queen first. If you announce another trump marriage within one game, the previous one stops being a trump and the trump becomes the suit of the last marriage. The cost of one marriage: Hearts - 100 points; Diamonds - 80 points; Clubs - 60 points; Spades - 40 points.\nNow it's a turn of a person who made the stake. It is possible to lead with any card you have, or any card that is open on the table. Opponent should put his own card on your of the same suit ( if he doesn't have one then a trump card, if he doesn't have one, then any card, but he doesn't \"beat\" you with that card) If opponent's card beats yours, then this person takes the bribe, and the he leads, otherwise you take the bribe and lead.\nIn the end of the game there is a count of taken points - bribes plus announced marriages. If the one who announced the stake gets these points the ammount places of his account, if he doesn't these points are taken from his account.\nAfter the end of the game players count their cards according to the nominals of the cards. The amount should be rounded to five fold and goes down 2 points and up 3 points. For example: 17 points = 15 points; 18 points = 20. To the summ of bribes you should also add the cost of announces marriages.";



		/// <summary>
		/// Replaces the static strings for the given code using exact, case-sensitive equality, so
		/// "de" or " DE" match nothing. There is no branch for "EN" or "TR". Those codes, null and
		/// any unknown code fall through without changing anything. For example, calling with "EN"
		/// after "RU" keeps the Russian strings rather than restoring English.
		/// </summary>
		public static void SetLocalization(String nLocalization){
				// ZH sets the same fifteen fields as FR, IT, PT, ES, KO, JA and PL, and leaves the
				// rules text untouched.
				if (nLocalization == "ZH") {
						You_have_gained_1 = "你得";
						You_have_gained_2 = "分了！";
						Announce_hearts_marriage = "宣布红桃牌婚姻。";
						Announce_diamonds_marriage = "宣布红方块婚姻。";
						Announce_clubs_marriage = "宣布黑梅花婚姻。";
						Announce_spades_marriage = "宣布黑桃婚姻。";
						Settings = "设置";
						You_win = "你赢了!";
						Game_over = "游戏结束!";
						Your_move = "该你了";
						Score = "得分:";
						Rate = "赌注:";
						pause = "暂停";
						ChrismasTheme = "圣诞的背景";
						OriginalTheme = "预设的背景";
				} 
				else if (nLocalization == "DE") {
						You_have_gained_1 = "Sie haben  ";
						You_have_gained_2 = " Punkte geholt";
						Announce_hearts_marriage = "Herzmariage ansagen";
						Announce_diamonds_marriage = "Karomariage ansagen";
						Announce_clubs_marriage = "Kreuzmariage ansagen";
						Announce_spades_marriage = "Pikmariage ansagen";
						Settings = "Einstellungen";
						You_win = "Sie gewinnen!";
						Game_over = "Game Over";
						Your_move = "Du bist dran!";
						Score = "Punktenzahl:";
						Rate = "Wetten:";
						pause = "Pause";
						ChrismasTheme = "Weihnachtsmodus";
						OriginalTheme = "Originalmodus";
						Rules_of_the_game = "Spielregeln";
						info = "Das Ziel des Spiels ist, durch Stiche mehr als 1000 Punkte zu holen. Wer als erster mehr als 1000 Punkte holt, gewinnt das Spiel.\nBeim Spiel wird ein Spiel Karten „Neun“, „Zehn“, Bube, Dame, König und Ass.\nKartenwerte: „Neun“ – 0 Punkte, Bube – 2 Punkte, Dame – 3 Punkte, König – 4 Punkte, „Zehn“ – 10 Punkte und Ass – 11 Punkte.\nFür das Spiel zu zweit werden 4 Karten jedem Spieler gegeben und auf den Tisch versteckt gelegt, danach für jede versteckte Karte wird eine offene Karte ausgegeben.\nWenn Sie die Karten nicht ausgegeben haben, setzen Sie als erster ein. Das Spiel zu zweit setzt ständiges Ausspielenwechsel voraus. Der Einsatz wird 120 Punkte angesetzt.\nDie Trumpfmariage ist ein König und eine Dame derselben Farbe in der Hand eines Spielers. Um die Trumpfmariage anzusagen, soll der Spieler mindestens einen Stich nehmen. Dazu soll man die Trumpfdame ausspielen. Wenn noch eine Trumpfmariage während desselben Spiels angesagt wird, dann wird die vorherige Mariage wie für eine der einfachen Farbe gehalten. Die Werte von Mariagen: Herzen – 100 Punkte, Karo – 80 Punkte, Kreuze – 60 Punkte, Piks – 40 Punkte.\nWer eingesetzt hat, hat die Vorhand. Sie dürfen mit einer beliebigen Karte in Ihrer Hand oder einer offenen Karte auf dem Tisch ausspielen. Der Gegner soll auf Ihre Karte seine Karte derselben Farbe (wenn er eine nicht hat, dann eine Trumpfkarte, wenn er keine Trümpfe hat, dann eine Karte, die er will, aber im letzten Fall schlägt er Ihre Karte nicht). Wenn die Karte Ihres Gegners Ihre Karte schlägt, nimmt er den Stich und fängt auszuspielen an, wenn nicht, dann nehmen Sie den Stich und spielen weiter aus.\nAm Ende des Spiels weden die geholten Punkte gezählt – die Stiche plus die Werte der von Ihnen angesegten Marriagen. Wenn der eingesetzte Spieler den eingesetzten Betrag von Punkten geholt hat, wird der in seine Anrechnung gebracht. Wenn nicht, wird er davon abgeschrieben.\nAm Ende des Spiels zählen sie Spieler ihre geholten Punkte nach der Werten von Karten. Der Betrag wird auf fünf abgerundet, wenn der um zwei Punkte größer ist, und aufgerundet, wenn der um drei Punkte größer ist, zum Beispiel: 17 Punkte werden auf 15 abgerundet, 18 Punkte werden auf 20 aufgerundet. Die Summe von angesagten Mariagen wird zur Summe von angenommen Stichen hinzugefügt.";
				} 
				else if (nLocalization == "FR") {
						You_have_gained_1 = "Vous avez gagné  ";
						You_have_gained_2 = " points";
						Announce_hearts_marriage = "Déclarer le mariage de cœur";
						Announce_diamonds_marriage = "Déclarer le mariage de carreau";
						Announce_clubs_marriage = "Déclarer le mariage de trèfle";
						Announce_spades_marriage = "Déclarer le mariage de pique";
						Settings = "Paramètres";
						You_win = "Vous avez gagné!";
						Game_over = "Fin Du Jeu!";
						Your_move = "Votre tour";
						Score = "Résultat:";
						Rate = "Mise:";
						pause = "Pause";
						ChrismasTheme = "Thème Noël";
						OriginalTheme = "Thème originale";
				} 
				else if (nLocalization == "IT") {
						You_have_gained_1 = "Hai vinto ";
						You_have_gained_2 = " punti";
						Announce_hearts_marriage = "Ecco il mazzo di cuori";
						Announce_diamonds_marriage = "Ecco il mazzo di quadri";
						Announce_clubs_marriage = "Ecco il mazzodi fiori";
						Announce_spades_marriage = "Ecco il mazzo di Picche";
						Settings = "Opzioni";
						You_win = "Hai vinto!";
						Game_over = "Game Over";
						Your_move = "Il tuo turno";
						Score = "Punteggio:";
						Rate = "Scommetti:";
						pause = "pausa";
						ChrismasTheme = "Sfondo di Natale";
						OriginalTheme = "Sfondo originale";
				} 
				else if (nLocalization == "PT") {
						You_have_gained_1 = "Você ganhou  ";
						You_have_gained_2 = " pontos";
						Announce_hearts_marriage = "Aqui é o baralho de Cupă";
						Announce_diamonds_marriage = "Aqui é o baralho de Caro";
						Announce_clubs_marriage = "Aqui é o baralho de Treflă ";
						Announce_spades_marriage = "Aqui é o baralho de Pică";
						Settings = "Configurações";
						You_win = "Você ganha!";
						Game_over = "Game Over";
						Your_move = "Tua vez";
						Score = "Pontos:";
						Rate = "Aposta:";
						pause = "pausa";
						ChrismasTheme = "Fundo do Natal";
						OriginalTheme = "O fundo original";
				} 
				else if (nLocalization == "ES") {
						You_have_gained_1 = "Has ganado  ";
						You_have_gained_2 = " puntos";
						Announce_hearts_marriage = "Declarar el matrimonio de corazón ";
						Announce_diamonds_marriage = "Declarar el matrimonio de cuadrados ";
						Announce_clubs_marriage = "Declarar el matrimonio de trébol";
						Announce_spades_marriage = "Declarar el matrimonio de picas";
						Settings = "Ajustes";
						You_win = "Usted gana!";
						Game_over = "Fin Del Juego";
						Your_move = "Tu turno";
						Score = "Puntos:";
						Rate = "Apuesta:";
						pause = "pausa";
						ChrismasTheme = "Modo de Navedad";
						OriginalTheme = "Modo original";
				} 
				else if (nLocalization == "KO") {
						You_have_gained_1 = "";
						You_have_gained_2 = " 포인트를 얻었습니다";
						Announce_hearts_marriage = "하트 매리지 발표하기";
						Announce_diamonds_marriage = "다이몬드 매리지 발표하기";
						Announce_clubs_marriage = "클럽스 매리지 발표하기";
						Announce_spades_marriage = "스페이드 매리지 발표하기";
						Settings = "설정";
						You_win = "당신은 승리!";
						Game_over = "게임 오버!";
						Your_move = "당신 차례";
						Score = "점수:";
						Rate = "베트:";
						pause = "중지";
						ChrismasTheme = "크리스마스 테마";
						OriginalTheme = "원래 테마";
				} 
				else if (nLocalization == "JA") {
						You_have_gained_1 = "";
						You_have_gained_2 = " 千点をゲットした";
						Announce_hearts_marriage = "ハーツのマリアージュを発表する";
						Announce_diamonds_marriage = "ダイヤのマリアージュを発表する";
						Announce_clubs_marriage = "クラブのマリアージュを発表する";
						Announce_spades_marriage = "スペードのマリアージュを発表する";
						Settings = "設定";
						You_win = "あなたは勝つ！";
						Game_over = "ゲームオーバー!";
						Your_move = "あなたの番";
						Score = "エネルギー:";
						Rate = "賭け事:";
						pause = "一服";
						ChrismasTheme = "クリスマステーマ";
						OriginalTheme = "本源的テーマ";
				} 
				else if (nLocalization == "RU") {
						You_have_gained_1 = "Вы набрали ";
						You_have_gained_2 = " очков";
						Announce_hearts_marriage = "Объявить червовый марьяж";
						Announce_diamonds_marriage = "Объявить бубновый марьяж";
						Announce_clubs_marriage = "Объявить трефовый марьяж";
						Announce_spades_marriage = "Объявить пиковый марьяж";
						Settings = "Настройки";
						You_win = "Вы выиграли!";
						Game_over = "Игра окончена!";
						Your_move = "Ваш ход";
						Score = "Счет:";
						Rate = "Ставка:";
						pause = "Пауза";
						ChrismasTheme = "Рождественская тема";
						OriginalTheme = "Оригинальная тема";
						Rules_of_the_game = "Правила игры";
						info = "Смысл игры «Тысяча» заключается в том, чтобы постараться посредством взяток набрать более 1000 очков. Кто первый достигнет суммарного количества очков более 1000, тот и является победителем в игре. \nДля игры используется колода с значением карт \"9\", \"10\", \"валет\", \"дама\", \"король\", \"туз\".  \nДостоинства карт: «9» - 0 очков, «валет» - 2 очка, «дама» - 3 очка, «король» - 4 очка, «10» - 10 очков и «туз» - 11 очков. \nДля игры \"тысяча\" вдвоем, раздается по 4 карты на руки, потом каждому игроку раздают по 4 карты и кладут их на стол рубашками вверх, затем на каждую закрытую раздается ещё по карте \"в открытую\". \nДелайте ставку первым, если вы не раздавали карты. Игра в «тысячу» вдвоем предполагает постоянное чередование. Ставкка назначается равной 120 очков.\nКозырным марьяжем считается король и дама одной масти на руках у одного игрока. Чтобы объявить козырный марьяж игрок обязан взять хотя бы одну взятку. Объявление козырного марьяжа осуществляется путём захода с марьяжной дамы. При объявлении другого козырного марьяжа в течение одного кона, предыдущий превращается в обычную мастьи в силу вступает козырь последнего марьяжа. Стоимость марьяжа: Червовый - 100 очков, бубновый - 80 очков, трефовый - 60 очков, пиковый - 40 очков.\nДалее начинет ходить тот, кто сделал ставку. Ходить можно любой вашей картой из руки или любой открытой на столе. Противник должен положить на вашу карту любую из своих такой же масти(если такой нет, то козыря; если нет козыря, то любую на своё усмотрение но тогда он не перебивает вашу карту). Если карта противника перебивает вашу карту, то он забирает взятку и право хода переходит к нему, иначе вы забираете взятку и продолжаете ходить.\nПо окончании кона происходит подсчёт взятых очков — взятки плюс стоимость объявленных марьяжей. Если объявивший ставку игрок набрал заявленную сумму очков, она начисляется ему на счёт, если нет — списывается с его счёта.\nПо окончании кона игроки считают набранные ими очки согласно номиналу карт. Сумма набранных очков округляется кратно пяти вниз при двух очках и вверх при трёх очках. Например: 17 очков = 15; 18 очков = 20. К сумме очков, полученных посредством взяток, прибавляется стоимость объявленных марьяжей.";
				} 
				else if (nLocalization == "PL") {
						You_have_gained_1 = "Masz ";
						You_have_gained_2 = " punktów";
						Announce_hearts_marriage = "Oświadczyć kierki mariaż";
						Announce_diamonds_marriage = "Oświadczyć karo mariaż";
						Announce_clubs_marriage = "Oświadczyć trefi mariaż";
						Announce_spades_marriage = "Oświadczyć pikowy mariaż";
						Settings = "Ustawienia";
						You_win = "You win!";
						Game_over = "Game Over";
						Your_move = "Your move";
						Score = "Score:";
						Rate = "Rate:";
						pause = "pause";
						ChrismasTheme = "Chrismas Theme";
						OriginalTheme = "Original Theme";
				}
		}












		
	/// <summary>
	/// For objects in the loaded scene, Unity runs Awake before any Start, so single and
	/// deviceLocalization are ready for a SetWords call made from Start or a later callback. A
	/// second instance overwrites single.
	/// </summary>
	void Awake(){
			single = this;
			deviceLanguage = Application.systemLanguage;
			deviceLocalization = ConvertToLocalizationFronLanguage(deviceLanguage);
	}

		/// <summary>
		/// Static entry point that needs an instance in the scene, because the device code is
		/// stored on it. Without an instance it logs and returns, and the strings keep their
		/// current values.
		/// </summary>
		public static void SetWords(string[] supportedLanguage){
				if (single == null) {
						Debug.LogError("Add a script \"Words.cs\" in start scene!");
						return;
				}

				single._SetWords(supportedLanguage);
		}

		/// <summary>
		/// The device language wins when the list contains its code; otherwise the first entry is
		/// used. For example, a German device gives "DE": with {"RU","DE"} the result is "DE", and
		/// with {"EN","RU"} it is "EN", which has no branch, so the English defaults stay. An empty
		/// list changes nothing, and a null list throws when BuildSupportLocalization iterates it.
		/// </summary>
		void _SetWords(String[] supportedLanguage){
				//определи, какой язык можно использовать из списка языков от сервера
				if (BuildSupportLocalization(deviceLocalization, supportedLanguage)) {
						//устанавливаем язык устройства
						SetLocalization(deviceLocalization);
				} else {
						//если язык устройства не поддерживается, стави первый доступный язык
						if (supportedLanguage.Length > 0) {
								// The first entry is used as given, even when SetLocalization has
								// no branch for it.
								SetLocalization (supportedLanguage [0]);
						}
				}
		}






		/// <summary>
		/// Linear search with exact, case-sensitive comparison that returns false for an empty
		/// list. A list containing "undefined" would match a device whose language has no mapping.
		/// </summary>
		bool BuildSupportLocalization(String nLocalization, String[] nSupportedLocalization){
				foreach (String nStr in nSupportedLocalization) {
						if (nLocalization == nStr) {
								return true;
						}
				}
				return false;
		}




		/// <summary>
		/// Maps a Unity SystemLanguage to the codes SetLocalization tests. Only the twelve listed
		/// values map; any other value gives "undefined".
		/// </summary>
		String ConvertToLocalizationFronLanguage(SystemLanguage sLanguage){
				switch (sLanguage) {
				case SystemLanguage.English:			return "EN";
				case SystemLanguage.German:				return "DE";
				case SystemLanguage.Italian:			return "IT";
				case SystemLanguage.Spanish:			return "ES";
				case SystemLanguage.Portuguese:			return "PT";
				case SystemLanguage.Polish:				return "PL";
				case SystemLanguage.French:				return "FR";
				case SystemLanguage.Chinese:			return "ZH";
				case SystemLanguage.Japanese:			return "JA";
				case SystemLanguage.Russian:			return "RU";
				case SystemLanguage.Korean:				return "KO";
				// TR is produced here, but SetLocalization has no TR branch. A Turkish device on a
				// build listing "TR" therefore keeps the current strings.
				case SystemLanguage.Turkish:			return "TR";
				}
				return "undefined";
		}
}
