// Stand-in for the BarcodeWriter of ZXing's Unity binding, which is not served: ZXing.Net's own
// writer does the encoding, and this renderer turns its BitMatrix into Unity's Color32 pixels,
// black and white, bottom row first as Unity's pixel arrays are.
using UnityEngine;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing
{
	public class BarcodeWriter : BarcodeWriter<Color32[]>
	{
		public BarcodeWriter()
		{
			Renderer = new Color32Renderer();
		}
	}

	public class Color32Renderer : IBarcodeRenderer<Color32[]>
	{
		public Color32[] Render(BitMatrix matrix, BarcodeFormat format, string content)
		{
			return Render(matrix, format, content, null);
		}

		public Color32[] Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
		{
			var pixels = new Color32[matrix.Width * matrix.Height];
			for (int y = 0; y < matrix.Height; y++)
				for (int x = 0; x < matrix.Width; x++)
				{
					byte v = matrix[x, y] ? (byte)0 : (byte)255;
					pixels[(matrix.Height - 1 - y) * matrix.Width + x] = new Color32(v, v, v, 255);
				}
			return pixels;
		}
	}
}
