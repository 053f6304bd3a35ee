using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Dialogue panel: startMessage shows the first line of a dialogue, each tap on the panel the next
/// one, and after the last line the room that opened it gets endSerihu.
/// </summary>
public class SerihuMgr : MonoBehaviour {

	public const int KBN_MIZUGI1 = 0;
	public const int KBN_MIZUGI2 = 1;
	public const int KBN_JUICE = 2;

	public GameMgr mgr;
	public Text serihuText;

	// KBN順のセリフ
	string[][] serihuList = {
		new string[] { "おっ、水着持ってきてくれたの？ありがとう！", "ついでにこれ、カバンに戻しといて。" },
		new string[] { "タオルが干してある。", "これで体がふける・・・" },
		new string[] { "ジュースだ！ありがとう！", "やっぱり泳いだ後はこれだね。" },
	};

	int kbn;
	int index;
	RoomRootMgr room;

	public void startMessage (int kbn)
	{
		this.kbn = kbn;
		index = 0;
		room = mgr.nowRoom;
		serihuText.text = serihuList [kbn] [index];
	}

	public void pushSerihuBtn ()
	{
		index++;
		if (index < serihuList [kbn].Length) {
			serihuText.text = serihuList [kbn] [index];
		} else {
			room.SendMessage ("endSerihu");
		}
	}
}
