/*
 * Sound effects are addressed by integer constants that index seClips, and playSE hands the chosen
 * clip to audioSource.
 */
using UnityEngine;

/// <summary>
/// Sound effects: each constant is an index into seClips, and playSE plays that clip once.
/// </summary>
public class SoundMgr : MonoBehaviour {

	/// <summary>
	/// The values run from 0 to 20 with no gaps, so a new constant needs a clip at its index.
	/// </summary>
	public const int GAME_CORRECT = 0;
	public const int GAME_CHANGE = 1;
	public const int GAME_FENCE = 2;
	public const int GAME_HAISUIKOU = 3;
	public const int GAME_CYAPON = 4;
	public const int GAME_BASHABASHA = 5;
	public const int GAME_FISH = 6;
	public const int GAME_DOOR = 7;
	public const int GAME_LEVER = 8;
	public const int GAME_YOUGU = 9;
	public const int GAME_CODE = 10;
	public const int GAME_TUTI = 11;
	public const int GAME_MAT = 12;
	public const int GAME_SWITCH = 13;
	public const int GAME_INCORRECT = 14;
	public const int GAME_HARI = 15;
	public const int GAME_KEY_FALL = 16;
	public const int GAME_CONCENT = 17;
	public const int GAME_LOCKER = 18;
	public const int END_BGM = 19;
	public const int END_CLICK = 20;

	public AudioSource audioSource;
	public AudioClip[] seClips;

	public void playSE (int index)
	{
		// An index outside seClips throws.
		audioSource.PlayOneShot (seClips [index]);
	}
}
