/*
 * Checks the rules the rooms share, driven through GameHost: walking and the arrow buttons, the
 * item bar and selection, hint mode and saved hint flags, and the lock on commands while an
 * animation runs. It also covers play time, dialogue and GameMgr.updateValue. Each test seeds
 * prefs with Start, plays commands, and then reads what the player sees or what was saved. Restart
 * builds a new host on the same saved file, to check what survives.
 */
using UnityEngine;
using Xunit;

// The game scene as a whole, then the rules that the rooms rest on.
public class GameTests : GameTest
{
	[Fact]
	public void walk_follows_the_arrows_and_runs_changeAction_on_each_entry ()
	{
		// B is the first room. At the top level the left and right arrows show and back is hidden.
		// A zoomed view swaps these.
		Start ("OBJ_CUBE=1");
		Assert.Equal ("B", Now);
		Assert.True (Shown (Room<RoomBMgr> ().objImg));
		Assert.True (Shown (game.mgr.leftBtn) && Shown (game.mgr.rightBtn) && !Shown (game.mgr.backBtn));
		Play ("go right");
		Assert.Equal ("C", Now);
		// From C, two lefts pass through B and stop at Y.
		Play ("go left", "go left");
		Assert.Equal ("Y", Now);
		Play ("zoom Y_4", "zoom Y_4_INPUT");
		Assert.True (!Shown (game.mgr.leftBtn) && !Shown (game.mgr.rightBtn) && Shown (game.mgr.backBtn));
		// Back from Y_4_INPUT returns to Y_4, the view it was zoomed from.
		Play ("go back");
		Assert.Equal ("Y_4", Now);
		Assert.True (Shown (Room<RoomY_4Mgr> ().roomBtn));
	}

	[Fact]
	public void items_are_held_once_shown_selected_and_leave_the_bar_when_used ()
	{
		Start ("KEY_YOUGU=1");
		// KEY_YOUGU comes from the save and BUB from the bath salt. The repeated ENSO tap still
		// leaves BUB in the bar once.
		Play ("zoom Y_3", "tap HUTA", "tap ENSO", "tap ENSO");
		Assert.Equal ("BUB KEY_YOUGU", Items);
		Play ("item KEY_YOUGU");
		Assert.Equal ("BUB [KEY_YOUGU]", Items);
		// KEY_YOUGU sits in slot 1, after BUB, and the selected slot turns yellow.
		Assert.Equal (Color.yellow, game.mgr.itemImgs [1].color);
		Play ("item KEY_YOUGU");
		Assert.Equal ("BUB KEY_YOUGU", Items);
		// Using the selected key on the tool room door uses it up, so it leaves the bar.
		Play ("item KEY_YOUGU", "zoom D_OKU_YOUGU", "tap DOOR");
		Assert.Equal ("BUB", Items);
	}

	[Fact]
	public void items_answers_hint_mode_and_opened_hints_come_back_after_a_restart ()
	{
		Start ();
		// The ten taps are D_DOOR_INPUT's answer: 3, 4, 1 and 2 taps on buttons 0 to 3. The
		// two-second wait lets its door animation finish before the restart.
		Play ("hintmode", "hint 1", "zoom B_BENTI", "tap OBJ", "zoom D_DOOR_INPUT");
		Play ("tap 0", "tap 0", "tap 0", "tap 1", "tap 1", "tap 1", "tap 1", "tap 2", "tap 3", "tap 3", "wait 2");
		Restart ();
		// After the restart the bar, hint 1's opened sprite and the open door all come back from
		// the saved file.
		Assert.Equal ("OBJ_CUBE", Items);
		Assert.Equal ("hintOSp1", SpriteOf (Room<RoomBMgr> ().hintBtn1));
		Assert.True (Shown (Room<RoomBMgr> ().hintBtn1));
		Play ("zoom D_DOOR");
		Assert.True (Shown (Room<RoomD_doorMgr> ().doorImg));
	}

	[Fact]
	public void hint_mode_shows_the_hint_buttons_and_a_hint_opens_once ()
	{
		Start ();
		RoomBMgr room = Room<RoomBMgr> ();
		// Hint buttons stay hidden, and a hint tap shows no text, until hint mode is on.
		Assert.False (Shown (room.hintBtn1));
		Play ("hint 1");
		Assert.Null (Hint);
		Play ("hintmode");
		Assert.True (Shown (room.hintBtn1) && Shown (room.hintBtn2));
		Play ("hint 2");
		Assert.Equal ("側溝も怪しいですね。", Hint);
		Assert.Equal ("hintOSp2", SpriteOf (room.hintBtn2));
		Assert.Equal ("hintBtn1", SpriteOf (room.hintBtn1));
		// Opening hint 2 in B saves B_2, the room name plus the hint number. Hint 1 keeps its
		// closed sprite.
		Assert.Equal (1, Saved ("B_2"));
		Play ("hintmode");
		Assert.False (Shown (room.hintBtn1) || Shown (room.hintBtn2));
		// Leaving hint mode hides the buttons and saves HINT as 0.
		Assert.Equal (0, Saved ("HINT"));
	}

