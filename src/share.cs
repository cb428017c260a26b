/*
 * Draws the top-left tools button, whose window offers download, quit, help and cancel entries.
 * Download shows a QR code texture built at Start, and help shows the rules text kept in Times.
 * Opening a window sets Times.small_show so Times blocks its own buttons, and the close buttons
 * clear it. Start also saves the QR texture as a PNG under QrImages.
 */
using UnityEngine;

using ZXing;
using ZXing.QrCode;

public class share : MonoBehaviour
{
	public GUISkin demoSkin;
	public Texture bank2;
	public Texture retur1;
	public Texture retur2;
	public Texture retur3;
	protected bool tools_show=false;
	protected bool IsDownLoad=false;
	public Texture2D encoded;
	public string Lastresult;
	public int count=1;
	void Start ()
	{		
		encoded= new Texture2D (256,256);
		for(int i=0;i<count;i++)
		{	
			var guid = System.Guid.NewGuid();
			Lastresult = "http://downloads.example/s/app-share";    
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
	/// Sizes the writer to the texture so the returned Color32 array fits SetPixels32 for that
	/// texture.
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
	void HelpWindow(int windowID)
	{
		GUI.DrawTexture(new Rect(0,0,11*Screen.height/20,Screen.height),bank2);
		// Help text shares Times.scroll_y with the log, so scrolling position carries between the
		// two and is reset on close.
		GUI.Box(new Rect(Screen.height/40,Times.scroll_y,Screen.height/2,5*Screen.height),Times.rules);
		GUI.DrawTexture(new Rect(0,0,11*Screen.height/20,Screen.height/8),retur2);
		GUI.DrawTexture(new Rect(Screen.height/8,Screen.height/50,Screen.height/3.3f,Screen.height/10),retur3);
		GUI.DrawTexture(new Rect(0,Screen.height/80,Screen.height/9,Screen.height/9),retur1);
		if(GUI.Button(new Rect(0,Screen.height/80,Screen.height/9,Screen.height/9),""))
		{
			Times.help_show=false;
			Times.small_show=false;
			Times.scroll_y=Screen.height/6;
		}
	}
	void DownLoadMenu(int windowsID)
	{
		GUI.DrawTexture(new Rect(0,0,Screen.height/2.5f,Screen.height/2.5f), encoded);  
		if(GUI.Button(new Rect(0,16*Screen.height/40,Screen.height/2.5f,Screen.height/10),"Cancel"))  
		{    
			// Cancel clears small_show, which has stayed raised since the tools menu was open;
			// ToolsMenu already cleared tools_show when Download was chosen.
			IsDownLoad=false;
			Times.small_show=false;   
		}
	}
	void ToolsMenu(int windowID)
	{
		if(GUI.Button(new Rect(0,Screen.height/40,Screen.height/3,Screen.height/10),"Download"))
		{
			IsDownLoad=true;
			tools_show=false;			
		}
		if(GUI.Button(new Rect(0,5*Screen.height/40,Screen.height/3,Screen.height/10),"Game over"))
		{
			// Application.Quit ends a built player; in the editor it has no effect.
			Application.Quit();
		}
		if(GUI.Button(new Rect(0,9*Screen.height/40,Screen.height/3,Screen.height/10),"Help me"))
		{
			Times.help_show=true;
			tools_show=false;
		}
		if(GUI.Button(new Rect(0,12*Screen.height/40,Screen.height/3,Screen.height/10),"Cancel"))
		{
			tools_show=false;
			Times.small_show=false;
		}
	}
	void OnGUI()
	{			
		GUI.skin = demoSkin;
		GUI.skin.button.fontSize=Screen.height/20;// 给予按钮的字体大小
		GUI.skin.box.fontSize=Screen.height/35;
		GUI.skin.window.fontSize=Screen.height/20;
		if(GUI.Button(new Rect(Screen.height/80,0,Screen.height/8,Screen.height/8),""))
		{
			tools_show=true;
		}
		// tools_show stays true until a menu entry clears it, so small_show is raised again on
		// every GUI pass while the menu is open.
		if(tools_show)
		{
			Times.small_show=true;
			GUI.Window (0, new Rect(Screen.height/9.5f,Screen.height/3.7f,Screen.height/3,Screen.height/2.5f), ToolsMenu, "");
		}
		if(Times.help_show)
		{
			Times.small_show=true;
			GUI.Window (0, new Rect(0,0,11*Screen.height/20,Screen.height), HelpWindow, "");
		}
		// The download window does not raise small_show itself; it relies on the flag left set by
		// the tools menu that opened it.
		if(IsDownLoad)
		{
			GUI.Window (0, new Rect (Screen.height/9.5f,Screen.height/3.7f, Screen.height/2.5f,Screen.height/2f), DownLoadMenu, "");  
		}
	}
}
