/*
 * Checks scoring on the main scene: picking a player, choosing a score or foul option, then
 * confirming, cancelling or undoing it. Each test first builds team A with Roster and reads the
 * team totals, the player labels and the log window from the printed screens. The undo tests check
 * that only the player confirmed last can be undone, and only once.
 */
using Xunit;
using static Tests.PlayerRun;

namespace Tests
{
	public class ScoringTests
	{
		/// <summary>
		/// The points fall in the controls the first test asserts: PlusOne at 200,335 is inside the
		/// 160x30 toggle at 153,321, and PlusTwo at 200,398 is inside the one at 153,382.
		/// </summary>
		const string PlusOne = "click 200 335", PlusTwo = "click 200 398", PlusThree = "click 200 455", Foul = "click 200 550",
			Undo = "click 220 610", Cancel = "click 125 690", Confirm = "click 300 690",
			FirstA = "click 150 340", SecondA = "click 150 420", ThirdA = "click 150 500";
		static readonly string[] TeamA = Roster("click 100 500", 1);

		[Fact]
		public void ConfirmAddsToPlayerTeamAndLog()
		{
			string screens = Run("main", TeamA, Roster("click 400 750", 21),
				FirstA, PlusOne, PlusTwo, "show", Confirm,
				SecondA, Foul, Confirm,
				ThirdA, PlusTwo, Cancel,
				"click 320 340", PlusThree, Confirm, "click 370 50", "show");
			// After clicking +1 and then +2, +1 reads off and +2 reads on, so only one score
			// option stays chosen.
			Assert.Contains("toggle 153,321 160x30 \"得分：+1\" off", screens);
			Assert.Contains("toggle 153,382 160x30 \"得分：+2\" on", screens);
			// Team A totals 2 and team B totals 3, so the +2 that was cancelled for the third
			// player was not added.
			Assert.Contains("box 20,100 200x200 \"2\"", screens);
			Assert.Contains("box 220,100 200x200 \"3\"", screens);
			Assert.Contains("label 90,310 120x76 \"得分：2分\\n犯规：0次\"", screens);
			Assert.Contains("label 90,386 120x76 \"得分：0分\\n犯规：1次\"", screens);
			Assert.Contains("label 90,462 120x76 \"得分：0分\\n犯规：0次\"", screens);
			Assert.Contains("label 320,310 120x76 \"得分：3分\\n犯规：0次\"", screens);
			Assert.Contains("1号球员P1在第1节12:0得2分\\n2号球员P2在第1节12:0犯规一次\\n21号球员P21在第1节12:0得3分\\n", screens);
		}

		[Fact]
		public void UndoReversesOnlyThePlayerLastConfirmed()
		{
			string screens = Run("main", TeamA, FirstA, PlusThree, Confirm, SecondA, Undo, Cancel, "show",
				FirstA, Undo, "click 370 50", "show");
			Assert.Contains("box 20,100 200x200 \"3\"", screens);
			Assert.Contains("label 90,310 120x76 \"得分：3分\\n犯规：0次\"", screens);
			Assert.Contains("box 20,100 200x200 \"0\"", screens);
			Assert.Contains("得3分\\n裁判员撤销了上次记录\\n", screens);
		}

		[Fact]
		public void SecondUndoChangesNothing()
		{
			string screen = Run("main", TeamA, FirstA, PlusTwo, Confirm, FirstA, Undo, FirstA, Undo, "show");
			Assert.Contains("box 20,100 200x200 \"0\"", screen);
			Assert.Contains("label 90,310 120x76 \"得分：0分\\n犯规：0次\"", screen);
		}

		[Fact]
		public void EmptyConfirmLeavesThatPlayerNothingToUndo()
		{
			// The second player's empty confirm still counts as the last one confirmed, so the
			// undo that follows leaves team A at 3.
			string screen = Run("main", TeamA, FirstA, PlusThree, Confirm, SecondA, Confirm, SecondA, Undo, "show");
			Assert.Contains("box 20,100 200x200 \"3\"", screen);
			Assert.Contains("label 90,386 120x76 \"得分：0分\\n犯规：0次\"", screen);
		}
	}
}
