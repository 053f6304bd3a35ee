/*
 * Each test plays a run that has already met the exit's conditions up to the ending scene, then
 * checks the ending manager. It covers the timed fades and buttons, the clear-time text, and the
 * lines the scene prints for sounds, links, ads and scene loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The ending scene, reached through the exit in E_FENCE_OKU.
public class EndingTests : GameTest
{
	/// <summary>
	/// MIZUGI_TOUCH and BOOK are added to every run because the exit in E_FENCE_OKU holds back
	/// without them. The method returns game.ending, which the exit tap fills.
	/// </summary>
	Ending3Mgr Ending (params string[] saved)
	{
		Start (saved.Concat (new[] { "MIZUGI_TOUCH=1", "BOOK=1" }).ToArray ());
		Play ("zoom E_FENCE_OKU", "tap EXIT");
		return game.ending;
	}

	[Fact]
	public void texts_fade_in_then_book_next_text_and_the_end_screen ()
	{
		Ending3Mgr ending = Ending ();
		Assert.False (Shown (ending.firstBtn));
		// The first button is hidden before this 7.1-second wait and shown after it, once the
		// first texts have faded in to full white.
		Play ("wait 7.1");
		Assert.True (ending.firstTexts.All (text => text.color == Color.white));
		Assert.True (Shown (ending.firstBtn));
		Play ("tap FIRST", "wait 2.6");
		Assert.False (Shown (ending.firstObj));
		Assert.True (Shown (ending.bookImg) && Shown (ending.bookBtn));
		Play ("tap BOOK", "wait 3");
		Assert.Equal (Color.white, ending.nextText.color);
		Assert.True (Shown (ending.nextBtn));
		Play ("tap NEXT", "wait 2");
		Assert.True (Shown (ending.endObj));
		Assert.Contains ("se: END_BGM", Printed);
	}

	[Fact]
	public void the_clear_time_is_shown_and_shared ()
	{
		// 3725 seconds is 3600 + 2×60 + 5, so the button reads 1 hour, 2 minutes, 5 seconds. The
		// shared text carries the same span.
		Ending3Mgr ending = Ending ("GAME_TIME=3725");
		Assert.Equal ("脱出まで1時間2分5秒", ending.tweetBtnText.text);
		Play ("tap TWEET");
		Assert.Contains ("share: 1時間2分5秒で脱出成功！", Printed);
	}

	[Fact]
	public void a_zero_part_of_the_clear_time_is_left_out ()
	{
		// 3605 seconds is 3600 + 0×60 + 5, so the minutes part is dropped from the text instead of
		// showing zero.
		Assert.Equal ("脱出まで1時間5秒", Ending ("GAME_TIME=3605").tweetBtnText.text);
	}

	[Fact]
	public void store_and_series_pages_open ()
	{
		Ending ();
		Play ("tap REVIEW", "tap APP1", "tap APP2", "tap OTHER");
		// Each of the four taps is expected to print exactly one url: line.
		Assert.Equal (4, Printed.Split ('\n').Count (line => line.StartsWith ("url: ")));
		Assert.Contains ("url: http://games.example/EscapeRoom/EscapeSeries.html", Printed);
	}

	[Fact]
	public void title_saves_GETAD_and_leaves_for_the_title_scene ()
	{
		Ending ();
		// Command is expected to return false for TITLE. The tap also saves GETAD as 1.
		Assert.False (game.Command ("tap TITLE"));
		Assert.Equal (1, Saved ("GETAD"));
		Assert.Contains ("scene: TitleScene", Printed);
	}

	[Fact]
	public void the_interstitial_shows_and_a_new_one_loads_after_it_closes ()
	{
		Ending ();
		// Both taps count as showings, so a new interstitial must be ready again after the first
		// one closes.
		Play ("tap INT", "tap INT");
		Assert.Equal (2, Printed.Split ('\n').Count (line => line.StartsWith ("ad: interstitial shown")));
	}
}
