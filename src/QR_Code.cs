/*
 * Encodes one fixed text string as a QR code in a 256x256 texture when the component starts. It
 * saves the texture as a PNG named by a new GUID in a QrImages folder under the data path,
 * creating the folder if needed. OnGUI then draws the same texture as a 256-pixel square.
 */
using UnityEngine;
using ZXing;
using ZXing.QrCode;

public class QR_Code: MonoBehaviour {
	public Texture2D encoded;
	public string Lastresult;
	public int count=1;
	// Use this for initialization
	void Start ()
	{		
		encoded= new Texture2D (256,256);
		for(int i=0;i<count;i++)
		{	
			var guid = System.Guid.NewGuid();
			Lastresult = "http://downloads.example/s/app-qr";    
			if (Lastresult != null) {    
				var color32 = Encode (Lastresult, encoded.width, encoded.height);    
				encoded.SetPixels32 (color32);    
				encoded.Apply ();    
				byte[] encodedBytes = encoded.EncodeToPNG ();   
				if (!System.IO.Directory.Exists (Application.dataPath + "/QrImages")) {    
					System.IO.Directory.CreateDirectory (Application.dataPath + "/QrImages");    
				}    
				string path = Application.dataPath + "/QrImages/" + guid + ".png";    
				System.IO.File.WriteAllBytes (path, encodedBytes);   
			}             
		}
				

	}
	
	/// <summary>
	/// Sizes the ZXing writer to the texture, so the Color32 array it returns has width*height
	/// entries, which is what SetPixels32 expects.
	/// </summary>
	private static Color32[] Encode(string textForEncoding,int width, int height) {    
		var writer = new BarcodeWriter {    
			Format = BarcodeFormat.QR_CODE,    
			Options = new QrCodeEncodingOptions {    
				Height = height,    
				Width = width    
			}    
		};    
		return writer.Write(textForEncoding);    
	} 


	void OnGUI()
	{
		GUI.DrawTexture(new Rect (100f, 100f, 256f, 256f), encoded);
		 
	
	}	

}
