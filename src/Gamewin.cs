/*
 * Runs the level-complete screen: Start scales and animates its GUI pieces, computes the level
 * score, adds half of it to the saved cash and resets checkpoint state, and clicks are ignored for
 * three seconds. Scores show both in scene GUIText objects, set once, and in OnGUI labels drawn
 * each frame at LTRects that LeanTween slides in. Every value comes from static fields of
 * Leveltarget and Motorcycle_Controller.
 */
using UnityEngine;

public class Gamewin : MonoBehaviour {
	 /// <summary>
	 /// Stays false until Now runs three seconds after Start, so earlier presses are dropped.
	 /// </summary>
	 private bool nowclick;
   
    public Font Textfont;
	float timebonus;
	int cashtoassign;
	
	 LTRect FbGui;
     LTRect LevelboxGui ; 
     LTRect LevelscoreGui ; 
     LTRect FlipscoreGui ; 
     LTRect TimebonusGui ; 
	 LTRect TotalscoreGui ; 
	 
	 float w;
	float  h;
    // Use this for initialization
    void Start()
    {
		
       w =  Screen.width;
       h= Screen.height;
	   
      audio.Play();
        // timeScale is forced back to 1 so the tweens and the 3-second Invoke run at normal speed
        // even if gameplay left time stopped.
        Time.timeScale = 1;
		
		 nowclick = false;
        foreach (Transform obj in transform) {
            // Sizes come from FixItFit's calculation with a 1280x720 reference. Both sides divide
            // Screen.width, so height follows width rather than screen height.
            FixItFit.buttoncalculations(obj.guiTexture.pixelInset.width, obj.guiTexture.pixelInset.height, 1280, 720);
            
            obj.guiTexture.pixelInset = new Rect(0, 0, (Screen.width / FixItFit.ydashval),( Screen.width / FixItFit.zval));
            
        }
		
		// Delays stagger the entrance: Bg and Box fade from 0.3 s, the top-bar items move at 1.25
		// s, Moregames and Fb at 1.75 s, Cash at 2.25 s, and Replay at 2.5 s.
		iTween.FadeTo(GameObject.Find("Bg"),iTween.Hash("alpha",0.3,"time",1,"delay",0.3 ,"easetype","easeOutExpo"));
		
		iTween.FadeTo(GameObject.Find("Box"),iTween.Hash("alpha",0.5,"time",1 ,"delay",0.3,"easetype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("Moregames"),iTween.Hash("y",0,"time",1 ,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("Fb"),iTween.Hash("x",0.17,"time",1,"delay",1.75 ,"easetype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("Replay"),iTween.Hash("y",0,"time",0.5f,"delay",2.5 ,"easetype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("Coins"),iTween.Hash("y",0.89,"time",1,"delay",1.25 ,"easetype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("Footerup"),iTween.Hash("y",0.89,"time",1,"delay",1.25 ,"easetype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("Home"),iTween.Hash("y",0.89,"time",1,"delay",1.25 ,"easetype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("Title"),iTween.Hash("y",0.89,"time",1,"delay",1.25  ,"easetype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("Cash"),iTween.Hash("y",0.95,"time",1,"delay",2.25  ,"easetype","easeOutExpo"));
		
		
		// Font size is Screen.width/35 in integer division, so a 1280-wide screen gets 36.
		GameObject.Find("Scorelevel").guiText.fontSize = Screen.width/35;
		GameObject.Find("Totallevelscore").guiText.fontSize = Screen.width/35;
		GameObject.Find("Timebonus").guiText.fontSize = Screen.width/35;
		GameObject.Find("Flipsscore").guiText.fontSize = Screen.width/35;
        
        GameObject.Find("Cash").guiText.fontSize = Screen.width/35;
        
		GameObject.Find("Scorelevel").guiText.text = Leveltarget.Scoretoassign.ToString();
        
        GameObject.Find("Flipsscore").guiText.text = (Motorcycle_Controller.score * 10).ToString();
        
		 // The bonus is 3000 when Timetoassign is at least the absolute value of
		 // roundedRestSeconds, else 1000.
		 if(Leveltarget.Timetoassign >= Mathf.Abs( Leveltarget.roundedRestSeconds)){
			
		timebonus=3000;
		}
		
		else{
		 timebonus = 1000;
		}
		GameObject.Find("Timebonus").guiText.text = timebonus.ToString();
        
        // Total = level score + flips × 10 + time bonus, with the bonus parsed back from the
        // GUIText just set; 5000 + 4×10 + 3000 gives 8040.
        GameObject.Find("Totallevelscore").guiText.text = ((Leveltarget.Scoretoassign + ((Motorcycle_Controller.score) * 10)) + (int.Parse(GameObject.Find("Timebonus").guiText.text))).ToString();
     
		// Half the total, by integer division, is added to the saved cash and written back at
		// once, so a total of 8041 adds 4020.
		cashtoassign = PlayerPrefs.GetInt(gameEnum.Earnedcash) + (int.Parse(GameObject.Find("Totallevelscore").guiText.text))/2;
		
		PlayerPrefs.SetInt(gameEnum.Earnedcash, cashtoassign);
		
		GameObject.Find("Cash").guiText.text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
	
			
		print(" " + Leveltarget.Timetoassign + " " + Mathf.Abs(Leveltarget.roundedRestSeconds));
		
		// Resets the shared checkpoint position and raises Leveltarget.isreset before any scene
		// change from here.
		triggercheck.savepos = Vector3.zero;
		Leveltarget.isreset = true; 
    	Invoke("Now",3);	 
	
	
	// Rects start off-screen, at -1.5w for Fb and 1.5w for the score rows, and slide to their
	// final x over 2 s; every position and size is a fraction of width, not height.
	FbGui = new LTRect(-1.5f*w,  w/2.5f, w / 6,w/ 6     );
	LeanTween.move(FbGui, new Vector2(0.18f*w,w/2.5f), 2, new object[]{"ease", LeanTweenType.easeOutQuad});
	
	 LevelboxGui = new LTRect( 1.5f*w, w/8,      w / 3, w / 2.75f );   
     LeanTween.move(LevelboxGui, new Vector2( w / 11, w/8), 2, new object[]{"ease", LeanTweenType.easeOutQuad});
	 
	  LevelscoreGui = new LTRect( 1.5f*w, w/5.65f,      w / 3, w / 2.75f );   
	
	   FlipscoreGui = new LTRect( 1.5f*w, w/4.3f,      w / 3, w / 2.75f );   
     
	 
	   TimebonusGui = new LTRect( 1.5f*w, w/3.5f,      w / 3, w / 2.75f );   
	
	   TotalscoreGui = new LTRect( 1.5f*w, w/2.9f,      w / 3, w / 2.75f );   
	 
	 LeanTween.move(LevelscoreGui, new Vector2( w / 3.5f, w/5.65f), 2, new object[]{"ease", LeanTweenType.easeOutQuad});
	 LeanTween.move(FlipscoreGui, new Vector2( w / 3.5f, w/4.3f), 2, new object[]{"ease", LeanTweenType.easeOutQuad});

	 LeanTween.move(TimebonusGui, new Vector2( w / 3.5f, w/3.5f), 2, new object[]{"ease", LeanTweenType.easeOutQuad});

	 LeanTween.move(TotalscoreGui, new Vector2( w / 3.5f, w/2.9f), 2, new object[]{"ease", LeanTweenType.easeOutQuad});
	

         Invoke("adddelay", 2);
    }
	
	void adddelay(){
	}
	
	void Now(){
	 nowclick = true;
	}
	
    void Update()
    {

       
        if (Input.GetMouseButtonDown(0))
        {
            if (nowclick)
            {
                clickcontrol(Input.mousePosition);
            }
        }
    }

    void clickcontrol(Vector2  pos)
    {
		
		// Home loads Menu; Replay raises isreset and loads LEVEL followed by Menu.Levelnumber, so
		// level 3 loads LEVEL3.
		if( GameObject.Find("Home").guiTexture.GetScreenRect().Contains(pos)){
			  Application.LoadLevel("Menu");
		}
        
        
        if (GameObject.Find("Replay").guiTexture.GetScreenRect().Contains(pos))
        {
         
			Leveltarget.isreset = true; 
            Application.LoadLevel("LEVEL" + Menu.Levelnumber);
        }
        if (GameObject.Find("Fb").guiTexture.GetScreenRect().Contains(pos))
        {
          
			
        }
        
    }
    void  OnGUI() {
		
		
		
		// OnGUI can run several times a frame, and each pass rebuilds this style and looks the
		// textures up again by name.
		GUIStyle style = new GUIStyle();
		style.padding = new RectOffset(0, 0, 0, 0);
		style.font = Textfont;
		style.fontSize = Screen.width/35;
		style.normal.textColor = Color.white;
		GUI.DrawTexture(LevelboxGui.rect,GameObject.Find("LevelscoreGui").guiTexture.texture,ScaleMode.StretchToFill);
		GUI.Label(LevelscoreGui.rect, Leveltarget.Scoretoassign.ToString(), style);
		GUI.Label(FlipscoreGui.rect, (Motorcycle_Controller.score * 10).ToString(), style);
		GUI.Label(TimebonusGui.rect,  timebonus.ToString(), style);
		GUI.Label(TotalscoreGui.rect, ((Leveltarget.Scoretoassign + ((Motorcycle_Controller.score) * 10)) + timebonus).ToString(), style);
        
		
			 if (GUI.Button( FbGui.rect,GameObject.Find("Fb").guiTexture.texture,style))
        {
          
			
        }
		
		}
}
