/*
 * Gathers shared constants in one class: two timing values, string keys for saved state and item
 * flags, ad unit identifiers per platform, and integer room type codes. Start and Update are
 * empty, so the component does nothing at runtime, and other code reads the constants as
 * Const.NAME without any instance.
 */
using UnityEngine;

public class Const : MonoBehaviour {

	/// <summary>
	/// Shared durations for fades and rotations; their units are not fixed here.
	/// </summary>
	public const float  COMMON_FADE_TIME = 1.5f;
	public const float  COMMON_ROTATE_TIME = 0.6f;

	/// 状態を保持するdataKey
	public const string DATA_INIT         = "INIT"; 					// 初期起動済み判断		0 or 1
	public const string DATA_SOUND        = "SOUND";                    // BGM ON/OFF	0 or 1
	public const string DATA_GETAD        = "GETAD";                    // getadkeyの選択	0 or 1
	// ヒント
	public const string DATA_HINT = "HINT";

	// アイテムに使う記録系
	public const string DATA_ROOM_R_ANS = "ROOM_R_ANS";					// 鍵数字入力
	/// <summary>
	/// Each answer key is a distinct string, so each puzzle keeps its own stored input.
	/// </summary>
	public const string DATA_ROOM_L_ANS = "ROOM_L_ANS";					// 鍵数字入力
	public const string DATA_ROOM_LOCKER_ANS  = "ROOM_LOCKER_ANS";		// 番号入力
	public const string DATA_FENCE_ANS  = "FENCE_ANS";			// 暗証番号
	public const string DATA_BULB_KOSHI  = "B_KOSHI";
	public const string DATA_BTN_ANS  = "BTN_ANS";
	public const string DATA_YUKA  = "YUKA";
	public const string DATA_MIZUGI_TOUCH  = "MIZUGI_TOUCH";

	// アイテムフラグ
	public const string DATA_HINT_LIST = "HINT_LIST";
	/// <summary>
	/// If these strings are used as storage keys, two constants with the same value would read and
	/// write one shared entry, so each value must stay unique.
	/// </summary>
	public const string ITEM_BULB      = "BULB";
	public const string ITEM_BUB       = "BUB";
	public const string ITEM_OBJ_CUBE  = "OBJ_CUBE";
	public const string ITEM_OBJ_STAR  = "OBJ_STAR";
	public const string ITEM_OBJ_MARU  = "OBJ_MARU";
	public const string ITEM_OBJ_SANKAKU  = "OBJ_SANKAKU";
	public const string ITEM_KEY_YOUGU  = "KEY_YOUGU";
	public const string ITEM_KEY_FENCE  = "KEY_FENCE";
	public const string ITEM_FISH  = "FISH";
	public const string ITEM_SAO  = "SAO";
	public const string ITEM_HARI  = "HARI";
	/// <summary>
	/// Each of these three values extends the previous string by one more part.
	/// </summary>
	public const string ITEM_SAO_ITO      = "SAOITO";
	public const string ITEM_SAO_ITO_HARI = "SAOITOHARI";
	public const string ITEM_SAO_ITO_HARI_ESA = "SAOITOHARIESA";
	public const string ITEM_CODE_A = "CODE_A";
	public const string ITEM_CODE_B = "CODE_B";
	public const string ITEM_CODE_C = "CODE_C";
	public const string ITEM_SCOOP   = "SCOOP";
	public const string ITEM_ITO   = "ITO";
	public const string ITEM_MIMIZU   = "MIMIZU";
	public const string ITEM_110EN   = "110EN";
	public const string ITEM_10EN   = "10EN";
	public const string ITEM_JUICE   = "JUICE";
	public const string ITEM_MIZUGI_OTOKO1   = "MIZUGI_OTOKO1";
	public const string ITEM_MIZUGI_OTOKO2   = "MIZUGI_OTOKO2";
	public const string ITEM_BRUSH   = "BRUSH";
	public const string ITEM_BOOK   = "BOOK";


	/// <summary>
	/// There are four ad unit IDs, one for each pairing of platform (iOS, Android) and format
	/// (interstitial, banner).
	/// </summary>
	public const string AD_ADMOB_INT_IOS = "YOUR_ADMOB_INTERSTITIAL_IOS_UNIT_ID";
	public const string AD_ADMOB_INT_ANDROID = "YOUR_ADMOB_INTERSTITIAL_ANDROID_UNIT_ID";
	public const string AD_ADMOB_BAN_IOS = "YOUR_ADMOB_BANNER_IOS_UNIT_ID";
	public const string AD_ADMOB_BAN_ANDROID = "YOUR_ADMOB_BANNER_ANDROID_UNIT_ID";


	/// <summary>
	/// Room types are numbered 1 to 5, so 0 is not a room type here.
	/// </summary>
	public const int ROOM_TYPE_LR = 1;
	public const int ROOM_TYPE_L = 2;
	public const int ROOM_TYPE_R = 3;
	public const int ROOM_TYPE_B = 4;
	public const int ROOM_TYPE_LRB = 5;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
