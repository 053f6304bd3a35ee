// The host's part, which Unity and the scene would play: builds a scene as the editor would (a
// GameObject for each manager and room, every public field filled, placeholder sprites named
// after their fields), hands on the player's taps and prints the screen. The tests build the
// scene through this same code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class GameHost
{
	// The sizes that the scripts need: five fence panels whose code needs a sprite at 11, a button
	// index up to 21, nine pool slots, four colour slots, four views of C_DAI, and so on.
	static readonly Dictionary<string, int> arraySizes = new Dictionary<string, int> {
		{ "RoomA_fence_inputMgr.panelSps", 12 }, { "RoomA_fence_inputMgr.panelImgs", 5 },
		{ "RoomR_1_inputMgr.btnImgs", 5 }, { "RoomR_1_inputMgr.btnSps", 22 },
		{ "RoomF_koshiMgr.objImgs", 9 }, { "RoomD_door_inputMgr.objImgs", 4 }, { "RoomY_4_inputMgr.objImgs", 4 },
		{ "RoomBMgr.fishSp", 3 }, { "RoomB_poolMgr.fishSp", 4 },
		{ "RoomC_daiMgr.roomSp", 4 }, { "RoomC_daiMgr.poolSp", 4 }, { "RoomD_oku_manholeMgr.waterSp", 2 },
		{ "Ending3Mgr.firstTexts", 3 }, { "GameMgr.itemImgs", 10 },
	};
	// What the scene hides until the code shows it.
	static readonly HashSet<string> hidden = new HashSet<string> {
		"RoomR_1_input_upMgr.hariImg", "RoomR_1_input_upMgr.hariBtn", "RoomY_4Mgr.lockerImg",
	};
	static readonly string[] arrows = { "left", "right", "back" };

	public GameMgr mgr;
	public SerihuMgr serihuMgr;
	public Ending3Mgr ending;
	readonly List<MonoBehaviour> managers = new List<MonoBehaviour> ();
	bool running = true;

	public GameHost ()
	{
		Engine.NewWorld ();
		mgr = add<GameMgr> ();
		serihuMgr = add<SerihuMgr> ();
		add<SoundMgr> ();
		add<PoolMgr> ();
		// The main rooms (no close-up in their name) first, in a left/right ring; rooms[0] opens.
		RoomRootMgr[] rooms = typeof(RoomRootMgr).Assembly.GetTypes ()
			.Where (type => type.IsSubclassOf (typeof(RoomRootMgr)) && !type.IsAbstract)
			.Select (type => (RoomRootMgr)add (type)).OrderBy (room => room.name.Contains ('_'))
			.ThenBy (room => room.name, StringComparer.Ordinal).ToArray ();
		RoomRootMgr[] mains = rooms.Where (room => !room.name.Contains ('_')).ToArray ();
		for (int i = 0; i < rooms.Length; i++) {
			RoomRootMgr room = rooms [i];
			if (i < mains.Length) {
				room.roomType = Const.ROOM_TYPE_LR;
				room.leftRoomStr = mains [(i + mains.Length - 1) % mains.Length].roomStr;
				room.rightRoomStr = mains [(i + 1) % mains.Length].roomStr;
			} else {
				room.roomType = Const.ROOM_TYPE_B;
				room.backRoomStr = parent (room.roomStr, rooms) ?? mains [0].roomStr;
			}
		}
		mgr.rooms = rooms;
		fillAndActivate ();
		// The rooms show the dialogue panel when a dialogue starts and hide it at its end.
		serihuMgr.gameObject.SetActive (false);
		Engine.Frame ();
	}

	// A close-up goes back to the nearest room that its name extends: E_FENCE_OKU_1 to E_FENCE_OKU.
	static string parent (string roomStr, RoomRootMgr[] rooms)
	{
		for (int cut = roomStr.LastIndexOf ('_'); cut > 0; cut = roomStr.LastIndexOf ('_', cut - 1)) {
			string name = roomStr.Substring (0, cut);
			if (rooms.Any (room => room.roomStr == name)) {
				return name;
			}
		}
		return null;
	}

	T add<T> () where T : MonoBehaviour
	{
		return (T)add (typeof(T));
	}

	MonoBehaviour add (Type type)
	{
		GameObject obj = new GameObject (type.Name);
		obj.SetActive (false);
		MonoBehaviour behaviour = (MonoBehaviour)typeof(GameObject).GetMethod ("AddComponent").MakeGenericMethod (type).Invoke (obj, null);
		RoomRootMgr room = behaviour as RoomRootMgr;
		if (room != null) {
			// RoomE_fence_okuMgr: E_FENCE_OKU
			room.roomStr = type.Name.Substring (4, type.Name.Length - 7).ToUpperInvariant ();
			room.name = room.roomStr;
		}
		managers.Add (behaviour);
		return behaviour;
	}

	// Fills every public field as the scene would, then activates the objects: Awake and OnEnable
	// run with the fields set, and Start in the first frame.
	void fillAndActivate ()
	{
		foreach (MonoBehaviour behaviour in managers) {
			foreach (FieldInfo field in behaviour.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
				object value = make (behaviour.GetType ().Name + "." + field.Name, field.Name, field.FieldType);
				if (value != null && field.GetValue (behaviour) == null) {
					field.SetValue (behaviour, value);
				}
			}
		}
		foreach (MonoBehaviour behaviour in managers) {
			behaviour.gameObject.SetActive (true);
		}
	}

	object make (string key, string name, Type type)
	{
		if (type.IsArray) {
			Type element = type.GetElementType ();
			string[] names;
			if (key == "GameMgr.itemSps") {
				names = GameMgr.itemKeys;
			} else if (key == "SoundMgr.seClips") {
				names = typeof(SoundMgr).GetFields ().Where (field => field.IsLiteral)
					.OrderBy (field => (int)field.GetValue (null)).Select (field => field.Name).ToArray ();
			} else if (arraySizes.ContainsKey (key)) {
				names = Enumerable.Range (0, arraySizes [key]).Select (i => name + "[" + i + "]").ToArray ();
			} else {
				return null;
			}
			Array array = Array.CreateInstance (element, names.Length);
			for (int i = 0; i < names.Length; i++) {
				array.SetValue (make (key, names [i], element), i);
			}
			return array;
		}
		if (type == typeof(Sprite)) {
			return new Sprite { name = name };
		}
		if (type == typeof(AudioClip)) {
			return new AudioClip { name = name };
		}
		if (type == typeof(Image) || type == typeof(Button)) {
			GameObject obj = sceneObject (key, name);
			obj.AddComponent<Image> ().sprite = new Sprite { name = name };
			return type == typeof(Image) ? obj.GetComponent<Image> () : (object)obj.AddComponent<Button> ();
		}
		if (type == typeof(Text)) {
			return sceneObject (key, name).AddComponent<Text> ();
		}
		if (type == typeof(GameObject)) {
			return sceneObject (key, name);
		}
		if (type == typeof(AudioSource)) {
			return new GameObject (name).AddComponent<AudioSource> ();
		}
		return managers.FirstOrDefault (behaviour => behaviour.GetType () == type);
	}

	static GameObject sceneObject (string key, string name)
	{
		GameObject obj = new GameObject (name);
		obj.SetActive (!hidden.Contains (key));
		return obj;
	}

	void buildEnding ()
	{
		Engine.NewWorld ();
		managers.Clear ();
		mgr = null;
		serihuMgr = null;
		ending = add<Ending3Mgr> ();
		add<SoundMgr> ();
		fillAndActivate ();
		Engine.Frame ();
	}

	// One command a line, handed on as the player's tap would arrive; none while sousaFlg is
	// false. Returns false when the run ends.
	public bool Command (string line)
	{
		string[] words = line.Trim ().Split (' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string arg = words.Length > 1 ? words [1].Trim () : string.Empty;
		if (words.Length == 0) {
			return running;
		} else if (words [0] == "quit") {
			return false;
		} else if (words [0] == "wait") {
			Engine.Run (float.Parse (arg, CultureInfo.InvariantCulture));
		} else if (ending != null) {
			if (words [0] == "tap") {
				ending.pushBtn (arg);
			}
		} else if (mgr.sousaFlg) {
			tap (words [0], arg);
		}
		// What a tap changes shows in the next frame.
		Engine.Frame ();
		if (Engine.loadedScene == "Ending3Scene") {
			buildEnding ();
		} else if (Engine.loadedScene != null) {
			running = false;
		}
		return running;
	}

	void tap (string command, string arg)
	{
		RoomRootMgr room = mgr.nowRoom;
		if (command == "tap") {
			room.pushEvent (arg);
		} else if (command == "hint") {
			FieldInfo button = room.GetType ().GetField ("hintBtn" + arg);
			if (button != null && ((Button)button.GetValue (room)).gameObject.activeSelf) {
				room.GetType ().GetMethod ("pushHintBtn").Invoke (room, BindingFlags.DoNotWrapExceptions, null,
					new object[] { int.Parse (arg) }, null);
			}
		} else if (command == "go") {
			int index = Array.IndexOf (arrows, arg);
			if (index >= 0 && arrowBtns () [index].gameObject.activeSelf) {
				mgr.PushRootBtn (index);
			}
		} else if (command == "zoom") {
			if (mgr.rooms.Any (item => item.roomStr == arg)) {
				mgr.PushRoomBtn (arg);
			}
		} else if (command == "item") {
			int slot = Array.FindIndex (mgr.itemImgs, image => image.gameObject.activeSelf && image.sprite.name == arg);
			if (slot >= 0) {
				mgr.pushItemBtn (slot);
			}
		} else if (command == "hintmode") {
			mgr.pushHintModeBtn ();
		} else if (command == "next") {
			if (serihuMgr.gameObject.activeSelf) {
				serihuMgr.pushSerihuBtn ();
			}
		} else {
			Console.WriteLine ("commands: tap ARG, hint N, go left|right|back, zoom ROOM, item KEY, hintmode, next, wait SECONDS, quit");
		}
	}

	Button[] arrowBtns ()
	{
		return new Button[] { mgr.leftBtn, mgr.rightBtn, mgr.backBtn };
	}

	public string Screen ()
	{
		StringBuilder screen = new StringBuilder ();
		if (ending != null) {
			screen.AppendLine ("ending");
			shown (screen, ending);
			return screen.ToString ().TrimEnd ();
		}
		screen.Append ("room: " + mgr.nowRoom.roomStr);
		Button[] buttons = arrowBtns ();
		for (int i = 0; i < arrows.Length; i++) {
			if (buttons [i].gameObject.activeSelf) {
				screen.Append (" <" + arrows [i] + ">");
			}
		}
		screen.AppendLine ();
		shown (screen, mgr.nowRoom);
		screen.Append ("items:");
		foreach (Image image in mgr.itemImgs.Where (image => image.gameObject.activeSelf)) {
			screen.Append (mgr.isSelected (image.sprite.name) ? " [" + image.sprite.name + "]" : " " + image.sprite.name);
		}
		screen.AppendLine ();
		if (mgr.messageObj.activeSelf) {
			screen.AppendLine ("msg: " + mgr.messageText.text);
		}
		if (mgr.hintObj.activeSelf) {
			screen.AppendLine ("hint: " + mgr.hintText.text);
		}
		if (serihuMgr.gameObject.activeSelf) {
			screen.AppendLine ("serihu: " + serihuMgr.serihuText.text);
		}
		return screen.ToString ().TrimEnd ();
	}

	// The behaviour's shown objects: an image with its sprite, a text with its words, and the
	// colour where it is not opaque white.
	static void shown (StringBuilder screen, MonoBehaviour behaviour)
	{
		foreach (FieldInfo field in behaviour.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			if (field.DeclaringType == typeof(Component)) {
				continue;
			}
			object value = field.GetValue (behaviour);
			IEnumerable<object> items = value is Array ? ((Array)value).Cast<object> () : new[] { value };
			foreach (Component item in items.OfType<Component> ().Where (item => item is Image || item is Button || item is Text)) {
				if (!item.gameObject.activeSelf) {
					continue;
				}
				Image image = item.GetComponent<Image> ();
				Text text = item as Text;
				Color color = text != null ? text.color : image.color;
				screen.Append ("  " + item.name + (text == null ? " (" + image.sprite.name + ")" : text.text == string.Empty ? string.Empty : " \"" + text.text + "\""));
				screen.AppendLine (color == Color.white ? string.Empty : " " + color);
			}
			foreach (GameObject obj in items.OfType<GameObject> ().Where (obj => obj.activeSelf)) {
				screen.AppendLine ("  " + obj.name);
			}
		}
	}
}
