/*
 * Takes each room of the scene through its puzzle with GameHost. A test seeds prefs with Start,
 * walks or zooms in, taps and uses items, then checks what is shown, sprite names, saved values,
 * messages and printed sound lines. In these tests an item at 1 is held and in the bar, and an
 * item at 2 is used and gone from it. Several tests call Start a second time to check a room from
 * another saved state, so they fetch the room again after each Start.
 */
using UnityEngine;
using Xunit;

// One test for each room, through the scene as example/ builds it.
public class RoomTests : GameTest
{
	/// <summary>
	/// One tap moves panel 0 to panelSps[1]. Two more make 3 taps on panel 0, then 2, 7, 6 and 11
	/// taps on panels 1 to 4 give the code 3 2 7 6 11.
	/// </summary>
	[Fact]
	public void A_fence_input_opens_the_fence_on_3_2_7_6_11 ()
	{
		Start ();
		Play ("zoom A_FENCE_INPUT", "tap 0");
		RoomA_fence_inputMgr room = Room<RoomA_fence_inputMgr> ();
		Assert.Equal ("panelSps[1]", SpriteOf (room.panelImgs [0]));
		Assert.Contains ("se: GAME_CHANGE", Printed);
		Repeat ("tap 0", 2);
		Repeat ("tap 1", 2);
		Repeat ("tap 2", 7);
		Repeat ("tap 3", 6);
		Repeat ("tap 4", 11);
		// The right code plays the correct sound, saves FENCE_ANS and hides the buttons. The fence
		// appears after one second, and after two the fence sound plays and the view returns to B.
		Assert.Contains ("se: GAME_CORRECT", Printed);
		Assert.Equal (1, Saved ("FENCE_ANS"));
		Assert.False (Shown (room.btns));
		Assert.False (Shown (room.fenceImg));
		Play ("wait 1");
		Assert.True (Shown (room.fenceImg));
		Play ("wait 1");
		Assert.Contains ("se: GAME_FENCE", Printed);
		Assert.Equal ("B", Now);
	}

	[Fact]
	public void A_fence_monohoshi_towel_starts_the_dialogue_once ()
	{
		Start ();
		// The towel saves MIZUGI_TOUCH and starts its dialogue. After a restart the towel button
		// stays hidden.
		Play ("zoom A_FENCE_MONOHOSHI", "tap TAORU");
		Assert.Equal (1, Saved ("MIZUGI_TOUCH"));
		Assert.Equal ("タオルが干してある。", Serihu);
		Play ("next", "next");
		Restart ();
		Play ("zoom A_FENCE_MONOHOSHI");
		Assert.False (Shown (Room<RoomA_fence_monohoshiMgr> ().taoruBtn));
	}

	[Fact]
	public void B_fish_fades_through_three_sprites_until_the_pool_is_drained ()
	{
		Start ();
		RoomBMgr room = Room<RoomBMgr> ();
		// With no saves, water and pool button are hidden. The fish has faded in to white by 1 s,
		// shows fishSp[1] at 1 + 2.5 = 3.5 s, and shows fishSp[0] at 3.5 + 6.2 = 9.7 s.
		Assert.False (Shown (room.waterObj) || Shown (room.poolBtn));
		Play ("wait 1");
		Assert.Equal (Color.white, room.fishImg.color);
		Play ("wait 2.5");
		Assert.Equal ("fishSp[1]", SpriteOf (room.fishImg));
		Play ("wait 6.2");
		Assert.Equal ("fishSp[0]", SpriteOf (room.fishImg));
		// With BULB=2, OBJ_CUBE=2 and YUKA9=1, after four seconds the water, pool button, line and
		// cube all show. The fish keeps its own sprite at full white.
		Start ("BULB=2", "OBJ_CUBE=2", "YUKA9=1");
		room = Room<RoomBMgr> ();
		Play ("wait 4");
		Assert.True (Shown (room.waterObj) && Shown (room.poolBtn) && Shown (room.lineImg) && Shown (room.objImg));
		Assert.Equal ("fishImg", SpriteOf (room.fishImg));
		Assert.Equal (Color.white, room.fishImg.color);
	}

