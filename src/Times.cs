/*
 * Runs a basketball match clock and holds shared screen state for the scoreboard UI. Update turns
 * mouse drags into changes of scroll_y and counts the clock down while start is set. When minutes
 * run out it moves to the next section or adds overtime, and it appends posted log text to Record.
 * OnGUI draws the board, the start/pause toggle, the time label and the log window. Its static
 * fields are also read and written by share. Scores and a window flag come from Plan, and
 * small_show acts as a modal flag that blocks the main buttons.
 */
using UnityEngine;

public class Times : MonoBehaviour
{  
	public GUISkin time_1;
	public Texture banck2;
	public Texture retur1;
	public Texture retur2;
	public Texture retur3;
	public Texture time;
	public Texture bankgrand;
	public Texture bank2;
	public Texture begin;
	public Texture helps;
	public Texture banckground1;
	public Texture banketll;
	public Texture A_allplayer;
	public Texture B_allplayer;
	public Texture A_1;
	public Texture A_2;
	public Texture B_1;
	public Texture B_2;

	public static  string rules;
	public static int timer_second;
	public static int timer_section=1;
	public static int timer_minute=12;
	public static  float timer=1;//定义用作减计时器计数器的变量
	public static float scroll_y;
	public static float press_y;
	public static float drag_y;
	public static float size_new;
	public static bool small_show=false;
	public static bool start=false;
	public static string Record=string.Empty;
	public static string Record_new1=string.Empty;
	public static string Record_new2=string.Empty;
	public static bool overtime=false;
	protected static string start_name="开 始";
	public static bool Esc=false;
	public static bool jump=false;
	public static float timer_jump=5f;
	public static bool message_show=false;
	public static bool help_show=false;
	void Start ()
	{
		// scroll_y is the shared vertical offset for both the log box and the help text box; it
		// starts at the top limit.
		scroll_y=Screen.height/6;
		// rules is the help text that share's help window shows in a scrolling box five screen
		// heights tall.
		rules=
			"一.软件使用方法:" +"\n\n"+
			"1>首先点击 空白区域/球队编号 进入编辑界面，编辑队员的编号和姓名；"+"\n\n"+
			"2>编辑无误（编辑有错误会有提示框提醒）的情况下点击“完成编辑”按钮 进入赛场的主界面"+"\n\n"+
			"3>点击“开始”按钮的图标后比赛开始，计时器开始倒计时（比赛分为四小节，每小节有十二分钟，结束后手机会震动，加时赛另算）"+"\n\n"+
			"4>点击“暂停”按钮的图标后比赛暂停，计时器将停止运行"+"\n\n"+
			"5>点击“球队编号”可以查看所有球员的信息，也可以对场上球员进行替换"+"\n\n"+
			"6>点击“球员编号”可以对这个球员的表现进行编辑（得分或者犯规）点击“OK”图标表示完成编辑，点击“撤销”图标表示撤销上次的编辑"+"\n\n"+
			"7>点击“帮助”的图标可以进入次界面查看软件的使用方法和篮球赛的基本规则"+"\n\n"+
			"8>下滑手机屏幕可以看到赛场的所有记录"+"\n\n"+
			"9>点击“分享”的图标可以将比赛成绩的截图和赛场的所有记录以日志的形式分享在各种平台上。"+"\n\n"+
			"二.基本规则一："+"\n\n" +
			"1.比赛方法: 一队五人，其中一人为队长，候补球员最多七人，但可依主办单位而增加人数。比赛分四节，每节各10分钟，NBA为12分钟，每节之间休息5分钟，NBA为130秒，中场休息 10 分钟，NBA为15分钟，另在NBA中在第4节和加时赛之间和任何加时赛之间休息100秒。比赛结束两队积分相同时，则举行延长赛 5 分钟，若 5 分钟后比分仍相同，则再次进行 5 分钟延长赛，直至比出胜负为止。"+"\n\n" +
			"2.得分种类：球投进篮框经裁判认可后，便算得分。3分线内侧投入可得2分；3分线外侧投入可得3分，罚球投进得1分。"+"\n\n" +
			"3.进行方式: 比赛开始由两队各推出一名跳球员至中央跳球区，由主审裁判抛球双方跳球，开始比赛。"+"\n\n" +
			"4.选手替换: 每次替换选手要在20秒内完成，替换次数则不限定。交换选手的时间选在有人犯规、争球、叫暂停等。裁判可暂时中止球赛的计时。"+"\n\n" +
			"5.罚球: 每名球员各有 4 次被允许犯规的机会，第五次即犯满退场（NBA中为6次）。且不能在同一场比赛中再度上场。罚球是在谁都不能阻挡、防守的情况下投篮，是做为对犯规队伍的处罚，给予另一队的机会。罚球要站在罚球线后，从裁判手中接过球后10秒内要投篮。在投篮后，球触到篮框前均不能踩越罚球线。"+"\n"+"6.违例: 大致可分为（1）普通违例：如带球走步、两次运球(双带)、脚踢球(脚球)或以拳击球。"+"\n"+"（2）跳球违例；"+"\n"+"（3）跳球时的违例：除了跳球球员以外的人不可在跳球者触到球之前进入中央跳球区。 "+"\n\n"+
			"基本规则二:"+"\n\n"+
			"24秒钟规则：进攻球队在场上控球时必须在24秒钟内投篮出手（NBA、CBA、CUBA、WNBA等比赛均为24秒，全美大学体育联合会比赛中为35秒）。"+"\n\n"+"8秒钟规则：球队从后场控制球开始,必须在8秒钟内使球进入前场（对方的半场）。"+"\n\n"+"5秒钟规则：持球后，球员必须在5秒钟之内掷界外球出手，FIBA规则规定罚球也必须在5秒钟内出手。"+"\n\n"+"3秒钟规则：分为进攻3秒和防守3秒。进攻3秒：进攻方球员不得滞留于3秒区3秒以上；防守3秒：当某防守方球员对应的进攻方球员不在3秒区或者3秒区边缘、且彻底摆脱防守球员时，防守方球员不得滞留禁区3秒以上。 "+"\n\n"+
			"侵人犯规：与对方发生身体接触而产生的犯规行为。"+"\n\n"+
			"技术犯规：队员或教练员因表现恶劣而被判犯规，比如与裁判发生争执等情况。"+"\n\n"+
			"取消比赛资格的犯规：球员做出的不体现运动员精神的犯规动作，比如打人。发生此类情况后，球员应立即被罚出场外。"+"\n\n"+
			"队员5次犯规：无论是侵人犯规，还是技术犯规，一名球员犯规共5次（NBA规定为6次）必须离开球场，不得再进行比赛。"+"\n \n"+
			"违例：既不属于侵人犯规，也不属于技术犯规的违反规则的行为。主要的违例行为是：非法运球、带球走、3秒违例、使球出界、用脚踢球。"+"\n \n"+
			"队员出界：球员带球或球本身触及界线或蚧线以外区域，即属球出界。在球触线或线外区域之前，球在空中不算出界。"+"\n\n"+
			"干扰球：投篮的球向篮下落时，双方队员都不得触球。当球在球篮里的时候，防守队员不得触球。球碰板后对方不得碰球，直到球下落。"+"\n\n"+
			"被紧密盯防的选手：被防守队员紧密盯防的球员必须在5秒钟之内传球，运球或投篮，否则其队将失去控球权（NBA规则中无此规定）。"+"\n\n"+
			"球回后场：球队如已将球从后场移至前场，该球队球员便不能再将球移过中线，运回后场。";
	}
		
