// The host's part, which Unity's scene files hold in the game itself: the objects of the two
// levels, made in code from the project's own components, and the screen as text.
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// Engine.loadLevel clears the object list and then calls the builder stored under the level's
	/// name, so each builder creates its level's objects from nothing.
	/// </summary>
	public static void register() {
		Engine.levels["menu"] = menu;
		Engine.levels["scene1"] = scene1;
	}
	
	/// <summary>
	/// The fields are filled right after AddComponent and before any frame runs, so they are set by
	/// the time Engine.frame calls MenuController's Start.
	/// </summary>
	static void menu() {
		MenuController menu = new GameObject("menuController").AddComponent<MenuController>();
		menu.jacksOrBetter = gui<GUITexture>("jacksOrBetter", 0);
		menu.deucesWild = gui<GUITexture>("deucesWild", 1);
		menu.jokerPoker = gui<GUITexture>("jokerPoker", 2);
		menu.doubleBonus = gui<GUITexture>("doubleBonus", 3);
		menu.speed = gui<GUIText>("speed", 4);
		sound(menu.speed.gameObject, "speed");
		menu.credits = gui<GUIText>("credits", 5);
		menu.credits.text = "Cash Out";
		menu.actionSound = sound(new GameObject("actionSound"), "action");
	}
	
	static void scene1() {
		makeCards game = new GameObject("makeCards").AddComponent<makeCards>();
		// makeCards indexes buttons by InputMatrix's INPUT_* constants, so this order has to match
		// them. These are also the names that click looks up.
		string[] names = { "betone", "card0", "card1", "card2", "card3", "card4", "betmax", "deal", "left", "double", "menu" };
		game.buttons = new GenericButtonScript[names.Length];
		for (int i = 0; i < names.Length; i++) {
			GameObject button = new GameObject(names[i]);
			// shows reads this renderer's material on every button object, so a button without it
			// would throw there.
			button.AddComponent<MeshRenderer>();
			game.buttons[i] = button.AddComponent<GenericButtonScript>();
			// Both labels are children of the button, so screen lists their text on the button's
			// own line.
			text("line1", button).AddComponent<LineOneScript>();
			text("line2", button).AddComponent<LineTwoScript>();
		}
		game.holdLights = new HoldLight[5];
		for (int i = 0; i < 5; i++) {
			GameObject hold = new GameObject("hold" + i);
			hold.AddComponent<MeshRenderer>();
			game.holdLights[i] = hold.AddComponent<HoldLight>();
			GameObject light = new GameObject("light" + i);
			// The light is a child; shows finds it through GetComponentInChildren, which looks at
			// the hold object first and then at its children.
			light.transform.parent = hold.transform;
			light.AddComponent<Light>();
		}
		game.cameraTransform = new GameObject("camera").transform;
		game.handName = text("handName", null).AddComponent<SetHandName>();
		game.winValue = text("won", null).AddComponent<SetValue>();
		game.winText = text("winText", null).AddComponent<Generic3DText>();
		gui<GUIText>("score", 0).gameObject.AddComponent<ScoreText>();
		gui<GUIText>("bet", 1).gameObject.AddComponent<GuiText_Bet>();
		sound(new GameObject("betSound"), "bet").AddComponent<Sound_Bet_Script>();
		sound(new GameObject("buttonSound"), "button").AddComponent<GenericSoundScript>();
		GameObject pay = new GameObject("pay1");
		pay.AddComponent<MeshFilter>().mesh = new Mesh { uv = new Vector2[4] };
		pay.AddComponent<Pay1>();
	}
	
	static T gui<T>(string name, int row) where T : GUIElement, new() {
		T element = new GameObject(name).AddComponent<T>();
		// Rows stand 50 pixels apart and are 40 high, so the rectangles do not overlap: row 3
		// spans y 150 to 190, and click presses it at (1, 151).
		element.y = row * 50;
		element.width = 200;
		element.height = 40;
		return element;
	}
	
	static GameObject text(string name, GameObject parent) {
		GameObject gameObject = new GameObject(name);
		gameObject.AddComponent<TextMesh>();
		// With no parent the object is a root, so it gets its own line in screen.
		if (parent != null) gameObject.transform.parent = parent.transform;
		return gameObject;
	}
	
	/// <summary>
	/// Returns its argument, so a component can be added to it in the same expression.
	/// </summary>
	static GameObject sound(GameObject gameObject, string clip) {
		gameObject.AddComponent<AudioSource>().clip = new AudioClip { name = clip };
		return gameObject;
	}
	
	/// <summary>
	/// Clicks the object of that name: a mouse press at a GUI element's rectangle, else
	/// OnMouseDown. False when the level has no such object.
	/// </summary>
	public static bool click(string name) {
		// Searches every object, children too, and takes the first one with the name. Labels such
		// as line1 repeat on each button, so only the first button's label can be reached.
		GameObject gameObject = Engine.find(name);
		if (gameObject == null) return false;
		GUIElement gui = gameObject.GetComponent<GUIElement>();
		// A GUI press only sets Input state, which is read during the next Engine.frame, so it
		// does nothing until frames run; OnMouseDown is sent at once. The 1-pixel offset puts the
		// point inside the rectangle.
		if (gui != null) Engine.pressAt(new Vector3(gui.x + 1, gui.y + 1, 0));
		else Engine.click(gameObject);
		return true;
	}
	
	/// <summary>
	/// The level's name, a line for each object that shows something, and the sounds played.
	/// A highlighted text stands in brackets.
	/// </summary>
	public static string screen() {
		// Program compares this text from frame to frame to decide that the game has settled, so
		// anything that keeps changing, such as an angle, keeps frames running.
		string screen = "== " + Engine.level + "\n";
		foreach (GameObject gameObject in Engine.objects) {
			// Children are skipped here because shows recurses into them from their root, so each
			// one appears once.
			if (gameObject.transform.parent != null) continue;
			string shown = shows(gameObject);
			if (shown != "") screen += gameObject.name + ":" + shown + "\n";
		}
		return screen + "sounds: " + string.Join(" ", Engine.sounds) + "\n";
	}
	
	static string shows(GameObject gameObject) {
		string shown = "";
		GUIElement gui = gameObject.GetComponent<GUIElement>();
		// A disabled GUI element shows nothing, and a texture shows only as (picture).
		if (gui != null && gui.enabled) shown += gui is GUIText ? " " + ((GUIText)gui).text : " (picture)";
		TextMesh mesh = gameObject.GetComponent<TextMesh>();
		// Text in Color.green (0, 1, 0, 1) counts as highlighted; the struct's Equals compares
		// every channel.
		if (mesh != null && mesh.text != "") shown += mesh.color.Equals(Color.green) ? " [" + mesh.text + "]" : " " + mesh.text;
		// A green channel above 0.6 counts as lit: white (1) is lit, and Color.gray (0.5) is not.
		if (gameObject.GetComponent<GenericButtonScript>() != null && gameObject.GetComponent<MeshRenderer>().material.color.g > 0.6f) shown += " (lit)";
		if (gameObject.GetComponent<HoldLight>() != null && gameObject.GetComponentInChildren<Light>().intensity > 0) shown += " (held)";
		// Any turn about y, such as a card in mid-flip or the moved camera, is printed, so the
		// screen keeps changing while something turns.
		if (gameObject.transform.eulerAngles.y != 0) shown += " y=" + gameObject.transform.eulerAngles.y;
		foreach (Transform child in gameObject.transform.children) shown += shows(child.gameObject);
		return shown;
	}
}