	[Fact]
	public void B_benti_gives_the_cube ()
	{
		Start ();
		// AssertTaken checks that the cube is saved as 1 and in the bar. The room then hides its
		// image.
		AssertTaken ("B_BENTI", "OBJ", "OBJ_CUBE");
		Assert.False (Shown (Room<RoomB_bentiMgr> ().objImg));
	}

	[Fact]
	public void B_mizo_lid_speaks_until_the_pool_is_drained_then_gives_the_key ()
	{
		Start ();
		// While BULB is not 2, the first two lid taps give two different messages.
		Play ("zoom B_MIZO", "tap HUTA");
		Assert.Equal ("排水溝かな", Message);
		Play ("tap HUTA");
		Assert.Equal ("水が溜まっている。", Message);
		Start ("BULB=2");
		// With BULB=2 the lid shows the key and its button. Taking the key puts KEY_YOUGU in the
		// bar and hides the key image.
		Play ("zoom B_MIZO", "tap HUTA");
		RoomB_mizoMgr room = Room<RoomB_mizoMgr> ();
		Assert.True (Shown (room.keyImg) && Shown (room.keyBtn));
		Play ("tap KEY");
		Assert.Equal ("KEY_YOUGU", Items);
		Assert.False (Shown (room.keyImg));
	}

	[Fact]
	public void B_pool_fails_without_bait_and_catches_the_fish_with_it ()
	{
		Start ("SAOITOHARI=1", "SAOITOHARIESA=1", "BULB=2");
		// With nothing selected, the fish tap gives a message. The rod without bait fails after
		// its 8.2 s animation and FISH stays 0.
		Play ("zoom B_POOL", "tap FISH");
		Assert.Equal ("え・・・魚いるけど・・・", Message);
		Play ("item SAOITOHARI", "tap FISH", "wait 8.2");
		Assert.Equal ("だめみたいだ・・・", Message);
		Assert.Equal (0, Saved ("FISH"));
		// The baited rod succeeds within 7.3 s. FISH is held, the baited rod is saved as 2, the
		// plain rod stays in the bar, and sousaFlg is back on.
		Play ("item SAOITOHARIESA", "tap FISH", "wait 7.3");
		Assert.Equal (1, Saved ("FISH"));
		Assert.Equal (2, Saved ("SAOITOHARIESA"));
		Assert.Equal ("FISH SAOITOHARI", Items);
		Assert.Contains ("se: GAME_FISH", Printed);
		Assert.True (game.mgr.sousaFlg);
	}

	[Fact]
	public void C_opens_the_view_tapped_and_shows_the_pool_when_drained ()
	{
		Start ();
		Play ("go right");
		Assert.False (Shown (Room<RoomCMgr> ().poolImg));
		// C's view buttons open C_DAI with the matching roomSp index, so tap 1 shows roomSp[1].
		Play ("tap 1");
		Assert.Equal ("C_DAI", Now);
		Assert.Equal ("roomSp[1]", SpriteOf (Room<RoomC_daiMgr> ().roomImg));
		Start ("BULB=2");
		Play ("go right");
		// With BULB=2, C shows the pool image and its button.
		Assert.True (Shown (Room<RoomCMgr> ().poolImg) && Shown (Room<RoomCMgr> ().poolBtn));
	}

	[Fact]
	public void C_dai_shows_the_view_s_pool_sprite_and_the_triangle_in_view_3 ()
	{
		Start ("BULB=2");
		// View 2 shows poolSp[2] with the triangle button hidden. View 3 shows the button, and
		// taking the triangle saves OBJ_SANKAKU and hides it again.
		Play ("go right", "tap 2");
		RoomC_daiMgr room = Room<RoomC_daiMgr> ();
		Assert.Equal ("poolSp[2]", SpriteOf (room.poolImg));
		Assert.True (Shown (room.poolImg));
		Assert.False (Shown (room.objBtn));
		Play ("go back", "tap 3");
		Assert.True (Shown (room.objBtn));
		Play ("tap OBJ");
		Assert.Equal (1, Saved ("OBJ_SANKAKU"));
		Assert.False (Shown (room.objBtn));
	}

