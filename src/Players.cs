/*
 * Edits one team's roster at a time, chosen by Plan.A_write, in 25-slot static arrays where slots
 * 0-11 belong to team A and 12-23 to team B. Start either clears the team or resumes it. Update
 * turns mouse drags into a scroll offset, and OnGUI recolours every slot from its order mark
 * before opening ListWindow, with EditWindow or TipWindow over it when insert_player or tip is
 * set. All of them share k: ListWindow draws rows up to k and EditWindow writes into slot k, while
 * a row edit parks the list end in old_k until Done or Delete. Closing with exactly five starters
 * sets the team's Show flag and loads the main scene.
 */
using UnityEngine;
using System.Security.Cryptography;

public class Players : MonoBehaviour {

	public Texture B;
	public Texture A;
	public Texture paper;
	public Texture banck2;
	public Texture bule;
	public Texture blank;
	public Texture red;
	public Texture banckgrand;
	public Texture insert_players;
	public Texture closs;
	public Texture shan;
	public Texture shan1;

    /// <summary>
    /// Per-slot textures. color is rebuilt from order on every OnGUI call, and clear holds the
    /// image drawn at each row's edit button, set in Start (shan1 for A slots, shan for B).
    /// </summary>
    public static Texture[] color = new Texture[25];
    public static Texture[] clear = new Texture[25];
	/// <summary>
	/// Parallel per-player arrays indexed by slot. They are static, so they keep their contents
	/// when Application.LoadLevel changes scenes, which lets a team be reopened later. No loop here
	/// touches slot 24.
	/// </summary>
	public static string[] order=new string[25];
	public static string[] username=new string[25];
	public static string[] number=new string[25];
	public static int[] foul=new int[25];
	public static int[] score=new int[25];
	public string tips=string.Empty;
	/// <summary>
	/// Index of the last row shown for the current team. With no rows it sits one below the team's
	/// first slot (-1 for A, 11 for B), and EditWindow edits slot k.
	/// </summary>
	protected static int k;
	protected float press_y;
	protected float drag_y;
	protected float scroll_y;

	/// <summary>
	/// List end saved while k is borrowed to edit an existing row; it is restored when the edit
	/// window closes.
	/// </summary>
	protected static int old_k=0;
	/// <summary>
	/// Modify marks an edit of an existing row rather than a new one. insert_player shows the edit
	/// window, and Show_A or Show_B records that a team was closed with five starters. tip shows
	/// TipWindow, and small_show draws the reduced list copy and the banck2 overlay.
	/// </summary>
	public static bool Modify=false;
	public static bool insert_player=false;
	public static bool Show_A=false;
	public static bool Show_B=false;
	public static bool tip=false;
	public  static bool small_show=false;
	public GUISkin skins;
	/// <summary>
	/// Set when a row has just been added, so that ListWindow assigns the row's default order mark
	/// once and then clears the flag.
	/// </summary>
	public static bool insert=false;

	public Texture A_write;
	public Texture B_write;
	public Texture A_write_1;
	public Texture B_write_1;

	/// <summary>
	/// A team whose Show flag is still false starts empty; once its flag is set, its slots are kept
	/// and k points at its last filled slot.
	/// </summary>
	void Start () {

		// The scan loops have no increment part; k-- in the body does the stepping, and they stop
		// at -1 for A or 11 for B when the team is empty. For example, A with slots 0-3 filled
		// stops at k=3.
		if(Plan.A_write&&Show_A==false)
			k=-1;
		else if(Plan.A_write&&Show_A==true)
		   	for(k=11;k>=0&&number[k]==string.Empty&&username[k]==string.Empty;)
				k--;
		else if(Plan.A_write==false&&Show_B==false)
			k=11;
		else if(Plan.A_write==false&&Show_B==true)
			for(k=23;k>11&&number[k]==string.Empty&&username[k]==string.Empty;)
				k--;


		// Only a team not yet closed is reset. Every slot starts with the substitute mark, the
		// blank colour and zero score and foul.
		if(Plan.A_write&&Show_A==false)
		{
		for(int i=0;i<=11;i++)
			{
            clear[i]=shan1;
			color[i]=blank;
			order[i]="替补";
			username[i]=string.Empty;
			number[i]=string.Empty;
			foul[i]=0;
			score[i]=0;
			}
		}

		if(Plan.A_write==false&&Show_B==false)
		{
			for(int i=12;i<=23;i++)
			{
            clear[i]=shan;
			color[i]=blank;
			order[i]="替补";
			username[i]=string.Empty;
			number[i]=string.Empty;
			foul[i]=0;
			score[i]=0;
			}
		}
		insert=false;
	}
	
