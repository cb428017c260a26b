/*
 * Checks team rosters through the player process: building a team in level_one from main, the tips
 * shown when a field is empty or a team has fewer or more than five starters, editing and deleting
 * rows, adding to a saved team and showing both teams on main. Each test clicks fixed points,
 * types text and checks the item lines that a show prints. AddPlayers and Roster from PlayerRun
 * make up the repeated click sequences.
 */
using Xunit;
using static Tests.PlayerRun;

namespace Tests
{
	public class RosterTests
	{
		/// <summary>
		/// Done at 260,486 lands inside the 94x40 button at 217,466 that the empty-field test
		/// checks.
		/// </summary>
		const string TeamAImage = "click 100 500", Close = "click 60 60", TipOk = "click 210 470", Done = "click 260 486";

		[Fact]
		public void TeamAFiveStartersShowOnMain()
		{
			string screen = Run("main", Roster(TeamAImage, 1), "show");
			Assert.Contains("texture 0,0 440x800 banckground1", screen);
			Assert.Contains("button 20,310 76x76 \"1\"", screen);
			Assert.Contains("button 20,615 76x76 \"5\"", screen);
			Assert.Equal(5, Count(screen, "\"得分：0分\\n犯规：0次\""));
		}

		[Fact]
		public void EmptyFieldTipKeepsEditorOpen()
		{
			string screens = Run("main", TeamAImage, "click 380 60", Done, "show", TipOk, "show");
			Assert.Equal(1, Count(screens, "不能为空"));
			// The editor's button is found in both shows, so the editor stayed open with the tip
			// up and again after TipOk.
			Assert.Equal(2, Count(screens, "button 217,466 94x40 \"完成\""));
		}

		[Fact]
		public void CloseNeedsExactlyFiveStartersMovedToTheFirstSlots()
		{
			string screens = Run("main", TeamAImage, AddPlayers(1, 4),
				Close, "show", TipOk, AddPlayers(5, 3),
				"click 60 640", Close, "show", TipOk, "click 60 240", Close, "show");
			Assert.Equal(1, Count(screens, "不足五人"));
			Assert.Equal(1, Count(screens, "超过五人"));
			// On main, the starter slots step 76 pixels down from y 310, so 6 at 310 and 2 at 386
			// hold the first two slots.
			Assert.Contains("button 20,310 76x76 \"6\"", screens);
			Assert.Contains("button 20,386 76x76 \"2\"", screens);
		}

		[Fact]
		public void EditKeepsTypedTextAndDeleteEmptiesTheRow()
		{
			string screen = Run("main", TeamAImage, AddPlayers(1, 5),
				"click 396 314", "click 290 350", "type 9", Done, "click 396 394", "click 170 486", "show");
			Assert.Contains("button 20,280 80x80 \"29\"", screen);
			Assert.Contains("label 120,280 100x80 \"P2\"", screen);
			Assert.Contains("button 20,360 80x80 \"\"", screen);
			Assert.Contains("label 120,360 100x80 \"\"", screen);
		}

		[Fact]
		public void NewestRowMarkCanBeChanged()
		{
			const string SixthRow = "click 60 640";
			// The same six-player check runs once from main and once from level_one started
			// directly, where the numbers start at 21.
			Assert.Contains("超过五人", Run("main", TeamAImage, AddPlayers(1, 6), SixthRow, Close, "show"));
			Assert.Contains("超过五人", Run("level_one", AddPlayers(21, 6), SixthRow, Close, "show"));
		}

		[Fact]
		public void ReturningToASavedTeamAddsAfterItsLastPlayer()
		{
			string screen = Run("main", Roster(TeamAImage, 1), "click 50 750", AddPlayers(6, 1), "show");
			Assert.Contains("button 20,600 80x80 \"6\"", screen);
			Assert.DoesNotContain("button 20,680", screen);
		}

		[Fact]
		public void TeamBRosterShowsBesideTeamA()
		{
			string screen = Run("main", Roster("click 50 750", 1), Roster("click 340 500", 21), "show");
			Assert.Contains("button 20,310 76x76 \"1\"", screen);
			Assert.Contains("button 240,310 76x76 \"21\"", screen);
			Assert.Contains("button 240,615 76x76 \"25\"", screen);
			// Ten empty score labels are shown, five for each team's starters.
			Assert.Equal(10, Count(screen, "\"得分：0分\\n犯规：0次\""));
		}

		[Fact]
		public void DragScrollsTheListWithinItsLimits()
		{
			string screens = Run("level_one", "press 200 600", "move 200 400", "wait 1", "show", "wait 5", "release", "show",
				"press 200 200", "move 200 600", "wait 5", "release", "show");
			// The list window is 1200 high on an 800-high screen, so it can rise at most 400: -400
			// is its upper limit and 0 its lower limit.
			Assert.Contains("window 0,-120 440x1200", screens);
			Assert.Contains("window 0,-400 440x1200", screens);
			Assert.Contains("window 0,0 440x1200", screens);
		}
	}
}
