/*
 * Keeps the game's progress across runs: item states, hint mode and play time are read from
 * PlayerPrefs in Awake and written back at each change. Rooms call updateValue, showMessage and
 * showHint, while the player's buttons call pushItemBtn, pushHintModeBtn and PushRootBtn. Every
 * room change goes through PushRoomBtn, which hides both panels and sets the arrows from the
 * room's roomType. Start needs rooms filled and opens rooms[0].
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The game scene's manager, held by every room as mgr: item states and the item bar, hint mode,
/// the message and hint panels, room changes and play time.
/// </summary>
public class GameMgr : MonoBehaviour {

	// Const順のアイテム: itemSps and the item bar follow this order.
	public static readonly string[] itemKeys = {
		Const.ITEM_BULB, Const.ITEM_BUB, Const.ITEM_OBJ_CUBE, Const.ITEM_OBJ_STAR, Const.ITEM_OBJ_MARU,
		Const.ITEM_OBJ_SANKAKU, Const.ITEM_KEY_YOUGU, Const.ITEM_KEY_FENCE, Const.ITEM_FISH, Const.ITEM_SAO,
		Const.ITEM_HARI, Const.ITEM_SAO_ITO, Const.ITEM_SAO_ITO_HARI, Const.ITEM_SAO_ITO_HARI_ESA,
		Const.ITEM_CODE_A, Const.ITEM_CODE_B, Const.ITEM_CODE_C, Const.ITEM_SCOOP, Const.ITEM_ITO,
		Const.ITEM_MIMIZU, Const.ITEM_110EN, Const.ITEM_10EN, Const.ITEM_JUICE, Const.ITEM_MIZUGI_OTOKO1,
		Const.ITEM_MIZUGI_OTOKO2, Const.ITEM_BRUSH, Const.ITEM_BOOK,
	};

	public SoundMgr soundMgr;

	public Sprite hintOSp1;
	public Sprite hintOSp2;
	public Sprite hintOSp3;
	public Sprite hintOSp4;

	// 0 not found, 1 held, 2 used
	public Dictionary<string, int> itemDic;
	/// <summary>
	/// itemImgs are the bar's slots, while itemSps is indexed like itemKeys, one sprite per key
	/// rather than per slot.
	/// </summary>
	public Image[] itemImgs;
	public Sprite[] itemSps;

	public int hintMode;

	public GameObject messageObj;
	public Text messageText;
	public GameObject hintObj;
	public Text hintText;

	// false while a room's animation runs: the player's buttons here do nothing then.
	public bool sousaFlg = true;

	public RoomRootMgr[] rooms;
	public Button leftBtn;
	public Button rightBtn;
	public Button backBtn;
	public RoomRootMgr nowRoom;

	/// <summary>
	/// The key shown in each bar slot, or null for a hidden slot; it is as long as itemImgs from
	/// Awake on.
	/// </summary>
	string[] slotItems;
	string selectItem = string.Empty;
	float gameTime;
	/// <summary>
	/// The whole seconds last written under GAME_TIME, so Update writes at most once per second.
	/// </summary>
	int savedTime;

	void Awake ()
	{
		itemDic = new Dictionary<string, int> ();
		foreach (string key in itemKeys) {
			itemDic [key] = PlayerPrefs.GetInt (key, 0);
		}
		hintMode = PlayerPrefs.GetInt (Const.DATA_HINT, 0);
		savedTime = PlayerPrefs.GetInt ("GAME_TIME", 0);
		gameTime = savedTime;
		slotItems = new string[itemImgs.Length];
	}

	void Start ()
	{
		updateItemBar ();
		foreach (RoomRootMgr room in rooms) {
			room.gameObject.SetActive (false);
		}
		setHintMode ();
		PushRoomBtn (rooms [0].roomStr);
	}

	void Update ()
	{
		gameTime += Time.deltaTime;
		// Example: with savedTime 5 and gameTime going from 5.98 to 6.01, this saves 6; fractions
		// are dropped, not rounded.
		if ((int)gameTime != savedTime) {
			saveGameTime ();
		}
	}

	void saveGameTime ()
	{
		savedTime = (int)gameTime;
		PlayerPrefs.SetInt ("GAME_TIME", savedTime);
	}

	public bool updateValue (string key, int value)
	{
		// An unchanged value returns false and writes nothing; key must be in itemKeys, or the
		// lookup throws.
		if (itemDic [key] == value) {
			return false;
		}
		itemDic [key] = value;
		PlayerPrefs.SetInt (key, value);
		// An item that is used or not held cannot stay selected.
		if (value != 1 && selectItem == key) {
			selectItem = string.Empty;
		}
		updateItemBar ();
		return true;
	}

	// The held items fill the slots in Const order; the selected one is tinted.
	void updateItemBar ()
	{
		int slot = 0;
		// Example: with only keys 0 and 2 held, slot 0 shows itemSps[0], slot 1 shows itemSps[2],
		// and every later slot is hidden; held items beyond the slot count are left out.
		for (int i = 0; i < itemKeys.Length && slot < itemImgs.Length; i++) {
			if (itemDic [itemKeys [i]] == 1) {
				slotItems [slot] = itemKeys [i];
				itemImgs [slot].sprite = itemSps [i];
				itemImgs [slot].color = itemKeys [i] == selectItem ? Color.yellow : Color.white;
				itemImgs [slot].gameObject.SetActive (true);
				slot++;
			}
		}
		for (; slot < itemImgs.Length; slot++) {
			slotItems [slot] = null;
			itemImgs [slot].gameObject.SetActive (false);
		}
	}

	public void pushItemBtn (int index)
	{
		if (!sousaFlg || slotItems [index] == null) {
			return;
		}
		// Tapping the selected item again clears the selection.
		selectItem = selectItem == slotItems [index] ? string.Empty : slotItems [index];
		updateItemBar ();
	}

	public bool isSelected (string key)
	{
		return selectItem == key;
	}

	public void pushHintModeBtn ()
	{
		if (!sousaFlg) {
			return;
		}
		// Any stored value other than 1 becomes 1.
		hintMode = hintMode == 1 ? 0 : 1;
		PlayerPrefs.SetInt (Const.DATA_HINT, hintMode);
		setHintMode ();
	}

	void setHintMode ()
	{
		foreach (RoomRootMgr room in rooms) {
			room.isHint = hintMode == 1;
			room.setHintMode ();
		}
	}

	public void showMessage (string str)
	{
		messageText.text = str;
		messageObj.SetActive (true);
	}

	public void showHint (string str)
	{
		hintText.text = str;
		hintObj.SetActive (true);
	}

	// changeAction runs before the room is shown, so its OnEnable reads what changeAction set.
	public void PushRoomBtn (string roomStr)
	{
		messageObj.SetActive (false);
		hintObj.SetActive (false);
		if (nowRoom != null) {
			nowRoom.gameObject.SetActive (false);
		}
		// The last room with a matching roomStr wins; with no match, nowRoom keeps its previous
		// value.
		foreach (RoomRootMgr room in rooms) {
			if (room.roomStr == roomStr) {
				nowRoom = room;
			}
		}
		nowRoom.changeAction ();
		nowRoom.gameObject.SetActive (true);

		int type = nowRoom.roomType;
		leftBtn.gameObject.SetActive (type == Const.ROOM_TYPE_LR || type == Const.ROOM_TYPE_L || type == Const.ROOM_TYPE_LRB);
		rightBtn.gameObject.SetActive (type == Const.ROOM_TYPE_LR || type == Const.ROOM_TYPE_R || type == Const.ROOM_TYPE_LRB);
		backBtn.gameObject.SetActive (type == Const.ROOM_TYPE_B || type == Const.ROOM_TYPE_LRB);
	}

	// 0 left, 1 right, 2 back
	public void PushRootBtn (int index)
	{
		if (!sousaFlg) {
			return;
		}
		if (index == 0) {
			PushRoomBtn (nowRoom.leftRoomStr);
		} else if (index == 1) {
			PushRoomBtn (nowRoom.rightRoomStr);
		} else if (index == 2) {
			PushRoomBtn (nowRoom.backRoomStr);
		}
	}

	public void endAnimation ()
	{
		// Saved first, so the play time up to this frame is written before the scene changes.
		saveGameTime ();
		SceneManager.LoadScene ("Ending3Scene");
	}
}