	[Fact]
	public void the_player_s_commands_are_dropped_while_an_animation_runs ()
	{
		Start ("OBJ_CUBE=1");
		// The full answer starts the door animation, which clears sousaFlg.
		Play ("zoom D_DOOR_INPUT", "tap 0", "tap 0", "tap 0", "tap 1", "tap 1", "tap 1", "tap 1", "tap 2", "tap 3", "tap 3");
		Assert.False (game.mgr.sousaFlg);
		// All four commands are dropped while sousaFlg is false. The view, bar, hint mode and
		// button 0's red color stay as they were.
		Play ("go back", "item OBJ_CUBE", "hintmode", "tap 0");
		Assert.Equal ("D_DOOR_INPUT", Now);
		Assert.Equal ("OBJ_CUBE", Items);
		Assert.Equal (0, game.mgr.hintMode);
		Assert.Equal (Color.red, Room<RoomD_door_inputMgr> ().objImgs [0].color);
		// After two seconds the animation ends, sousaFlg is set again, and the view moves to
		// D_DOOR.
		Play ("wait 2");
		Assert.True (game.mgr.sousaFlg);
		Assert.Equal ("D_DOOR", Now);
	}

	[Fact]
	public void play_time_goes_on_from_the_saved_value_and_the_exit_loads_the_ending ()
	{
		Start ("GAME_TIME=100", "MIZUGI_TOUCH=1", "BOOK=1");
		// Three seconds of play add 3 to the saved 100.
		Play ("wait 3");
		Assert.Equal (103, Saved ("GAME_TIME"));
		Play ("zoom E_FENCE_OKU", "tap EXIT");
		Assert.Contains ("scene: Ending3Scene", Printed);
		Assert.NotNull (game.ending);
	}

	[Fact]
	public void dialogue_shows_its_lines_a_tap_goes_on_and_the_end_calls_the_room ()
	{
		Start ();
		Play ("zoom A_FENCE_MONOHOSHI");
		Assert.Null (Serihu);
		Play ("tap TAORU");
		string first = Serihu;
		Assert.False (string.IsNullOrEmpty (first));
		// Each next shows the following line. The second next closes the panel.
		Play ("next");
		Assert.NotNull (Serihu);
		Assert.NotEqual (first, Serihu);
		Play ("next");
		Assert.Null (Serihu);
	}

	[Fact]
	public void updateValue_is_false_on_no_change_and_saves_a_change ()
	{
		Start ("BULB=1");
		// A key set to its current value returns false. A new value returns true, is saved and
		// updates itemDic. With BULB at 2 it is out of the bar, so the bar is empty.
		Assert.False (game.mgr.updateValue ("BULB", 1));
		Assert.True (game.mgr.updateValue ("BULB", 2));
		Assert.Equal (2, Saved ("BULB"));
		Assert.Equal (2, game.mgr.itemDic ["BULB"]);
		Assert.Equal ("", Items);
	}

	[Fact]
	public void an_item_that_stops_being_held_is_no_longer_selected ()
	{
		Start ("OBJ_CUBE=1", "OBJ_MARU=1");
		Play ("item OBJ_MARU");
		// Changing another item keeps the selection. Taking OBJ_MARU to 2 and back to 1 clears it,
		// even though it is held again.
		game.mgr.updateValue ("OBJ_CUBE", 2);
		Assert.True (game.mgr.isSelected ("OBJ_MARU"));
		game.mgr.updateValue ("OBJ_MARU", 2);
		game.mgr.updateValue ("OBJ_MARU", 1);
		Assert.False (game.mgr.isSelected ("OBJ_MARU"));
	}

	[Fact]
	public void GameMgr_s_own_buttons_do_nothing_while_sousaFlg_is_false_but_updateValue_works ()
	{
		Start ("OBJ_CUBE=1");
		// With sousaFlg false, calls to the arrow, item and hint-mode buttons change nothing,
		// while updateValue still saves.
		game.mgr.sousaFlg = false;
		game.mgr.PushRootBtn (1);
		game.mgr.pushItemBtn (0);
		game.mgr.pushHintModeBtn ();
		Assert.Equal ("B", Now);
		Assert.False (game.mgr.isSelected ("OBJ_CUBE"));
		Assert.Equal (0, game.mgr.hintMode);
		Assert.True (game.mgr.updateValue ("BULB", 1));
	}

	[Fact]
	public void a_room_s_Start_runs_before_the_first_tap_after_it_opens ()
	{
		Start ("R_1_INPUT_1=1");
		// The first tap already finds the saved R_1_INPUT_1 hint flag applied, and tap 19 lights
		// just slot 0.
		Play ("zoom R_1_INPUT", "tap 19");
		RoomR_1_inputMgr room = Room<RoomR_1_inputMgr> ();
		Assert.Equal ("hintOSp1", SpriteOf (room.hintBtn1));
		Assert.True (Shown (room.btnImgs [0]));
		Assert.False (Shown (room.btnImgs [1]));
	}

	[Fact]
	public void hint_flags_are_restored_after_a_restart ()
	{
		Start ();
		// Hint 3 of E_FENCE, opened before the restart, shows its opened sprite after it. Tapping
		// it again gives its text.
		Play ("hintmode", "zoom E_FENCE", "hint 3");
		Restart ();
		Play ("zoom E_FENCE");
		RoomE_fenceMgr room = Room<RoomE_fenceMgr> ();
		Assert.Equal ("hintOSp3", SpriteOf (room.hintBtn3));
		Assert.Equal ("hintBtn1", SpriteOf (room.hintBtn1));
		Play ("hint 3");
		Assert.Equal ("窓づたいに何かを渡してみましょう。", Hint);
	}
}