	/// <summary>
	/// Drag scrolling: drag_y is the distance from the press point and is subtracted every frame, so
	/// the list scrolls faster the further the finger is held from where it pressed.
	/// </summary>
	void Update () {
		// Upper limit: the list window never starts below the top of the screen.
		if(scroll_y>0)
			scroll_y=0;
		// Lower limit: with height 800, once scroll_y drops below -8000 it is held at -8000, so
		// the window top sits at y = -400 (scroll_y is divided by 20 when drawn).
		if(scroll_y/20 < -Screen.height/2)
			scroll_y=-10*Screen.height;
			

				// Mouse y grows upward, so dragging up gives a positive drag_y, which lowers
				// scroll_y and moves the window up. Holding 50 px above the press point for 10
				// frames moves scroll_y by -500 and the window by -25 px.
				if(Input.GetMouseButtonDown(0))
				{
					press_y=Input.mousePosition.y;
				}

				if(Input.GetMouseButton(0))
				{
				drag_y=Input.mousePosition.y-press_y;
				}

				if(Input.GetMouseButtonUp(0))
				{
					drag_y=0;
				}
				
				
                 scroll_y=scroll_y-drag_y;
	}
	
	/// <summary>
	/// The text fields write straight into number[k] and username[k] on each pass, so there is
	/// nothing to commit; Done only checks that both are filled before closing.
	/// </summary>
	private void EditWindow(int windowID)
	{
         if(Plan.A_write)
		     GUI.DrawTexture(new Rect(0,0,Screen.height/3,Screen.height/2.5f),A_write);
		 if(Plan.A_write==false)
			 GUI.DrawTexture(new Rect(0,0,Screen.height/3,Screen.height/2.5f),B_write);
        GUI.Label(new Rect(Screen.height/80,(Screen.height/7),Screen.height/8.5f,(Screen.height/20)),string.Empty);
		GUI.Label(new Rect(Screen.height/80,Screen.height/4.5f,Screen.height/8.5f,(Screen.height/20)),string.Empty);
		// Each field is limited to 15 characters.
		number[k]=GUI.TextField(new Rect(1.3f*Screen.height/8f,(Screen.height/7),Screen.height/5,(Screen.height/20)),number[k],15);
		username[k]=GUI.TextField(new Rect(1.1f*Screen.height/8f,Screen.height/4.5f,Screen.height/5,(Screen.height/20)),username[k],15);


		if(GUI.Button(new Rect(Screen.height/6,Screen.height/3.2f,Screen.height/8.5f,(Screen.height/20)),"完成"))
		{
			// If either field is empty the window stays open and a tip is raised. insert_player
			// stays true, so the edit window is still there once the tip is dismissed.
			if(number[k]==string.Empty||username[k]==string.Empty)
			{
				tips="  \n  您添加的球员\n编号与球员姓名\n不能为空.....";
				tip=true;
			}

			else
			{
				insert_player=false;
				small_show=false;
			// Restoring old_k returns k to the list end after an earlier row was edited; for a new
			// row k already is the list end.
			if(Modify)
			{
			k=old_k;
			Modify=false;
			}
			}
		}

		// Delete blanks the slot but does not move later rows or lower k.
		if(GUI.Button(new Rect(Screen.height/20,Screen.height/3.2f,Screen.height/8.5f,(Screen.height/20)),"删除"))
		{
			order[k]="替补";
			username[k]=string.Empty;
			number[k]=string.Empty;
			foul[k]=0;
			score[k]=0;
			insert_player=false;
			small_show=false;
			if(Modify)
			{
			k=old_k;
			Modify=false;
			}
		}
	}