	[Fact]
	public void D_and_D_door_show_the_door_once_ROOM_L_ANS_is_saved ()
	{
		Start ();
		// Two rights from B reach D. Without ROOM_L_ANS, D hides the door and D_DOOR offers the
		// input button in place of the room button.
		Play ("go right", "go right");
		Assert.False (Shown (Room<RoomDMgr> ().doorImg));
		Play ("zoom D_DOOR");
		RoomD_doorMgr door = Room<RoomD_doorMgr> ();
		Assert.True (Shown (door.inputBtn) && !Shown (door.roomBtn) && !Shown (door.doorImg));
		// With ROOM_L_ANS=1 both rooms show the open door, and D_DOOR swaps the input button for
		// the room button.
		Start ("ROOM_L_ANS=1");
		Play ("go right", "go right");
		Assert.True (Shown (Room<RoomDMgr> ().doorImg));
		Play ("zoom D_DOOR");
		door = Room<RoomD_doorMgr> ();
		Assert.True (!Shown (door.inputBtn) && Shown (door.roomBtn) && Shown (door.doorImg));
	}

	[Fact]
	public void D_door_input_opens_on_red_blue_yellow_green ()
	{
		Start ();
		// With 3, 4, 1 and 2 taps on buttons 0 to 3, the colors become red, blue, yellow and
		// green. After only one tap on button 3, ROOM_L_ANS is still 0.
		Play ("zoom D_DOOR_INPUT", "tap 0", "tap 0", "tap 0", "tap 1", "tap 1", "tap 1", "tap 1", "tap 2", "tap 3");
		RoomD_door_inputMgr room = Room<RoomD_door_inputMgr> ();
		Assert.Equal (Color.yellow, room.objImgs [2].color);
		Assert.Equal (0, Saved ("ROOM_L_ANS"));
		Play ("tap 3");
		Assert.Equal (new[] { Color.red, Color.blue, Color.yellow, Color.green }, new[] { room.objImgs [0].color,
			room.objImgs [1].color, room.objImgs [2].color, room.objImgs [3].color });
		Assert.Equal (1, Saved ("ROOM_L_ANS"));
		// The open door appears after one second. After two, the door sound plays and the view is
		// D_DOOR.
		Play ("wait 1");
		Assert.True (Shown (room.doorImg));
		Play ("wait 1");
		Assert.Contains ("se: GAME_DOOR", Printed);
		Assert.Equal ("D_DOOR", Now);
	}

	[Fact]
	public void D_oku_gives_the_circle ()
	{
		Start ();
		// After the circle is taken, its image still shows but its button is hidden.
		AssertTaken ("D_OKU", "OBJ", "OBJ_MARU");
		RoomD_okuMgr room = Room<RoomD_okuMgr> ();
		Assert.True (Shown (room.objImg) && !Shown (room.objBtn));
	}

	[Fact]
	public void D_oku_manhole_drains_the_pool_with_the_valve ()
	{
		Start ("BULB=1");
		// Opening the lid shows the valve. A bare tap on it gives a message, and with BULB
		// selected the tap saves BULB as 2.
		Play ("zoom D_OKU_MANHOLE", "tap HUTA");
		RoomD_oku_manholeMgr room = Room<RoomD_oku_manholeMgr> ();
		Assert.True (Shown (room.hutaImg) && Shown (room.bulbBtn));
		Play ("tap BULB");
		Assert.Equal ("排水管・・・かな？", Message);
		Play ("item BULB", "tap BULB");
		Assert.Equal (2, Saved ("BULB"));
		// Six seconds later the drained message, the valve sprite and the lever sound follow. The
		// water stays hidden after a restart.
		Play ("wait 6");
		Assert.Equal ("水抜いちゃった！", Message);
		Assert.Equal ("bulbSp", SpriteOf (room.bulbImg));
		Assert.False (Shown (room.waterImg));
		Assert.Contains ("se: GAME_LEVER", Printed);
		Restart ();
		Play ("zoom D_OKU_MANHOLE");
		Assert.False (Shown (Room<RoomD_oku_manholeMgr> ().waterImg));
	}

