/*
 * Drives the main scene in a separate player process and checks the printed screens for the game
 * clock, its pause, the change of sections, the end of a game, the log window, the tools menu and
 * the Escape key. Each test sends clicks at fixed screen points, waits in seconds and show
 * commands, then searches the joined output for items in the player's format: kind, x,y, width x
 * height and text. Some checks count matches, because each show prints the whole screen again and
 * a value must appear a set number of times.
 */
using System.Linq;
using Xunit;
using static Tests.PlayerRun;

namespace Tests
{
	public class MainScreenTests
	{
		/// <summary>
		/// Points use screen coordinates with y counted from the top, so StartButton at 200,750
		/// falls inside the 200x80 button at 123,716 that the tests assert.
		/// </summary>
		const string StartButton = "click 200 750", Tools = "click 60 50", ToolsCancel = "click 200 510", Back = "click 40 50";
		/// <summary>
		/// Each wait 722 runs 7220 frames of 0.1 s, which is two seconds longer than a 12:00 clock,
		/// so every period runs out before the next StartButton click.
		/// </summary>
		static readonly string[] ThreePeriods = Enumerable.Repeat(new[] { StartButton, "wait 722" }, 3).SelectMany(c => c).ToArray();

		[Fact]
		public void ClockCountsDownPausesAndPlaysOnWhenTied()
		{
			string screens = Run("main", StartButton, "wait 3", "show", StartButton, "wait 2", "show",
				StartButton, "wait 720", "show", ThreePeriods, "show");
			// 11:57 appears in two shows: the first comes after three seconds of play, and the
			// second comes after the next StartButton click and a two-second wait in which the
			// clock did not move.
			Assert.Equal(2, Count(screens, "label 154,20 133x80 \"11:57\""));
			Assert.Contains("button 123,716 200x80 \"暂 停\"", screens);
			Assert.Contains("label 154,0 133x80 \"第2节  \\n\"", screens);
			Assert.Contains("label 154,20 133x80 \"12:00\"", screens);
			Assert.Contains("本场结束\n", screens);
			Assert.Contains("label 154,0 133x100 \"第5节  \\n5:0\"", screens);
		}

		[Fact]
		public void GameEndsAfterFourthSectionWhenTotalsDiffer()
		{
			string screen = Run("main", Roster("click 100 500", 1), "click 150 340", "click 200 335", "click 300 690",
				StartButton, "wait 722", ThreePeriods, "show");
			Assert.Contains("label 154,0 133x100 \"比赛结束\"", screen);
		}

		[Fact]
		public void LogWindowListsRecordsScrollsAndCloses()
		{
			string[] plusTwo = { "click 150 340", "click 200 398", "click 300 690" };
			string screens = Run("main", Roster("click 100 500", 1), plusTwo, plusTwo, "click 370 50", "show",
				"press 200 600", "move 200 400", "wait 1", "release", "show", Back, "show");
			Assert.Contains("box 20,133 400x4000 \"1号球员P1在第1节12:0得2分\\n1号球员P1在第1节12:0得2分\\n\"", screens);
			Assert.Contains("box 20,-107 400x4000", screens);
			// Two of the three shows print this window, so Back closed it before the last show.
			Assert.Equal(2, Count(screens, "window 0,0 440x800 \" \""));
		}

		[Fact]
		public void ToolsMenuDownloadHelpCancelAndGameOver()
		{
			string screens = Run("main", Tools, "click 200 270", "show", "click 200 570",
				Tools, "click 200 430", "show", Back, "show", Tools, "click 200 356", "show");
			Assert.Contains("  texture 84,216 320x320 256x256", screens);
			Assert.Equal(1, Count(screens, "button 84,536 320x80 \"Cancel\""));
			Assert.Equal(1, Count(screens, "box 20,133 400x4000 \"一.软件使用方法"));
			Assert.DoesNotContain("\"Download\"", screens);
			Assert.Equal(3, Count(screens, "banckground1"));
		}

		[Fact]
		public void BackKeyDimsAndBlocksUntilToolsCancel()
		{
			string screens = Run("main", "key Escape", StartButton, "wait 2", "show", Tools, ToolsCancel, StartButton, "wait 2", "show");
			Assert.Equal(1, Count(screens, "texture 0,0 533x800 banck2"));
			Assert.Equal(1, Count(screens, "label 154,20 133x80 \"12:00\""));
			Assert.Contains("button 123,716 200x80 \"暂 停\"", screens);
		}
	}
}