	private void TipWindow(int windowID)
	{
         if(Plan.A_write)
		     GUI.DrawTexture(new Rect(0,0,Screen.height/3,Screen.height/2.5f),A_write_1);
		 if(Plan.A_write==false)
			 GUI.DrawTexture(new Rect(0,0,Screen.height/3,Screen.height/2.5f),B_write_1);

		GUI.Label(new Rect(0,0,Screen.height/3,Screen.height/3),tips);
		if(GUI.Button(new Rect(Screen.height/9,Screen.height/3.5f,Screen.height/8,Screen.height/15),"知道了"))
		{
			// The empty-field tip comes from the edit window, which is still open, so small_show
			// stays set. Any other tip comes from the close button and clears small_show as well.
			if(tips=="  \n  您添加的球员\n编号与球员姓名\n不能为空.....")
		        tip=false;
			else
		      {
				small_show=false;
				tip=false;}
		}
	}

	/// <summary>
	/// The window's top follows scroll_y/20, and rows sit one tenth of the screen height apart,
	/// starting at 2.5 tenths.
	/// </summary>
	private void ListWindow(int windowID)
	{
		 GUI.DrawTexture(new Rect(0,0,11*Screen.height/20,1.5f*Screen.height),banckgrand);
		 GUI.DrawTexture(new Rect(Screen.height/40,2.8f*Screen.height/19,Screen.height/2,1.5f*Screen.height),paper);
		GUI.skin.label.fontSize=Screen.height/35;
		GUI.Label(new Rect(Screen.height/40,3.5f*Screen.height/19,Screen.height/8,Screen.height/20),"选择上场");
		GUI.Label(new Rect(7*Screen.height/40,3.5f*Screen.height/19,Screen.height/10,Screen.height/20),"姓名");
		GUI.Label(new Rect(11*Screen.height/40,3.5f*Screen.height/19,Screen.height/10,Screen.height/20),"得分");
		GUI.Label(new Rect(15*Screen.height/40,3.5f*Screen.height/19,Screen.height/10,Screen.height/20),"犯规");
		GUI.skin.label.fontSize=Screen.height/25;

		if(Plan.A_write)
	    {
			GUI.DrawTexture(new Rect(Screen.height/7f,Screen.height/25,Screen.height/4,Screen.height/12),A);
		    GUI.Box(new Rect(Screen.height/7f,Screen.height/25,Screen.height/4,Screen.height/12),"队伍 A");
		}

		else
		if(Plan.A_write==false)
		{
			GUI.DrawTexture(new Rect(Screen.height/7f,Screen.height/25,Screen.height/4,Screen.height/12),B);
		GUI.Box(new Rect(Screen.height/7f,Screen.height/25,Screen.height/4,Screen.height/12),"队伍 B");
		}

		GUI.DrawTexture(new Rect(4.3f*Screen.height/10,Screen.height/40,Screen.height/10,Screen.height/10),insert_players);

		// The add button always sets small_show, but it advances k and opens the edit window only
		// while the team has fewer than 12 rows (k below 11 for A, below 23 for B).
		if(GUI.Button(new Rect(4.3f*Screen.height/10,Screen.height/40,Screen.height/10,Screen.height/10),string.Empty))
		{
			small_show=true;
			if(k<11&&Plan.A_write)
			{
				insert=true;
				k++;
				insert_player=true;
			}

			else if(k<23&&Plan.A_write==false)
			{
				insert=true;
				k++;
				insert_player=true;
			}
		}
		
		GUI.DrawTexture(new Rect(Screen.height/40,Screen.height/40,Screen.height/10,Screen.height/10),closs);
		if(GUI.Button(new Rect(Screen.height/40,Screen.height/40,Screen.height/10,Screen.height/10),string.Empty))
		{
			// Counts starter marks only in the current team's slots. Exactly five are required;
			// fewer or more shows a tip and keeps this scene.
			int first_a=0,first_b=0;
			if(Plan.A_write)
			{
			for(int i=0;i<=11;i++)
			{if(order[i]=="首发")
				first_a++;
			}
			if(first_a==5)
			{
		       Show_A=true;
	           // The static arrays and the Show flag outlive this load, which is what lets Start
	           // resume the team when it is reopened.
	           Application.LoadLevel("main");
			}
			else if(first_a<5)
			     {
				     tips="\n    您的场上队员\n不足五人，请重\n 新进行整理";
                     tip=true;
				 }
			else if(first_a>5)
			     {
				     tips="\n    您的场上队员\n超过五人，请重\n 新进行整理";
                     tip=true;
				 }
			}


			else if(Plan.A_write==false)
			{
			for(int i=12;i<=23;i++)
			{if(order[i]=="首发")
				first_b++;
			}
			if(first_b==5)
			{
		       Show_B=true;
	           Application.LoadLevel("main");
			}
			else if(first_b<5)
			     {
				     tips="\n    您的场上队员\n 不足五人，请重\n 新进行整理";
                     tip=true;
				 }
			else if(first_b>5)
			     {
				     tips="\n    您的场上队员\n 超过五人，请重\n 新进行整理";
                     tip=true;
				 }
			}
		}

   
		// A new row takes the starter mark in the first five positions (0-4) and the substitute
		// mark after that, once, so the user can change it afterwards.
		if(Plan.A_write&&Show_A==false&&insert==true&&k<=11)
		  {
			  if(k<=4)
				  order[k]="首发";
			  else if(k>4&&k<=11)
				  order[k]="替补";
			insert=false;
			GUI.DrawTexture(new Rect(Screen.height/40,(k+2.5f)*Screen.height/10,Screen.height/10,Screen.height/10),color[k]);
			GUI.Button(new Rect(Screen.height/40,(k+2.5f)*Screen.height/10,Screen.height/10,Screen.height/10),number[k]);
			GUI.Label(new Rect((6f*Screen.height/40),(k+2.5f)*Screen.height/10,2.5f*Screen.height/20,Screen.height/10),username[k]);
			GUI.Label(new Rect((11*Screen.height/40),(k+2.5f)*Screen.height/10,Screen.height/10,Screen.height/10),score[k].ToString());
			GUI.Label(new Rect((15*Screen.height/40),(k+2.5f)*Screen.height/10,Screen.height/10,Screen.height/10),foul[k].ToString());
            GUI.DrawTexture(new Rect((18.5f*Screen.height/40),(k+2.6f)*Screen.height/10,Screen.height/15,Screen.height/15),clear[k]);
	      }

		
		// Each row's number button toggles the row between starter and substitute. The small
		// button at the right borrows k so that EditWindow edits that row.
		if(Plan.A_write)
		{
		for(int i=0;i<=k;i++)
		{
			GUI.DrawTexture(new Rect(Screen.height/40,(i+2.5f)*Screen.height/10,Screen.height/10,Screen.height/10),color[i]);
			if(GUI.Button(new Rect(Screen.height/40,(i+2.5f)*Screen.height/10,Screen.height/10,Screen.height/10),number[i]))
			{
				if(order[i]=="首发")
					order[i]="替补";
				 else if(order[i]=="替补")
					order[i]="首发";
			}

			GUI.Label(new Rect((6f*Screen.height/40),(i+2.5f)*Screen.height/10,2.5f*Screen.height/20,Screen.height/10),username[i]);
			GUI.Label(new Rect((11*Screen.height/40),(i+2.5f)*Screen.height/10,Screen.height/10,Screen.height/10),score[i].ToString());
			GUI.Label(new Rect((15*Screen.height/40),(i+2.5f)*Screen.height/10,Screen.height/10,Screen.height/10),foul[i].ToString());
			GUI.DrawTexture(new Rect((18.5f*Screen.height/40),(i+2.6f)*Screen.height/10,Screen.height/15,Screen.height/15),clear[k]);

			if(GUI.Button(new Rect((18.5f*Screen.height/40),(i+2.6f)*Screen.height/10,Screen.height/15,Screen.height/15),string.Empty))
			{
				// old_k saves the list end before k is pointed at row i.
				Modify=true;
				old_k=k;
				small_show=true;
				insert_player=true;
				k=i;
			}
		}

		// Moves starters listed in positions 5-11 into substitute positions among 0-4. The swap
		// carries order, name, number, score and foul but not color, which OnGUI recomputes from
		// order. The inner loop continues after a swap, so with starters at 5 and 7, row 0 takes
		// the player from 5, then the one from 7, and the player from 5 lands at 7 still marked
		// starter. This runs on every GUI pass, so a toggle is re-sorted at once.
		for (int i=0;i<=4;i++)
		{
			if(order[i]=="替补")
			{
				string _number;
                string _username;
                string _order;
                int _score, _foul;
				for(int j=5;j<=11;j++)
				{
					if(order[j]=="首发")
					{
                        _order=order[i];
						order[i]=order[j];
						order[j]=_order;

                        _username=username[i];
						username[i]=username[j];
						username[j]=_username;

                        _number=number[i];
						number[i]=number[j];
						number[j]=_number;

						_score=score[i];
						score[i]=score[j];
						score[j]=_score;

						_foul=foul[i];
						foul[i]=foul[j];
						foul[j]=_foul;
					}
				}
			}
		}
		}
		else

		if(Plan.A_write==false&&Show_B==false&&insert==true&&k<=23)
		{
			  // Same default as for team A shifted by 12: slots 12-16 are team B's first five
			  // positions.
			  if(k<=16)
				  order[k]="首发";
			  else if(k>16&&k<=23)
				  order[k]="替补";
			insert=false;
			// k-9.5 puts slot 12 at 2.5 tenths, the same height as team A's slot 0.
			GUI.DrawTexture(new Rect(Screen.height/40,(k-9.5f)*Screen.height/10,Screen.height/10,Screen.height/10),color[k]);
			GUI.Button(new Rect(Screen.height/40,(k-9.5f)*Screen.height/10,Screen.height/10,Screen.height/10),number[k]);
			GUI.Label(new Rect((6f*Screen.height/40),(k-9.5f)*Screen.height/10,2.5f*Screen.height/20,3*Screen.height/10),username[k]);
			GUI.Label(new Rect((11*Screen.height/40),(k-9.5f)*Screen.height/10,Screen.height/10,3*Screen.height/10),score[k].ToString());
			GUI.Label(new Rect((15*Screen.height/40),(k-9.5f)*Screen.height/10,Screen.height/10,3*Screen.height/10),foul[k].ToString());
			GUI.DrawTexture(new Rect((18.5f*Screen.height/40),(k-9.4f)*Screen.height/10,Screen.height/15,Screen.height/15),clear[k]);
		}

		if(Plan.A_write==false)
		{
			for(int i=12;i<=k;i++)
		{
			GUI.DrawTexture(new Rect(Screen.height/40,(i-9.5f)*Screen.height/10,Screen.height/10,Screen.height/10),color[i]);
			if(GUI.Button(new Rect(Screen.height/40,(i-9.5f)*Screen.height/10,Screen.height/10,Screen.height/10),number[i]))
			{
				if(order[i]=="首发")
					order[i]="替补";
				 else if(order[i]=="替补")
					order[i]="首发";
			}

			GUI.Label(new Rect((6f*Screen.height/40),(i-9.5f)*Screen.height/10,2.5f*Screen.height/20,Screen.height/10),username[i]);
			GUI.Label(new Rect((11*Screen.height/40),(i-9.5f)*Screen.height/10,Screen.height/10,Screen.height/10),score[i].ToString());
			GUI.Label(new Rect((15*Screen.height/40),(i-9.5f)*Screen.height/10,Screen.height/10,Screen.height/10),foul[i].ToString());
			GUI.DrawTexture(new Rect((18.5f*Screen.height/40),(i-9.4f)*Screen.height/10,Screen.height/15,Screen.height/15),clear[k]);


			if(GUI.Button(new Rect((18.5f*Screen.height/40),(i-9.4f)*Screen.height/10,Screen.height/15,Screen.height/15),string.Empty))
			{
				Modify=true;
				old_k=k;
				small_show=true;
				insert_player=true;
				k=i;
			}
		}

			// Same reordering as for team A, with 12-16 as the first five and 17-23 as the bench.
			for (int i=12;i<=16;i++)
		{
		if(order[i]=="替补")
		{
			string _number;
			string _username;
			string _order;
			int _score,_foul;
			for(int j=17;j<=23;j++)
			{
				if(order[j]=="首发")
				{
					_order=order[i];
						order[i]=order[j];
						order[j]=_order;

					_username=username[i];
						username[i]=username[j];
						username[j]=_username;

						_number=number[i];
						number[i]=number[j];
						number[j]=_number;

							_score=score[i];
						score[i]=score[j];
						score[j]=_score;

						_foul=foul[i];
						foul[i]=foul[j];
						foul[j]=_foul;
				}
			}
		 }
		}
		}
	}

