/*
 * Builds each scene's objects in code when the engine loads that scene. Build adds a Camera first
 * and then dispatches on the build index to one scene builder. The builders share small helpers:
 * Make places a named object under an optional parent, and Label, Picture, Button and Theme add
 * the usual components on top of it. Each builder then sets the public fields that the game
 * scripts read, so those references are in place before the scripts wake. Objects meant to start
 * hidden, the loading picture and the card prefab holder, are switched off right after they are
 * wired.
 */
using UnityEngine;

/// <summary>
/// The five scenes in build order, each created as Unity's scene file would hold it: objects that
/// start hidden are created inactive, and the scripts wake once the whole scene is built.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// A name's position here is its scene's build index. Build's switch and Host's Look, which
	/// prints names[Application.loadedLevel], both rely on this order, and Program treats index 0,
	/// Start, as the startup scene.
	/// </summary>
	public static readonly string[] names = {"Start", "Menu", "Game", "Settings", "Info"};

	/// <summary>
	/// Scene 0 holds the older start component instead of StartParser.
	/// </summary>
	public static bool olderStart;

	/// <summary>
	/// An index outside 0 to 4 matches no case and gives a scene with only the camera.
	/// </summary>
	public static void Build(int index)
	{
		// BuildStart finds this object by the name Camera to attach StartSceneArt, so the camera
		// must exist before the switch runs.
		Make("Camera").AddComponent<Camera>();
		switch (index)
		{
			case 0: BuildStart(); break;
			case 1: BuildMenu(); break;
			case 2: BuildGame(); break;
			case 3: BuildSettings(); break;
			case 4: BuildInfo(); break;
		}
	}

	static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0)
	{
		var go = new GameObject(name);
		// The parent is set before localPosition, so the local offset written next is taken
		// relative to that parent. For example, Cell0 under HandMy at y -4 ends up at world
		// position (-7, -4, 0).
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static UILabel Label(string name, Transform parent = null, string text = "")
	{
		UILabel label = Make(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static SpriteRenderer Picture(string name, Transform parent = null)
	{
		SpriteRenderer sprite = Make(name, parent).AddComponent<SpriteRenderer>();
		// The sprite resource is looked up by the object's own name, so a picture's name and its
		// sprite's name are the same. Theme relies on this for names such as menu-christmas.
		sprite.sprite = Resources.Load<Sprite>(name);
		return sprite;
	}

	/// <summary>
	/// An NGUI button with a click sound and a child label.
	/// </summary>
	static GameObject Button(string name, string text = "")
	{
		GameObject go = Make(name);
		go.AddComponent<UIButton>();
		go.AddComponent<SoundClickButton>();
		Label("Label", go.transform, text);
		return go;
	}

	/// <summary>
	/// Makes one root picture for each theme, named from place: place game gives game-christmas and
	/// game-original. InUpdate is passed through unchanged and is true only for the settings scene.
	/// </summary>
	static SetThemeScript Theme(bool inUpdate, string place)
	{
		SetThemeScript theme = Make("Theme").AddComponent<SetThemeScript>();
		theme.InUpdate = inUpdate;
		theme.ChristmasGameObjects = new GameObject[]{Picture(place + "-christmas").gameObject};
		theme.OriginalGameObjects = new GameObject[]{Picture(place + "-original").gameObject};
		return theme;
	}

	static void BuildStart()
	{
		GameObject.Find("Camera").AddComponent<StartSceneArt>().background = Picture("start-background");
		if (olderStart)
		{
			GameObject start = Make("Start");
			start.AddComponent<Words>();
			start.AddComponent<StartParserScript>();
			start.AddComponent<Test>();
			return;
		}
		GameObject parser = Make("StartParser");
		parser.AddComponent<WordsSelectLanguage>();
		StartParser startParser = parser.AddComponent<StartParser>();
		startParser.label = Label("Status");
		startParser.loading_gameObject = Picture("Loading").gameObject;
		startParser.loading_gameObject.AddComponent<LoadingDotsRotate>();
		// The loading picture is deactivated only after its rotator is added, so Look skips it
		// until something turns it on.
		startParser.loading_gameObject.SetActive(false);
	}

	static void BuildMenu()
	{
		Make("MainMenu").AddComponent<MainMenuScript>();
		// ButtonReplay gets the scene to load by name, Game here. The Replay button in BuildGame
		// passes this instead.
		Button("New game", "New game").AddComponent<ButtonReplay>().sceneName = "Game";
		Button("Continue", "Continue").AddComponent<ButtonContinueGame>();
		GameObject click = Make("SoundClick");
		click.AddComponent<AudioSource>().clip = Resources.Load<AudioClip>("click");
		click.AddComponent<SoundClick>();
		GameObject music = Make("Music");
		music.AddComponent<AudioSource>();
		MusicFonMy musicFon = music.AddComponent<MusicFonMy>();
		musicFon.christmasMusic = Resources.Load<AudioClip>("music-christmas");
		musicFon.originalMusic = Resources.Load<AudioClip>("music-original");
		Theme(false, "menu");
		Picture("Logo").gameObject.AddComponent<IfBannerMove>().localPositionIfBanner = new Vector3(0, -1, 0);
	}

	static void BuildSettings()
	{
		Make("Settings").AddComponent<SettingSceneScript>().settings_label = Label("Title");
		Button("Christmas").AddComponent<ButtonSetTheme>().theme = ButtonSetTheme.ThemeType.Christmas;
		Button("Original").AddComponent<ButtonSetTheme>().theme = ButtonSetTheme.ThemeType.Original;
		Theme(true, "settings");
	}

	static void BuildInfo()
	{
		InfoSceneScript info = Make("Rules").AddComponent<InfoSceneScript>();
		info.label_main = Label("Title");
		info.allInfo_label = Label("Rules text");
	}

	static void BuildGame()
	{
		Table table = Make("Table").AddComponent<Table>();
		table.shiftForLowerCard = new Vector3(-0.5f, 0, 0);
		table.shiftForTopCard = new Vector3(0.5f, 0.3f, -1);
		// The player's hand sits 4 units below the center and the computer's 4 above. Both get
		// their 8 cells from Cells before any card is dealt.
		Hand handMy = Cells(Make("HandMy", null, 0, -4).AddComponent<Hand>());
		CompHand handComp = Cells(Make("HandComp", null, 0, 4).AddComponent<CompHand>());
		handComp.playerHand = handMy;

		GameObject holder = Make("Prefabs");
		// The card template is a Picture named back-original, so it shows the original back, and
		// it is then renamed Card. Game1000 takes its sprite as the closed-card sprite.
		GameObject card = Picture("back-original", holder.transform).gameObject;
		card.name = "Card";
		card.AddComponent<BoxCollider2D>();
		card.AddComponent<Animator>();
		card.AddComponent<TheCard1000>();
		card.AddComponent<CardDrag>();
		// The holder is switched off after the card's components are added, so Look never lists
		// the template.
		holder.SetActive(false);

		Game1000 game = Make("Game1000").AddComponent<Game1000>();
		game.handMy = handMy;
		game.cardPrefab = card;
		game.myScore_label = Label("My score", game.transform);
		game.compScore_label = Label("Computer score", game.transform);

		MyMarriage marriage = Make("MyMarriage").AddComponent<MyMarriage>();
		marriage.heartsBAM = Marriage("Hearts marriage", ButtonAnnounceMarriage.Suit.Hearts);
		marriage.diamondBAM = Marriage("Diamonds marriage", ButtonAnnounceMarriage.Suit.Diamonds);
		marriage.clumbBAM = Marriage("Clubs marriage", ButtonAnnounceMarriage.Suit.Clubs);
		marriage.spadesBAM = Marriage("Spades marriage", ButtonAnnounceMarriage.Suit.Spades);
		// Button makes each marriage button as a root object, and each is then moved under
		// MyMarriage. The parent setter keeps its world position, which is the origin.
		foreach (ButtonAnnounceMarriage button in new ButtonAnnounceMarriage[]{marriage.heartsBAM, marriage.diamondBAM, marriage.clumbBAM, marriage.spadesBAM})
		{
			button.transform.parent = marriage.transform;
		}

		GameObject youTurn = Label("YouTurn").gameObject;
		youTurn.AddComponent<Animator>();
		youTurn.AddComponent<YouTurnScript>();
		GameObject youWin = Label("YouWin").gameObject;
		youWin.AddComponent<Animator>();
		youWin.AddComponent<YouWinScript>();

		GameObject pause = Make("Pause");
		pause.AddComponent<Animator>();
		pause.AddComponent<MenuPause>();
		// The pause label is a child of Pause, but its reference goes to MainGameScript on a
		// separate object.
		Make("MainGame").AddComponent<MainGameScript>().pause_label = Label("Label", pause.transform);

		SaveGame1000 save = Make("SaveGame1000").AddComponent<SaveGame1000>();
		save.handMy = handMy;
		save.handComp = handComp;
		save.table = table;

		GameObject sounds = Make("SoundsOfGame");
		sounds.AddComponent<AudioSource>();
		SoundsOfGame soundsOfGame = sounds.AddComponent<SoundsOfGame>();
		soundsOfGame.fx1 = Resources.Load<AudioClip>("card-open");
		soundsOfGame.fx2 = Resources.Load<AudioClip>("card-put");
		soundsOfGame.fx3_long = Resources.Load<AudioClip>("deal");
		soundsOfGame.win = Resources.Load<AudioClip>("win");
		soundsOfGame.lose = Resources.Load<AudioClip>("lose");
		soundsOfGame.positive = new AudioClip[]{Resources.Load<AudioClip>("positive-1"), Resources.Load<AudioClip>("positive-2")};
		soundsOfGame.negative = new AudioClip[]{Resources.Load<AudioClip>("negative-1"), Resources.Load<AudioClip>("negative-2")};

		// Only the game scene's theme also gets the card template and both card backs.
		SetThemeScript theme = Theme(false, "game");
		theme.cardPrefab = card;
		theme.christmasSuit = Resources.Load<Sprite>("back-christmas");
		theme.originalSuit = Resources.Load<Sprite>("back-original");

		Button("Replay", "Replay").AddComponent<ButtonReplay>().sceneName = "this";
	}

	/// <summary>
	/// The 8 cells of a hand, 2 units apart.
	/// </summary>
	static T Cells<T>(T hand) where T : Hand
	{
		// Cell i sits at x = -7 + 2i, so cell 0 is at -7, cell 3 at -1 and cell 7 at 7. AddNext
		// stacks the cards after the eighth on cells 4 to 7.
		hand.cells = new Transform[8];
		for (int i = 0; i < 8; i++)
		{
			hand.cells[i] = Make("Cell" + i, hand.transform, -7 + 2 * i, 0).transform;
		}
		// Each card laid on another card sits 0.3 higher and 1 lower in z than the card it covers.
		hand.shiftForSecondCard = new Vector3(0, 0.3f, -1);
		return hand;
	}

	static ButtonAnnounceMarriage Marriage(string name, ButtonAnnounceMarriage.Suit suit)
	{
		// A marriage button has no caption. It carries the suit it announces.
		ButtonAnnounceMarriage button = Button(name).AddComponent<ButtonAnnounceMarriage>();
		button.suit = suit;
		return button;
	}
}
