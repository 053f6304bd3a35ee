using UnityEngine;

/// <summary>
/// The drained pool's floor: one value per floor slot, restored from PlayerPrefs under DATA_YUKA
/// and the slot index.
/// </summary>
public class PoolMgr : MonoBehaviour {

	public int[] yukaArray;

	void Awake ()
	{
		yukaArray = new int[10];
		for (int i = 0; i < yukaArray.Length; i++) {
			yukaArray [i] = PlayerPrefs.GetInt (Const.DATA_YUKA + i, 0);
		}
	}
}