	 /// <summary>
	 /// Font sizes scale with Screen.height, so the layout keeps its proportions on any screen.
	 /// </summary>
	 void OnGUI() {
        GUI.skin=skins;
		GUI.skin.box.fontSize=Screen.height/20;
		GUI.skin.label.fontSize=Screen.height/25;
		GUI.skin.textField.fontSize=Screen.height/25;
		GUI.skin.button.fontSize=Screen.height/25;
		GUI.skin.window.fontSize=Screen.height/30;


// While adding, editing or showing a tip, a smaller copy of the current team's rows is drawn at
// the left. Its buttons are drawn, but their clicks are ignored.
if(small_show)
{

GUI.skin.label.fontSize=Screen.height/40;
GUI.Label(new Rect(0,3.5f*Screen.height/19,Screen.height/5,Screen.height/20),"选择上场");
		GUI.Label(new Rect(8*Screen.height/40,3.5f*Screen.height/19,Screen.height/10,Screen.height/20),"姓名");
		GUI.Label(new Rect(12*Screen.height/40,3.5f*Screen.height/19,Screen.height/10,Screen.height/20),"得分");
		GUI.Label(new Rect(17*Screen.height/40,3.5f*Screen.height/19,Screen.height/10,Screen.height/20),"犯规");
		GUI.skin.label.fontSize=Screen.height/25;

	if(Plan.A_write)
		{
        GUI.Box(new Rect(Screen.height/40,Screen.height/40,Screen.height/2,Screen.height/8),"队伍 A：" );

			for(int i=0;i<=k;i++)
			{
		GUI.DrawTexture(new Rect((1*Screen.height/20),(i+2.5f)*Screen.height/10,Screen.height/10,Screen.height/10),color[i]);
			GUI.Button(new Rect((1*Screen.height/20),(i+2.5f)*Screen.height/10,Screen.height/10,Screen.height/10),number[i]);
			GUI.Label(new Rect((7*Screen.height/40),(i+2.5f)*Screen.height/10,2.5f*Screen.height/20,Screen.height/10),username[i]);
			GUI.Label(new Rect((12*Screen.height/40),(i+2.5f)*Screen.height/10,Screen.height/10,Screen.height/10),score[i].ToString());
			GUI.Label(new Rect((17*Screen.height/40),(i+2.5f)*Screen.height/10,Screen.height/10,Screen.height/10),foul[i].ToString());
			}
		}
		else if(Plan.A_write==false)
		{
			GUI.Box(new Rect(Screen.height/40,Screen.height/40,Screen.height/2,Screen.height/7),"队伍 B：" );
			for(int i=12;i<=k;i++)
			{
		GUI.DrawTexture(new Rect((1*Screen.height/20),(i-9.5f)*Screen.height/10,Screen.height/10,Screen.height/10),color[i]);
			GUI.Button(new Rect((1*Screen.height/20),(i-9.5f)*Screen.height/10,Screen.height/10,Screen.height/10),number[i]);
			GUI.Label(new Rect((8*Screen.height/40),(i-9.5f)*Screen.height/10,2.5f*Screen.height/20,Screen.height/10),username[i]);
			GUI.Label(new Rect((13*Screen.height/40),(i-9.5f)*Screen.height/10,Screen.height/10,Screen.height/10),score[i].ToString());
			GUI.Label(new Rect((17*Screen.height/40),(i-9.5f)*Screen.height/10,Screen.height/10,Screen.height/10),foul[i].ToString());
			}
		}
}

		// Colours follow the order marks on each pass: starters get bule for A and red for B, and
		// everyone else gets blank. This is why the swaps in ListWindow need not move color.
		for (int i=0;i<=11;i++)
		 {
			 if(order[i]=="首发")
				 color[i]=bule;
	                         
			 else
				color[i]=blank;

		 }
		for (int i=12;i<=23;i++)
		 {
			 if(order[i]=="首发")
				 color[i]=red;
	                 
			 else
				color[i]=blank;
	                 
				    }

		GUI.Window(0, new Rect(0f,(scroll_y/20),11*Screen.height/20,1.5f*Screen.height),ListWindow,string.Empty);

		if(insert_player)
	    GUI.Window(0, new Rect(Screen.height/9.5f,Screen.height/3.7f,Screen.height/3,Screen.height/2.5f),EditWindow,string.Empty);

		
		// An open tip forces small_show on every pass, so the reduced list stays visible while the
		// tip shows.
		if(tip)
		{
		small_show=true;
	    GUI.Window(0, new Rect(Screen.height/9.5f,Screen.height/3.7f,Screen.height/3,Screen.height/2.5f), TipWindow,string.Empty);
		}

	    if(small_show)
		  GUI.DrawTexture(new Rect(Screen.height/40,0,Screen.height/2,Screen.height),banck2);
     }
}