	[Fact]
	public void D_oku_yougu_opens_with_the_tool_room_key ()
	{
		Start ("KEY_YOUGU=1");
		// The locked door gives a message. The selected key is saved as 2, and the door opens with
		// its room button shown and the door button hidden.
		Play ("zoom D_OKU_YOUGU", "tap DOOR");
		Assert.Equal ("鍵がかかっている", Message);
		Play ("item KEY_YOUGU", "tap DOOR");
		RoomD_oku_youguMgr room = Room<RoomD_oku_youguMgr> ();
		Assert.Equal (2, Saved ("KEY_YOUGU"));
		Assert.True (Shown (room.doorImg) && Shown (room.roomBtn) && !Shown (room.doorBtn));
		Assert.Contains ("se: GAME_YOUGU", Printed);
	}

	[Fact]
	public void E_takes_the_swimsuit_and_leaves_the_other_held_after_the_dialogue ()
	{
		Start ("MIZUGI_OTOKO1=1");
		// Three lefts from B reach E. With nothing selected, the person gives a message.
		Play ("go left", "go left", "go left", "tap HUMAN");
		Assert.Equal ("あぁ～めんどくさい・・・", Message);
		// Handing over MIZUGI_OTOKO1 hides the person and starts a dialogue. When the dialogue
		// ends, the bar holds MIZUGI_OTOKO2 in place of the first swimsuit.
		Play ("item MIZUGI_OTOKO1", "tap HUMAN");
		Assert.False (Shown (Room<RoomEMgr> ().humanImg));
		Assert.NotNull (Serihu);
		Play ("next", "next");
		Assert.Null (Serihu);
		Assert.Equal ("MIZUGI_OTOKO2", Items);
		// That second swimsuit, used on R_2_UP's bag, shows the fence key.
		Play ("zoom R_2_UP", "item MIZUGI_OTOKO2", "tap BAG");
		Assert.True (Shown (Room<RoomR_2_upMgr> ().keyImg));
		// With KEY_FENCE, CODE_A and CODE_B all at 2, E shows the open code sprite in place of the
		// closed one.
		Start ("KEY_FENCE=2", "CODE_A=2", "CODE_B=2");
		Play ("go left", "go left", "go left");
		RoomEMgr room = Room<RoomEMgr> ();
		Assert.True (Shown (room.monImg) && Shown (room.codeOImg) && !Shown (room.codeCImg));
		Assert.Equal ("codeOSp", SpriteOf (room.codeOImg));
	}

	[Fact]
	public void E_fence_unlocks_and_passes_the_code_through_the_right_window ()
	{
		Start ("KEY_FENCE=1", "CODE_A=2");
		// The locked gate gives a message. The selected key is saved as 2 and shows the code and
		// both windows' buttons.
		Play ("zoom E_FENCE", "tap KEY");
		Assert.Equal ("鍵がかかっている。", Message);
		Play ("item KEY_FENCE", "tap KEY");
		RoomE_fenceMgr room = Room<RoomE_fenceMgr> ();
		Assert.Equal (2, Saved ("KEY_FENCE"));
		Assert.True (Shown (room.monImg) && Shown (room.codeBtn) && Shown (room.windowRBtn));
		// Tapping the code takes CODE_B. The right window just shows a message until CODE_B is
		// selected, and is passed through it once selected. The left window keeps its message.
		Play ("tap CODE", "tap WINDOWR");
		Assert.Equal ("窓が開いている", Message);
		Play ("item CODE_B", "tap WINDOWR");
		Assert.Equal (2, Saved ("CODE_B"));
		Assert.Equal ("隣の部屋に渡してみた", Message);
		Assert.Equal ("codeOSp", SpriteOf (room.codeOImg));
		Play ("tap WINDOWL");
		Assert.Equal ("窓が開いている", Message);
	}

