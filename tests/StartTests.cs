/*
 * Starts the main scene and the QR_Code scene in fresh folders, checks their first screen, and
 * decodes the PNG each run writes under QrImages with ZXing to compare its text with the expected
 * address.
 */
using System.IO;
using StbImageSharp;
using Xunit;
using ZXing;

namespace Tests
{
	public class StartTests
	{
		static string Decode(string folder)
		{
			// Assert.Single needs exactly one PNG in the run's folder, which is 256 by 256, and
			// Decode gives null when ZXing finds no code.
			string png = Assert.Single(Directory.GetFiles(Path.Combine(folder, "QrImages"), "*.png"));
			ImageResult image = ImageResult.FromMemory(File.ReadAllBytes(png), ColorComponents.RedGreenBlueAlpha);
			var source = new RGBLuminanceSource(image.Data, image.Width, image.Height, RGBLuminanceSource.BitmapFormat.RGBA32);
			Assert.Equal((256, 256), (image.Width, image.Height));
			return new BarcodeReaderGeneric().Decode(source)?.Text;
		}

		[Fact]
		public void MainShowsEmptyScoresClockAndWritesShareQrImage()
		{
			string folder = PlayerRun.NewFolder();
			string screen = PlayerRun.RunIn(folder, "main", "show");
			Assert.Contains("box 20,100 200x200 \"0\"", screen);
			Assert.Contains("box 220,100 200x200 \"0\"", screen);
			Assert.Contains("\"第1节  \\n\"", screen);
			Assert.Contains("\"12:00\"", screen);
			Assert.Contains("button 123,716 200x80 \"开 始\"", screen);
			// Player names each loaded Texture field after the field itself, so A and B are fields
			// of the main scene's scripts.
			Assert.Contains("texture 10,310 200x400 A", screen);
			Assert.Contains("texture 240,310 200x400 B", screen);
			Assert.Equal("http://downloads.example/s/app-share", Decode(folder));
		}

		[Fact]
		public void QrCodeSceneShowsAndWritesItsCode()
		{
			string folder = PlayerRun.NewFolder();
			// The size printed in place of a name marks an unnamed texture built while the scene
			// runs.
			Assert.Contains("texture 100,100 256x256 256x256", PlayerRun.RunIn(folder, "QR_Code", "show"));
			Assert.Equal("http://downloads.example/s/app-qr", Decode(folder));
		}
	}
}
