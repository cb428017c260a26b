using System.IO;
using Xunit;

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void MainShowsEmptyScoresClockAndWritesQrImage()
		{
			string folder = PlayerRun.NewFolder();
			string screen = PlayerRun.RunIn(folder, "main", "show");
			Assert.Contains("box 20,100 200x200 \"0\"", screen);
			Assert.Contains("box 220,100 200x200 \"0\"", screen);
			Assert.Contains("\"第1节  \\n\"", screen);
			Assert.Contains("\"12:00\"", screen);
			Assert.Contains("button 123,716 200x80 \"开 始\"", screen);
			Assert.Contains("texture 10,310 200x400 A", screen);
			Assert.Contains("texture 240,310 200x400 B", screen);
			Assert.Single(Directory.GetFiles(Path.Combine(folder, "QrImages"), "*.png"));
		}
	}
}