	[Fact]
	public void E_fence_oku_gives_the_book_and_holds_the_exit_until_towel_and_book ()
	{
		Start ();
		// Without MIZUGI_TOUCH the exit asks for the towel and the book is hidden.
		Play ("zoom E_FENCE_OKU", "tap EXIT");
		Assert.Equal ("タオル探さないと。", Message);
		Assert.False (Shown (Room<RoomE_fence_okuMgr> ().bookImg));
		// With MIZUGI_TOUCH and SCOOP=1, the book shows and the scoop image is hidden. The exit
		// gives a second message, the book joins the bar after SCOOP, and no ending is loaded.
		Start ("MIZUGI_TOUCH=1", "SCOOP=1");
		Play ("zoom E_FENCE_OKU");
		RoomE_fence_okuMgr room = Room<RoomE_fence_okuMgr> ();
		Assert.True (Shown (room.bookImg) && !Shown (room.scoopImg));
		Play ("tap EXIT");
		Assert.Equal ("ん？なにか見落としてるか？", Message);
		Play ("tap BOOK");
		Assert.Equal ("SCOOP BOOK", Items);
		Assert.Null (game.ending);
	}

	[Fact]
	public void E_fence_oku_1_gives_the_string ()
	{
		Start ();
		AssertTaken ("E_FENCE_OKU_1", "ITO", "ITO");
		Assert.False (Shown (Room<RoomE_fence_oku_1Mgr> ().itoBtn));
	}

	[Fact]
	public void E_fence_oku_2_gives_the_scoop ()
	{
		Start ();
		// Back in E_FENCE_OKU the scoop button is hidden once the scoop is held.
		AssertTaken ("E_FENCE_OKU_2", "SCOOP", "SCOOP");
		Play ("go back");
		Assert.False (Shown (Room<RoomE_fence_okuMgr> ().scoopBtn));
	}

	[Fact]
	public void F_shows_star_water_and_pool_by_state ()
	{
		Start ();
		// Two lefts from B reach F. With no saves the star, water and pool are hidden.
		Play ("go left", "go left");
		RoomFMgr room = Room<RoomFMgr> ();
		Assert.False (Shown (room.objImg) || Shown (room.waterImg) || Shown (room.poolImg));
		// With OBJ_STAR=2, B_KOSHI=1 and BULB=2, all three show along with the pool button.
		Start ("OBJ_STAR=2", "B_KOSHI=1", "BULB=2");
		Play ("go left", "go left");
		room = Room<RoomFMgr> ();
		Assert.True (Shown (room.objImg) && Shown (room.waterImg) && Shown (room.poolImg) && Shown (room.poolBtn));
	}

	[Fact]
	public void F_shower_gives_the_star ()
	{
		Start ();
		AssertTaken ("F_SHOWER", "STAR", "OBJ_STAR");
		Assert.False (Shown (Room<RoomF_showerMgr> ().starImg));
	}

	[Fact]
	public void F_baketu_digs_with_the_scoop_and_gives_the_worm ()
	{
		Start ("SCOOP=1");
		// Without the scoop selected, the bucket gives a message. With it selected, the scoop is
		// saved as 2 and the scoop image shows while the worm button is hidden. After 1.5 s the
		// worm shows and can be taken.
		Play ("zoom F_BAKETU", "tap SCOOP");
		Assert.Equal ("土がいっぱい入っている。", Message);
		Play ("item SCOOP", "tap SCOOP");
		RoomF_baketuMgr room = Room<RoomF_baketuMgr> ();
		Assert.Equal (2, Saved ("SCOOP"));
		Assert.True (Shown (room.scoopImgA) && !Shown (room.mimizuBtn));
		Play ("wait 1.5");
		Assert.True (Shown (room.mimizuImg) && !Shown (room.scoopImgA));
		Play ("tap MIMIZU");
		Assert.Equal ("MIMIZU", Items);
	}

	[Fact]
	public void F_koshi_throws_the_selected_object_and_the_bath_salt_changes_the_water ()
	{
		Start ("B_KOSHI=1", "OBJ_CUBE=1", "BUB=1");
		// With nothing selected, the water tap gives a message, and objImgs[5] starts fully
		// transparent.
		Play ("zoom F_KOSHI", "tap WATER");
		Assert.Equal ("水がはっている", Message);
		RoomF_koshiMgr room = Room<RoomF_koshiMgr> ();
		Assert.Equal (0f, room.objImgs [5].color.a);
		// Throwing the selected cube saves it as 2 and shows objImgs[0]. Within 2.1 s objImgs[5]
		// has faded to full white.
		Play ("item OBJ_CUBE", "tap WATER");
		Assert.Equal (2, Saved ("OBJ_CUBE"));
		Assert.True (Shown (room.objImgs [0]));
		Play ("wait 2.1");
		Assert.Equal (Color.white, room.objImgs [5].color);
		// The bath salt is saved as 2, and within 3.2 s waterImgC turns white. After that the
		// water tap gives a different message.
		Play ("item BUB", "tap WATER", "wait 3.2");
		Assert.Equal (2, Saved ("BUB"));
		Assert.Equal (Color.white, room.waterImgC.color);
		Play ("tap WATER");
		Assert.Equal ("家のお風呂の匂いがする・・・", Message);
	}

