/*
 * Pages a store between packs 0 to 2 and packs 3 to 5. Start brings in two frames and two packs
 * and shifts the back button. OnNextClick and OnPrevClick slide one group to y 1.4 with its buy
 * buttons hidden, and the other to y 0.405 with its buy buttons shown and shaken.
 */
using UnityEngine;

public class PurchseStore : MonoBehaviour 
{
	public GUITexture[] _packs;
	public GUITexture[] _frames;
	public GUITexture[] _buy;
	
	public GUITexture _next;
	public GUITexture _back;

	// Use this for initialization
	void Start () 
	{
		for(int i=0;i<2;i++)
		{
			iTween.FadeFrom(_frames[i].gameObject, iTween.Hash("alpha", 0, "time", 1.0f));
			iTween.MoveFrom(_packs[i].gameObject, iTween.Hash("y", -1.4f, "time", 1.0f));
			// Buy buttons 4 and 5 start hidden; the page handlers need at least six entries in
			// _packs and _buy.
			_buy[i+4].enabled = false;
		}
		iTween.MoveAdd(_back.gameObject, iTween.Hash("x", -0.5f, "time", 1.0f));
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void OnNextClick()
	{
		iTween.MoveAdd(_back.gameObject, iTween.Hash("x", 0.5f, "time", 1.0f));
		iTween.MoveAdd(_next.gameObject, iTween.Hash("x", 0.5f, "time", 1.0f));
		for(int i=0;i<3;i++)
		{
			iTween.MoveTo(_packs[i].gameObject, iTween.Hash("y", 1.4f, "time", 1.0f));
			_buy[i].enabled = false;
		}
		for(int i=3;i<6;i++)
		{
			iTween.MoveTo(_packs[i].gameObject, iTween.Hash("y", 0.405f,  "time", 1.0f));
			_buy[i].enabled = true;
			iTween.ShakePosition(_buy[i].gameObject, new Vector3(0.01f, 0, 0), 0.5f);
		}
	}
	
	void OnPrevClick()
	{
		iTween.MoveAdd(_back.gameObject, iTween.Hash("x", -0.5f, "time", 1.0f));
		iTween.MoveAdd(_next.gameObject, iTween.Hash("x", -0.5f, "time", 1.0f));
		for(int i=0;i<3;i++)
		{
			iTween.MoveTo(_packs[i].gameObject, iTween.Hash("y", 0.405f,  "time", 1.0f));
			_buy[i].enabled = true;
			iTween.ShakePosition(_buy[i].gameObject, new Vector3(0.01f, 0, 0), 0.5f);
			
		}
		for(int i=3;i<6;i++)
		{
			iTween.MoveTo(_packs[i].gameObject, iTween.Hash("y", 1.4f, "time", 1.0f));
			_buy[i].enabled = false;
		}
	}
}
