/*
 * Draws a two-team basketball scoreboard with Unity's immediate-mode GUI: team totals, each side's
 * starting players, and a popup that records one player's points or foul. OnGUI runs on every GUI
 * pass. Clicking a starter's panel stores that player's index in num and sets WindowShow, and the
 * popup then draws through ScoreWindow, which edits Players.score, Players.foul and the team
 * totals. State is shared through statics with Players and Times: Times.small_show marks the popup
 * as open and blocks the other buttons, and Times.Record_new1 receives a text line for each
 * action. select_old and name_old remember the last confirmed action so that one undo can reverse
 * it.
 */
using UnityEngine;
public class Plan : MonoBehaviour{
	public GUISkin main_skin1;
	public GUISkin main_skin2;
	public Texture OK;
	public Texture Revoke;
	public Texture A;
	public Texture B;
	/// <summary>
	/// Team totals are static, so they outlive this component when Application.LoadLevel swaps
	/// scenes. Player indices 0 to 11 feed total_score_1 and 12 to 23 feed total_score_2.
	/// </summary>
	public static int total_score_1=0;
	public static int total_score_2=0;
	/// <summary>
	/// Index into the Players arrays for the player whose popup is open. OnGUI sets it before
	/// WindowShow turns on.
	/// </summary>
	public static int num = 0;
	/// <summary>
	/// Last confirmed action: 1, 2 or 3 for points, 4 for a foul, 0 when there is nothing to undo.
	/// </summary>
	public static int select_old=0;
	/// <summary>
	/// Picks the skin for the popup: 1 after clicking a team A panel, 2 after a team B panel.
	/// </summary>
	public static int skin_number=1;
	/// <summary>
	/// Username of the player of the last confirm. Undo only acts when the open popup belongs to
	/// that same username.
	/// </summary>
	static protected string name_old=string.Empty;
	public static bool WindowShow=false;
	public static bool one=false;
	public static bool two=false;
	public static bool three=false;
	public static bool foul=false;
	public static bool A_write=false;
	/// <summary>
	/// Clears the choice toggles, so a reloaded scene does not reopen the popup with an old
	/// selection.
	/// </summary>
	void Start ()
	{
		one=false;
		two=false;
		three=false;
		foul=false;
	}
	void Update () 
	{
	}
	/// <summary>
	/// Window callback passed to GUI.Window, so its rectangles are relative to the popup.
	/// </summary>
	void ScoreWindow (int windowID)
	{
		GUI.Button(new Rect((Screen.height)*1.3f/7, Screen.height/18f, Screen.height/12, Screen.height/13),Players.number[num]);//队内编号
		// When a second toggle is clicked, both are briefly true. Whichever block runs with its
		// own flag set clears the rest, so the newest click wins and at most one stays on. This
		// only holds if a single toggle changes per pass.
		one=GUI.Toggle(new Rect(Screen.height/6, Screen.height/6+Screen.height*1.5f/25, Screen.height*3/15, Screen.height/26), one, "得分：+1");
		if (one)
		{
			two=false;
			three=false;
			foul=false;
		}
		two=GUI.Toggle(new Rect(Screen.height/6, Screen.height/6+Screen.height*3f/22, Screen.height*3/15, Screen.height/26), two, "得分：+2");
		if (two)
		{
			one=false;
			three=false;
			foul=false;
		}
		three=GUI.Toggle(new Rect(Screen.height/6, Screen.height/6+Screen.height*4.6f/22, Screen.height*3/15, Screen.height/26), three, "得分：+3");
		if(three)
		{
			one=false;
			two=false;
			foul=false;
		}
		foul=GUI.Toggle(new Rect(Screen.height/6, Screen.height/5+Screen.height*6.5f/22, Screen.height*3/15, Screen.height/26), foul, "犯规：+1");
		if (foul)
		{
			one=false;
			two=false;
			three=false;
		}
		GUI.skin.button.fontSize=Screen.height/30;
		GUI.skin.button.fontSize=Screen.height/25;
		// Example: confirming +2 for num 3 adds 2 to score[3] and total_score_1 and sets
		// select_old to 2. Undo on the same player subtracts 2 from both.
		if (GUI.Button(new Rect(0, Screen.height/4+Screen.height*7.2f/23, Screen.height/2f, Screen.height*1.5f/25), string.Empty))//撤销键
		{
			if(name_old==Players.username[num])
			{
				Times.Record_new1="裁判员撤销了上次记录\n";
				// select_old is reset after the switch, so a second undo has nothing to reverse.
				switch(select_old)
			{
			case 1:
				{
					Players.score[num]-=1;
					// Indices above 23 change only the player's own score, not either total.
					if (num<=11)
					{
						total_score_1-=1;
					}
					else if (num>11&&num<=23)
					{
						total_score_2-=1;
					}
					break;
				}
			case 2:
				{
					Players.score[num]-=2;
					if (num<=11)
					{
						total_score_1-=2;
					}
					else if (num>11&&num<=23)
					{
						total_score_2-=2;
					}
					break;
				}
			case 3:
				{
					Players.score[num]-=3;
					if (num<=11)
					{
						total_score_1-=3;
					}
					else if (num>11&&num<=23)
					{
						total_score_2-=3;
					}
					break;
				}
			case 4:
				{
					Players.foul[num]-=1;
					break;
				}
			default:
				{
					print("aaa");
					break;
				}
			}
				// After undo the popup closes and small_show is cleared, which unblocks the board
				// buttons.
				select_old=0;
				WindowShow=false;
				Times.message_show=false;
			Times.small_show=false;
			}
			else
			{
				// On a name mismatch, the return skips the cancel and confirm buttons for this
				// pass, and the popup stays open.
				return;
			}
		}
		GUI.skin.button.fontSize=Screen.height/18;
		// Cancel closes the popup without touching scores, record text or the undo state.
		if (GUI.Button(new Rect(Screen.height/10, Screen.height/3+Screen.height*7.5f/23, Screen.height*2/30, Screen.height*1.5f/25), string.Empty))//取消键
		{
			one=false;
			two=false;
			three=false;
			foul=false;
			Times.small_show=false;
			WindowShow=false;
		}
		// Confirm applies only when exactly one toggle is on; with none set it still closes the
		// window and updates name_old, and leaves nothing to undo.
		if (GUI.Button(new Rect(1.2f*Screen.height/4, Screen.height/3+Screen.height*7.5f/23, Screen.height*2.5f/25, Screen.height*1.5f/25), string.Empty))//确认键
		{
			if(one&&!two&&!three&&!foul)
			{
				Players.score[num]+=1;
				if (num<=11)
				{
					total_score_1+=1;
				}
				else if (num>=12&&num<=23)
				{
					total_score_2+=1;
				}
				// The record line combines the player's number and name with the section, minute
				// and second read from Times.
				Times.Record_new1=Players.number[num]+"号球员"+Players.username[num]+"在第"+Times.timer_section.ToString()+"节"+Times.timer_minute.ToString()+":"+ Times.timer_second.ToString()+"得1分\n";
				select_old=1;
			}
			else if(two&&!one&&!three&&!foul)
			{
				Players.score[num]+=2;
				if (num<=11)
				{
					total_score_1+=2;
				}
				else if (num>=12&&num<=23)
				{
					total_score_2+=2;
				}
				Times.Record_new1=Players.number[num]+"号球员"+Players.username[num]+"在第"+Times.timer_section.ToString()+"节"+Times.timer_minute.ToString()+":"+ Times.timer_second.ToString()+"得2分\n";
				select_old=2;
			}
			else if(three&&!two&&!one&&!foul)
			{
				Players.score[num]+=3;
				if (num<=11)
				{
					total_score_1+=3;
				}
				else if (num>=12&&num<=23)
				{
					total_score_2+=3;
				}
				Times.Record_new1=Players.number[num]+"号球员"+Players.username[num]+"在第"+Times.timer_section.ToString()+"节"+Times.timer_minute.ToString()+":"+ Times.timer_second.ToString()+"得3分\n";
				select_old=3;
			}
			else if(foul&&(!two&&!three&&!one))
			{
				Players.foul[num]+=1;
				Times.Record_new1=Players.number[num]+"号球员"+Players.username[num]+"在第"+Times.timer_section.ToString()+"节"+Times.timer_minute.ToString()+":"+ Times.timer_second.ToString()+"犯规一次\n";
				select_old=4;
			}
			else
			{
				select_old=0;
			}
			// Toggles are reset so the next popup opens with nothing chosen.
			one=false;
			two=false;
			three=false;
			foul=false;
			WindowShow=false;
			Times.message_show=false;
			Times.small_show=false;
			name_old=Players.username[num];
		}
	}
	/// <summary>
	/// Team A is drawn with main_skin1, then team B with main_skin2. Font sizes are set again after
	/// each switch because every skin carries its own styles.
	/// </summary>
	void OnGUI () 
	{
		GUI.skin = main_skin1;
		GUI.skin.box.fontSize=Screen.height/8;
		GUI.skin.label.fontSize=Screen.height/40;
		GUI.skin.button.fontSize=Screen.height/18;
		GUI.skin.toggle.fontSize=Screen.height/30;
		GUI.skin.window.fontSize=Screen.height/30;
		// GUI.Button is evaluated before the small_show check, so while the popup is open the
		// click is taken but nothing happens. Both buttons load level_one and differ only in
		// A_write.
		if (GUI.Button(new Rect(0, 3*Screen.height/8+5*Screen.height/10, Screen.height/8, Screen.height/8), string.Empty)&&!Times.small_show)
		{
			A_write=true;
			Application.LoadLevel("level_one");
		}
		if(GUI.Button(new Rect(Screen.height/2.5f, 3*Screen.height/8+5*Screen.height/10, Screen.height/5, Screen.height/8), string.Empty)&&!Times.small_show)
		{
			A_write=false;
			Application.LoadLevel("level_one");
		}
		GUI.Box(new Rect(Screen.height/40, Screen.height/8, Screen.height/4, Screen.height/4), total_score_1.ToString());//A队得分显示
		// When Show_A is false, texture A covers the player area and doubles as a button that
		// loads level_one.
		if(!Players.Show_A&&!Times.small_show)
		{
			GUI.DrawTexture(new Rect(Screen.height/80,3.1f*Screen.height/8,Screen.height/4,Screen.height/2), A);//A队名称显示
			if(GUI.Button(new Rect(Screen.height/80,3.1f*Screen.height/8,Screen.height/4,Screen.height/2), string.Empty))
			{
				A_write=true;
				Application.LoadLevel("level_one");
			}
		}
		if(Players.Show_A)
		{	
			// Only indices 0 to 4 are scanned, and only entries whose order matches "首发" are
			// drawn. Each row sits i tenths of screen height lower.
			for(int i=0;i<=4;i++)
			{
				if(Players.order[i]=="首发")
				{
					if (GUI.Button(new Rect(Screen.height/40, 3*Screen.height/8+i*Screen.height/10, Screen.height/4, Screen.height/10), string.Empty))//球员面板总窗口
					{
						skin_number=1;
						if(!Times.small_show)
						{
							num=i;
							WindowShow=true;
						}
						else
						{
							// The return ends the whole OnGUI pass, so the rest of the board and
							// the popup are not drawn on that pass.
							return;
						}
					}
					// The number button and score label only display; the button's return value is
					// ignored.
					GUI.Button(new Rect(Screen.height/40, 3.1f*Screen.height/8+i*Screen.height/10.5f, Screen.height/10.5f, Screen.height/10.5f), Players.number[i]);
					GUI.Label(new Rect(Screen.height*4.5f/40, 3.1f*Screen.height/8+i*Screen.height/10.5f, Screen.height*3/20, Screen.height/10.5f), "得分："+Players.score[i].ToString()+"分\n犯规："+Players.foul[i].ToString()+"次");
				}
			}
		}
		GUI.skin = main_skin2;//交换GUI皮肤
		GUI.skin.box.fontSize=Screen.height/8;
		GUI.skin.label.fontSize=Screen.height/40;
		GUI.skin.button.fontSize=Screen.height/18;
		GUI.skin.toggle.fontSize=Screen.height/30;
		GUI.skin.window.fontSize=Screen.height/30;
		GUI.Box(new Rect(Screen.height/4+Screen.height/40, Screen.height/8, Screen.height/4, Screen.height/4), total_score_2.ToString());//B队得分显示
		if(!Players.Show_B&&!Times.small_show)
		{
			GUI.DrawTexture(new Rect(Screen.height/4+Screen.height/20,3.1f*Screen.height/8,Screen.height/4,Screen.height/2), B);//B队名称显示
			if(GUI.Button(new Rect(Screen.height/4+Screen.height/20,3.1f*Screen.height/8,Screen.height/4,Screen.height/2), string.Empty))
			{
				A_write=false;
				Application.LoadLevel("level_one");
			}
		}
		if(Players.Show_B)
		{	
			// Team B scans indices 12 to 16 and uses i-12 as the row offset, so its rows line up
			// with team A's.
			for(int i=12;i<=16;i++)
			{
				if(Players.order[i]=="首发")
				{
					if (GUI.Button(new Rect(11*Screen.height/40, 3*Screen.height/8+(i-12)*Screen.height/10, Screen.height/4, Screen.height/10), string.Empty))//球员面板总窗口
					{
						skin_number=2;
						if(!Times.small_show)
						{
							num=i;
							WindowShow=true;
						}
						else
						{
							return;
						}
					}
					GUI.Button(new Rect(1.2f*Screen.height/4, 3.1f*Screen.height/8+(i-12)*Screen.height/10.5f, Screen.height/10.5f, Screen.height/10.5f), Players.number[i]);
					GUI.Label(new Rect((Screen.height*16f/40), 3.1f*Screen.height/8+(i-12)*Screen.height/10.5f, Screen.height*3/20, Screen.height/10.5f), "得分："+Players.score[i].ToString()+"分\n犯规："+Players.foul[i].ToString()+"次");
				}
			}
		}
		// Leaves the popup in the skin of the side that was clicked last.
		if(skin_number==1) 
		{
			GUI.skin = main_skin1;
		}
		else if(skin_number==2) 
		{
			GUI.skin = main_skin2;
		}
		if(WindowShow)
		{
			// small_show is raised on every pass while the popup shows. ScoreWindow lowers it
			// whenever it closes the window.
			Times.small_show=true;
			GUI.Window(0, new Rect(Screen.height/40, Screen.height/5.7f, Screen.height/2, Screen.height*1.5f/2), ScoreWindow, "篮球队员");
		}
	}
}