	[Fact]
	public void L_1_mat_slipper_window_and_the_vending_machine ()
	{
		Start ("CODE_A=1", "CODE_C=2");
		// The mat shows the slipper, whose tap gives a message.
		Play ("zoom L_1", "tap MAT");
		RoomL_1Mgr room = Room<RoomL_1Mgr> ();
		Assert.True (Shown (room.slipperImg) && Shown (room.slipperBtn));
		Play ("tap SLIPPER");
		Assert.Equal ("スリッパだ", Message);
		// CODE_A used on the window is saved as 2 and sets codeSp, and the vending machine shows.
		// It is still shown after going back and zooming in again.
		Play ("item CODE_A", "tap WINDOW");
		Assert.Equal (2, Saved ("CODE_A"));
		Assert.Equal ("codeSp", SpriteOf (room.codeImg));
		Assert.True (Shown (room.jihanImg));
		Play ("go back", "zoom L_1");
		Assert.True (Shown (room.jihanImg));
	}

	[Fact]
	public void L_1_under_gives_the_first_code ()
	{
		Start ();
		AssertTaken ("L_1_UNDER", "CODE", "CODE_A");
		Assert.False (Shown (Room<RoomL_1_underMgr> ().codeBtn));
	}

	[Fact]
	public void R_1_input_shows_the_hook_on_19_21_10_8_0 ()
	{
		Start ();
		// The four taps fill the four slots in order, each with its number's sprite, so slot 3
		// shows btnSps[8] after tap 8. Tap 0 completes 19, 21, 10, 8, 0, which saves BTN_ANS and
		// hides the buttons.
		Play ("zoom R_1_INPUT", "tap 19", "tap 21", "tap 10", "tap 8");
		RoomR_1_inputMgr room = Room<RoomR_1_inputMgr> ();
		Assert.Equal ("btnSps[8]", SpriteOf (room.btnImgs [3]));
		Play ("tap 0");
		Assert.Equal (1, Saved ("BTN_ANS"));
		Assert.False (Shown (room.btns));
		// One second later the hook shows and its sound plays.
		Play ("wait 1");
		Assert.True (Shown (room.hariImg));
		Assert.Contains ("se: GAME_HARI", Printed);
	}

	[Fact]
	public void R_1_input_ignores_a_repeat_and_resets_after_a_wrong_five ()
	{
		Start ();
		// The second tap 1 is ignored, so 1, 2, 3, 4 fill only slots 0 to 3. Tap 5 makes a wrong
		// set of five and plays the incorrect sound.
		Play ("zoom R_1_INPUT", "tap 1", "tap 1", "tap 2", "tap 3", "tap 4");
		RoomR_1_inputMgr room = Room<RoomR_1_inputMgr> ();
		Assert.False (Shown (room.btnImgs [4]));
		Play ("tap 5");
		Assert.Contains ("se: GAME_INCORRECT", Printed);
		// After one second every slot is cleared, and the right code can still be entered.
		Play ("wait 1");
		Assert.DoesNotContain (room.btnImgs, image => Shown (image));
		Play ("tap 19", "tap 21", "tap 10", "tap 8", "tap 0");
		Assert.Equal (1, Saved ("BTN_ANS"));
	}