	void Update()
	{		
		// press_y is where the press began and drag_y is the total offset from it, so while the
		// button is held scroll_y moves by a tenth of that distance every frame, even if the
		// pointer stops. For example, holding 50 pixels above the start lowers scroll_y by 5 per
		// frame until release zeroes drag_y.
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
			drag_y=0f;
		}
		// Clamps scroll_y between -4*Screen.height and Screen.height/6; a height of 600 gives
		// -2400 to 100. The drag is applied after the clamp, so a frame can pass a limit by
		// drag_y/10 until the next frame clamps it back.
		if(scroll_y>Screen.height/6)
		{
			scroll_y=Screen.height/6;
		}
		if(scroll_y<-4*Screen.height)
		{
			scroll_y=-4*Screen.height;
		}
		if(scroll_y<=Screen.height/6&&scroll_y>=-4*Screen.height)
		{
		scroll_y-=drag_y/10;
		}
		// jump is raised when a section ends; it stays true for about five seconds of frame time,
		// printing the end-of-section message each frame, then resets its timer for the next
		// section.
		if(jump==true)
		{
			timer_jump-=Time.deltaTime;
			if(timer_jump>=0)
			{ 
				print("本场结束");
			}
			else
			{
				timer_jump=5f;
				jump=false;
			}
		}
		// Escape raises small_show, which blocks the start button and draws the cover texture
		// until a window's back or cancel button clears it.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			small_show=true;
			Esc=true;
		}
		timer-=Time.deltaTime;
		// Only counts down while start is true and minutes are non-negative; timer keeps falling
		// while paused, so the first tick after resuming can come on the very next frame.
		if (timer <= 0 && timer_minute >= 0&&start==true)
		{        
			// Decrements one second per elapsed timer period; when seconds go below zero a minute
			// is borrowed, so 12:00 becomes 11:59 on the first tick.
			timer_second--;            
			if (timer_second < 0)            
			{     				
				timer_minute--;
				timer_second = 59;
			}
			timer = 1;
		}

		// Once the countdown borrows past 0:00, minutes become -1. Sections 1 to 3 reload 12:00
		// and stop the clock. From section 4 on, a tie loads a 5:00 overtime. Any other result
		// leaves minutes at -1, which also keeps the countdown condition false.
		if (timer_minute < 0) //当分钟数小于零时
		{  			
			jump=true;
			if(timer_section<4)
			{
				timer_minute=12;
				timer_second = 0;
				timer_section++;
				start=false;
				start_name="开 始";
				overtime=true;
			}
			else if(timer_section>=4&&Plan.total_score_1==Plan.total_score_2)
			{
				jump=true;
				overtime=true;
				timer_minute=5;
				timer_second = 0;
				timer_section++;
				start=false;
				start_name="开始";
			}
			else if(timer_section>=4&&Plan.total_score_1!=Plan.total_score_2)
			{
				// overtime set to false makes OnGUI show the game-over label in place of the
				// clock.
				overtime=false;
			}
		}
		// Record_new1 is appended to Record once and then cleared back to Record_new2's empty
		// value, so posting the same text twice in a row logs it twice.
		if(Record_new1==Record_new2)
		{
			return;
		}
		if(Record_new1!=Record_new2)
		{
			Record=Record+Record_new1;
			Record_new1=string.Empty;
		}
	}
	/// <summary>
	/// Log window: the Record box scrolls by scroll_y, and the back button closes it and resets
	/// the scroll to the top.
	/// </summary>
	void LogWindow(int windowID)
	{
		GUI.DrawTexture(new Rect(0,0,11*Screen.height/20,Screen.height),bank2);
		GUI.Box(new Rect(Screen.height/40,scroll_y,Screen.height/2,5*Screen.height),Record);
		GUI.DrawTexture(new Rect(0,0,11*Screen.height/20,Screen.height/8),retur2);
		GUI.DrawTexture(new Rect(0,Screen.height/80,Screen.height/9,Screen.height/9),retur1);
		if(GUI.Button(new Rect(0,Screen.height/80,Screen.height/9,Screen.height/9)," "))
		{
			small_show=false;
			message_show=false;
			scroll_y=Screen.height/6;
		}
	}
	void OnGUI()
	{	
		// Font sizes are set again from Screen.height on every GUI pass, so text scales with the
		// display; they are written into the assigned skin asset itself.
		GUI.skin=time_1;
		GUI.skin.textArea.fontSize=Screen.height/35;
		GUI.skin.box.fontSize=Screen.height/35;
		GUI.skin.button.fontSize=Screen.height/20;// 给予按钮的字体大小
		GUI.skin.window.fontSize=Screen.height/20;
		GUI.skin.label.fontSize=Screen.height/20;
		GUI.DrawTexture(new Rect(0,0,11*Screen.height/20,Screen.height),banckground1);
		// Draws four rows of player textures for each side, each row Screen.height/10.5 below the
		// one before, then a fifth row using the other texture of each pair.
		for(int i=0;i<=3;i++)
		{
			GUI.DrawTexture(new Rect(Screen.height/40,3.1f*Screen.height/8+i*Screen.height/10.5f,2.5f*Screen.height/(10.4f), Screen.height/10.5f),A_1);
			GUI.DrawTexture(new Rect(1.2f*Screen.height/4,3.1f*Screen.height/8+i*Screen.height/10.5f,2.5f*Screen.height/(10.4f), Screen.height/10.5f),B_2);
		}
		GUI.DrawTexture(new Rect(Screen.height/40,3.1f*Screen.height/8+4*Screen.height/10.5f,2.5f*Screen.height/(10.5f), Screen.height/10.5f),A_2);
		GUI.DrawTexture(new Rect(1.2f*Screen.height/4,3.1f*Screen.height/8+4*Screen.height/10.5f,2.5f*Screen.height/(10.5f), Screen.height/10.5f),B_1);
		GUI.DrawTexture(new Rect(Screen.height/6.5f,3*Screen.height/8+5.2f*Screen.height/10, Screen.height/4, Screen.height/10),begin);
		// The click is ignored while small_show is set, so the clock cannot be started or paused
		// under a window or the cover; the label switches between the start and pause text.
		if(GUI.Button(new Rect(Screen.height/6.5f, 3*Screen.height/8+5.2f*Screen.height/10,Screen.height/4,Screen.height/10),start_name)&&small_show==false)
		{
			if(start==false)
			{
				start=true;
				start_name="暂 停";
			}
			else
			{
				start=false;
				start_name="开 始";
			}
		}
		GUI.skin.label.fontSize=Screen.height/35;
		// For sections 1 to 3, the section label is drawn in the small font and then the clock in
		// the large font. Each part below 10 is zero-padded, so 9 minutes 5 seconds shows as
		// 09:05.
		if(timer_section<4)
		{
			if (timer_minute >= 10 && timer_second >= 10)
			{
				GUI.Label(new Rect(Screen.height/7+Screen.height/20,0,Screen.height/6,Screen.height/10),"第" +timer_section.ToString()+ "节  "+ "\n");//在窗口显示 
			}
			else if(timer_minute >= 10 && timer_second < 10)
			{
				GUI.Label(new Rect(Screen.height/7+Screen.height/20,0,Screen.height/6,Screen.height/10),"第" +timer_section.ToString()+ "节  "+ "\n");//在窗口显示 
			}
			else if(timer_minute < 10 && timer_second >= 10)
			{
				GUI.Label(new Rect(Screen.height/7+Screen.height/20,0,Screen.height/6,Screen.height/10),"第" +timer_section.ToString()+ "节  "+ "\n");//在窗口显示 
			}
			else if(timer_minute < 10 && timer_second < 10)
			{
				GUI.Label(new Rect(Screen.height/7+Screen.height/20,0,Screen.height/6,Screen.height/10),"第" +timer_section.ToString()+ "节  "+ "\n");//在窗口显示 
			}
		}
		GUI.skin.label.fontSize=Screen.height/20;
		if(timer_section<4)
		{
			if (timer_minute >= 10 && timer_second >= 10)
			{
				GUI.Label(new Rect(Screen.height/7+Screen.height/20,Screen.height/40,Screen.height/6,Screen.height/10),timer_minute.ToString() +  ":"+timer_second.ToString());//在窗口显示 
			}
			else if(timer_minute >= 10 && timer_second < 10)
			{
				GUI.Label(new Rect(Screen.height/7+Screen.height/20,Screen.height/40,Screen.height/6,Screen.height/10),timer_minute.ToString() + ":0"+timer_second.ToString());//在窗口显示 
			}
			else if(timer_minute < 10 && timer_second >= 10)
			{
				GUI.Label(new Rect(Screen.height/7+Screen.height/20,Screen.height/40,Screen.height/6,Screen.height/10),"0"+timer_minute.ToString() +  ":"+timer_second.ToString());//在窗口显示 
			}
			else if(timer_minute < 10 && timer_second < 10)
			{
				GUI.Label(new Rect(Screen.height/7+Screen.height/20,Screen.height/40,Screen.height/6,Screen.height/10),"0"+timer_minute.ToString() +":0" +  timer_second.ToString());//在窗口显示 
			}
		}
		else if(timer_section>=4&&overtime==true)
		{
			// From section 4 on, the section and time share one label without padding, so a 5:00
			// overtime shows as 5:0.
			GUI.Label(new Rect(Screen.height/7+Screen.height/20,0,Screen.height/6,Screen.height/8),"第" +timer_section.ToString()+ "节  "+ "\n"+timer_minute.ToString() +  ":"+timer_second.ToString());
		}
		else if(timer_section>=4&&overtime==false)
		{
			GUI.Label(new Rect(Screen.height/7+Screen.height/20,0,Screen.height/6,Screen.height/8),"比赛结束");
		}

	
		GUI.DrawTexture(new Rect(Screen.height/80,0,Screen.height/8,Screen.height/8),banketll);
		GUI.DrawTexture(new Rect(Screen.height/2.5f,0,Screen.height/8,Screen.height/8),helps);
		// This top-right button sets message_show, which opens LogWindow below unless the help
		// window or Plan's window is showing.
		if(GUI.Button(new Rect(Screen.height/2.5f,0,Screen.height/8,Screen.height/8),"")&&small_show==false)
		{
			message_show=true;
		}
		if(message_show==true&&help_show==false&&Plan.WindowShow==false)
		{
			// Opening the log raises small_show, which draws the cover texture and blocks the
			// start and icon buttons until LogWindow's back button clears both flags.
			small_show=true;
			GUI.Window (0, new Rect(0,0,11*Screen.height/20,Screen.height), LogWindow, " ");
		}
		if(small_show==true)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.height/1.5f,Screen.height),banck2);
		}
		GUI.DrawTexture(new Rect(Screen.height/40, 3*Screen.height/8+5.2f*Screen.height/10,Screen.height/10, Screen.height/10),A_allplayer);
		GUI.DrawTexture(new Rect(Screen.height/2.3f, 3*Screen.height/8+5.2f*Screen.height/10,Screen.height/10, Screen.height/10),B_allplayer);
	}
}