	[Fact]
	public void R_1_input_up_gives_the_hook ()
	{
		Start ();
		Play ("zoom R_1_INPUT_UP");
		RoomR_1_input_upMgr room = Room<RoomR_1_input_upMgr> ();
		Assert.True (Shown (room.hariImg));
		// Taking the hook puts HARI in the bar and sets hariSp. Within 0.5 s the image is hidden.
		Play ("tap HARI");
		Assert.Equal ("HARI", Items);
		Assert.Equal ("hariSp", SpriteOf (room.hariImg));
		Play ("wait 0.5");
		Assert.False (Shown (room.hariImg));
	}

	[Fact]
	public void R_2_the_boy_waits_for_the_juice ()
	{
		// With MIZUGI_OTOKO2=2 the boy shows, and with HINT=1 hint button 1 shows. With nothing
		// selected, the boy gives the waiting message.
		Start ("MIZUGI_OTOKO2=2", "JUICE=1", "HINT=1");
		Play ("zoom R_2", "tap HUMAN");
		RoomR_2Mgr room = Room<RoomR_2Mgr> ();
		Assert.True (Shown (room.humanImg) && Shown (room.hintBtn1));
		Assert.Equal ("はやくジュース届けなきゃ・・・", Message);
		// The juice is saved as 2 and starts a dialogue. After the dialogue and a return to R_2,
		// the boy and the hint button are gone.
		Play ("item JUICE", "tap HUMAN");
		Assert.Equal (2, Saved ("JUICE"));
		Assert.Equal ("ジュースだ！ありがとう！", Serihu);
		Play ("next", "next", "go back", "zoom R_2");
		Assert.Null (Serihu);
		Assert.False (Shown (room.humanImg) || Shown (room.hintBtn1));
	}

	[Fact]
	public void R_2_up_bag_gives_the_swimsuit_then_drops_the_fence_key ()
	{
		Start ();
		// The first bag tap gives MIZUGI_OTOKO1.
		Play ("zoom R_2_UP", "tap BAG");
		Assert.Equal ("MIZUGI_OTOKO1", Items);
		Start ("MIZUGI_OTOKO1=2", "MIZUGI_OTOKO2=1");
		// With MIZUGI_OTOKO1 used and MIZUGI_OTOKO2 held, a bare bag tap shows no key. Using
		// MIZUGI_OTOKO2 drops the key with its sound, and the key can then be taken.
		Play ("zoom R_2_UP", "tap BAG");
		RoomR_2_upMgr room = Room<RoomR_2_upMgr> ();
		Assert.False (Shown (room.keyImg));
		Play ("item MIZUGI_OTOKO2", "tap BAG");
		Assert.True (Shown (room.keyImg) && Shown (room.bagImg));
		Assert.Contains ("se: GAME_KEY_FALL", Printed);
		Play ("tap KEY");
		Assert.Equal ("KEY_FENCE", Items);
		Assert.False (Shown (room.keyImg));
	}

	[Fact]
	public void R_3_gives_the_plug_once_the_code_is_passed_and_shows_it_plugged ()
	{
		Start ();
		// Until CODE_B is used, R_3 hides the code button.
		Play ("zoom R_3");
		Assert.False (Shown (Room<RoomR_3Mgr> ().codeBtn));
		// With CODE_B=2 the code can be taken as CODE_C. Once CODE_C is 2, R_3 shows codeSp.
		Start ("CODE_B=2");
		AssertTaken ("R_3", "CODE", "CODE_C");
		Start ("CODE_C=2");
		Play ("zoom R_3");
		Assert.Equal ("codeSp", SpriteOf (Room<RoomR_3Mgr> ().codeImg));
	}

	[Fact]
	public void R_3_concent_plugs_the_code_in ()
	{
		Start ("CODE_C=1");
		// The selected code is saved as 2, shown plugged in with its button hidden, and gives a
		// message.
		Play ("zoom R_3_CONCENT", "item CODE_C", "tap CODE");
		RoomR_3_concentMgr room = Room<RoomR_3_concentMgr> ();
		Assert.Equal (2, Saved ("CODE_C"));
		Assert.True (Shown (room.codeImg) && !Shown (room.codeBtn));
		Assert.Equal ("これで電源つくかな", Message);
	}

	[Fact]
	public void R_3_phone_opens_and_closes_its_screens ()
	{
		Start ();
		// The phone's mail opens its second page over the first screen. Closing the mail hides all
		// of them.
		Play ("zoom R_3_PHONE", "tap PHONE", "tap MAIL", "tap MAIL_NEXT");
		RoomR_3_phoneMgr room = Room<RoomR_3_phoneMgr> ();
		Assert.True (Shown (room.phoneImg1) && Shown (room.closePhoneBtn) && Shown (room.mailImg2) && !Shown (room.phoneImg2));
		Play ("tap MAIL_CLOSE");
		Assert.False (Shown (room.phoneImg1) || Shown (room.mailImg1) || Shown (room.mailImg2));
		// With BRUSH=2 the phone opens its second screen, without the close button.
		Start ("BRUSH=2");
		Play ("zoom R_3_PHONE", "tap PHONE");
		room = Room<RoomR_3_phoneMgr> ();
		Assert.True (Shown (room.phoneImg2) && !Shown (room.closePhoneBtn));
	}

	[Fact]
	public void Y_1_and_Y_2_hint_that_nothing_is_here ()
	{
		Start ();
		// In Y_1, hint 1 gives its text. Moving to Y_2 hides the hint text, and Y_2's hint 1 gives
		// the same text and saves Y_2_1.
		Play ("hintmode", "zoom Y_1", "hint 1");
		Assert.Equal ("ここは特に何も関係ないです。", Hint);
		Play ("zoom Y_2");
		Assert.Null (Hint);
		Play ("hint 1");
		Assert.Equal ("ここは特に何も関係ないです。", Hint);
		Assert.Equal (1, Saved ("Y_2_1"));
	}

	[Fact]
	public void Y_3_lid_opens_on_the_bath_salt ()
	{
		Start ();
		// Opening the lid shows the bath salt button, not its image. Taking it saves BUB and swaps
		// the two.
		Play ("zoom Y_3", "tap HUTA");
		RoomY_3Mgr room = Room<RoomY_3Mgr> ();
		Assert.True (Shown (room.hutaImg) && Shown (room.ensoBtn) && !Shown (room.ensoImg));
		Play ("tap ENSO");
		Assert.Equal (1, Saved ("BUB"));
		Assert.True (Shown (room.ensoImg) && !Shown (room.ensoBtn));
	}

	[Fact]
	public void Y_4_locker_is_open_after_the_answer_and_gives_the_brush ()
	{
		// Without ROOM_LOCKER_ANS the locker image is hidden. With it, the locker is open, the
		// brush button shows, the room button is hidden, and the brush can be taken.
		Start ();
		Play ("zoom Y_4");
		Assert.False (Shown (Room<RoomY_4Mgr> ().lockerImg));
		Start ("ROOM_LOCKER_ANS=1");
		Play ("zoom Y_4");
		RoomY_4Mgr room = Room<RoomY_4Mgr> ();
		Assert.True (Shown (room.lockerImg) && Shown (room.brushBtn) && !Shown (room.roomBtn));
		Play ("tap BRUSH");
		Assert.Equal ("BRUSH", Items);
	}

	[Fact]
	public void Y_4_input_opens_the_locker_on_2_3_4_1 ()
	{
		Start ();
		// 2, 3, 4 and 1 taps on buttons 0 to 3 are the answer. Two taps leave objImgs[0] at RGB
		// 222, 125, 193 out of 255.
		Play ("zoom Y_4_INPUT", "tap 0", "tap 0", "tap 1", "tap 1", "tap 1", "tap 2", "tap 2", "tap 2", "tap 2", "tap 3");
		RoomY_4_inputMgr room = Room<RoomY_4_inputMgr> ();
		Assert.Equal (new Color (222f / 255f, 125f / 255f, 193f / 255f), room.objImgs [0].color);
		Assert.Equal (1, Saved ("ROOM_LOCKER_ANS"));
		// The locker door shows after one second. After two, its sound plays, the view returns to
		// Y_4 and the locker there is open.
		Play ("wait 1");
		Assert.True (Shown (room.doorImg1));
		Play ("wait 1");
		Assert.Contains ("se: GAME_LOCKER", Printed);
		Assert.Equal ("Y_4", Now);
		Assert.True (Shown (Room<RoomY_4Mgr> ().lockerImg));
	}
}
