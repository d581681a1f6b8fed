/*
 * Runs a turntable picker for bikes or characters, chosen by the bike flag. Drags turn a hidden
 * target rotation that the first child eases toward each frame. NextBike and PrevBike spin the
 * whole object 720 degrees and swap the shown item halfway through in After or After1. When the
 * spin ends, they turn the child and re-enable input in CompletedRotation. CheckUnlockStatus then
 * sets the buy, lock, cost and select widgets from StaticVariables.
 */
using UnityEngine;

public class RotateObjectByUser : MonoBehaviour 
{
	bool forMobile;
    bool touching;
	 /// <summary>
	 /// Holds the first instance enabled while none is held; disabling any instance clears it.
	 /// </summary>
	 public static RotateObjectByUser _rotatingObj; 
	 private GameObject _dragTarget;
	 private GameObject _parentToRotateByUser;
     public GameObject[] _items;
	 public GameObject[] _names;
     public GameObject[] _powerBars;
	 public GUITexture _next;
	 public GUITexture _prev;
	 public GUITexture _buyItem;
	 public GUITexture _select;
	 public GUITexture _selectSymbol;
	 public GUIText _coinText;
     public GameObject _lockSymbol;
    /// <summary>
    /// Index of the shown item in _items, _names and _powerBars; starts at 0.
    /// </summary>
    int itemNumber;
    Vector3 positionVector;

    public bool bike;
    public GUIText _itemCost;
    PurchaseItem _purchase;
	Quaternion startRot;
	
	float _totalCoins;
	
	public GameObject _particleEffect;
	bool canPress;
	/// <summary>
	/// cangoBack and cangoNext record whether the prev and next buttons are on screen; each button
	/// is moved 1 unit in x to hide or show it.
	/// </summary>
	bool cangoBack;
	bool cangoNext;
	/// <summary>
	/// False while a spin runs, so the easing in Update does not fight the rotation tween.
	/// </summary>
	bool canRotate;

    void OnEnable()
    {
        if (_rotatingObj == null)
            _rotatingObj = this;
    }
    void OnDisable()
    {
        if (_rotatingObj != null)
        {
            _rotatingObj = null;
        }
    }
    void Start()
    {
        _dragTarget = new GameObject();
		_purchase = transform.GetComponent<PurchaseItem>();
        _parentToRotateByUser = transform.GetChild(0).gameObject;
        _dragTarget.transform.rotation = _parentToRotateByUser.transform.rotation;
		forMobile=true;
		
		_totalCoins = PlayerPrefs.GetInt(gameEnum.Earnedcash);
		for(int i=0;i<_items.Length;i++)
		{
			if(i!=0)
			{
				// Only item 0 starts visible; _names and _powerBars must be at least as long as
				// _items.
				_items[i].SetActive(false);
                _names[i].SetActive(false);
                _powerBars[i].SetActive(false);
			} 
		}
		cangoBack = false;
		cangoNext = true;
		// Item 0 has no predecessor, so the prev button slides out of view.
		iTween.MoveTo(_prev.gameObject, iTween.Hash("x", _prev.transform.position.x-1.0f, "easetype", iTween.EaseType.linear));
		_buyItem.enabled = false;
		
		int unlocked=0;
		bool chosen=false;
		if(bike)
		{
			unlocked = StaticVariables.unlockedBikes[itemNumber];
			if(itemNumber==StaticVariables.bikeNumber)
				chosen = true;
		}
		else 
		{
			unlocked = StaticVariables.unlockedCharacters[itemNumber];
			if(itemNumber==StaticVariables.characterNumber)
				chosen = true;
		}
		
		
		
		_selectSymbol.enabled = chosen;
		_lockSymbol.SetActive(false);
		_itemCost.fontSize = Screen.width/40;
		// Integer division: at 800 pixels wide the cost text is size 20 and the coin text size 12.
		_coinText.fontSize = Screen.width/62;
		_coinText.text = _totalCoins.ToString();
		_itemCost.enabled = false;
		
		startRot = _parentToRotateByUser.transform.rotation;
		
		canPress = true;
		canRotate = true;				
    }

    void Update()
    {
        if(forMobile)
        {
			Touch[] touches = Input.touches;
		
			foreach(Touch t in touches)
			{   
		
		        if(t.phase == TouchPhase.Began || t.phase == TouchPhase.Moved)
		        {
			       // Each pixel of sideways travel turns the target 6 degrees, so a 10-pixel swipe
			       // turns it 60 degrees.
			       _dragTarget.transform.Rotate(-Vector3.up, t.deltaPosition.x * 6.0f);
		        }
	        }
        }
        else 
		{
			if(Input.GetMouseButton(0))
			{
				_dragTarget.transform.Rotate(-Vector3.up, Input.GetAxis("Mouse X") * 6.0f);
			}
		}
		if(canRotate==true)
		{
			// Eases Time.deltaTime*10 of the remaining angle each frame, about a sixth at 60
			// frames per second.
			_parentToRotateByUser.transform.rotation = Quaternion.Slerp(_parentToRotateByUser.transform.rotation, _dragTarget.transform.rotation, Time.deltaTime*10.0f);
		}
    }
	
    public void NextBike()
    {
		if(canPress==true)
		{
			canRotate = false;
			canPress = false;
			// When the next item will be the last one, the next button slides away; with 5 items
			// this happens at index 3.
			if (itemNumber == _items.Length - 2)
			{
				cangoNext = false;
				iTween.MoveTo(_next.gameObject, iTween.Hash("x", _next.transform.position.x+1.0f, "easetype", iTween.EaseType.linear));
			}
			if(bike==true)
			{
				Instantiate(_particleEffect, new Vector3( -0.33f, 1.16f, -11f), Quaternion.identity);
			}
			else 
			{
				Instantiate(_particleEffect, new Vector3( 0.0f, 1.88f, -6.0f), Quaternion.identity);
			}
			
			// The oncomplete message goes to this object, the one being tweened, while After runs
			// at 0.5 s to swap items mid-spin.
			iTween.RotateAdd(transform.gameObject, iTween.Hash("y", 720, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "CompletedRight"));
			Invoke("After",0.5f);
			
		}
	}
	void CompletedRight()
	{
		// Turns the child to yaw 180: at 150 it adds 30, and at 200 it adds 340, reaching 540,
		// which is 180.
		if(_parentToRotateByUser.transform.rotation.eulerAngles.y<180)
		{
			iTween.RotateAdd(_parentToRotateByUser.gameObject, iTween.Hash("y", 180-_parentToRotateByUser.transform.rotation.eulerAngles.y, "time", 0.5f, "oncomplete", "CompletedRotation", "oncompletetarget", this.gameObject));
		}
		else
		{
			iTween.RotateAdd(_parentToRotateByUser.gameObject, iTween.Hash("y", 360-_parentToRotateByUser.transform.rotation.eulerAngles.y+180, "time", 0.5f, "oncomplete", "CompletedRotation", "oncompletetarget", this.gameObject));
		}
	}
	void CompletedRotation()
	{
		// Resetting the drag target keeps Update from easing the child back to the angle dragged
		// before the swap.
		_dragTarget.transform.rotation = startRot;
		canRotate = true;
		canPress = true;
	}
	void CompletedLeft()
	{
		// Called when PrevBike's spin ends; it finishes through CompletedRotation like
		// CompletedRight.
		if(_parentToRotateByUser.transform.rotation.eulerAngles.y<180)
		{
			iTween.RotateAdd(_parentToRotateByUser.gameObject, iTween.Hash("y", 180-_parentToRotateByUser.transform.rotation.eulerAngles.y, "time", 0.5f, "oncomplete", "CompletedRotation", "oncompletetarget", this.gameObject));
		}
		else
		{
			
			iTween.RotateAdd(_parentToRotateByUser.gameObject, iTween.Hash("y", _parentToRotateByUser.transform.rotation.eulerAngles.y+180, "time", 0.5f, "oncomplete", "CompletedRotation", "oncompletetarget", this.gameObject));
		}
	}
	
	void After()
	{
		_items[itemNumber].SetActive(false);
        _names[itemNumber].SetActive(false);
        _powerBars[itemNumber].SetActive(false);
        itemNumber++;
        _items[itemNumber].SetActive(true);
        _names[itemNumber].SetActive(true);
        _powerBars[itemNumber].SetActive(true);
		// Any item after the first has a predecessor, so a hidden prev button is brought back.
		if(cangoBack==false)
		{
			cangoBack = true;
			iTween.MoveTo(_prev.gameObject, iTween.Hash("x", _prev.transform.position.x+1.0f, "easetype", iTween.EaseType.linear));
		}
		CheckUnlockStatus();
    }
	
	public void CheckUnlockStatus()
	{
		int unlocked=0;
		bool chosen=false;
		if(bike)
		{
			unlocked = StaticVariables.unlockedBikes[itemNumber];
			if(itemNumber==StaticVariables.bikeNumber)
				chosen = true;
		}
		else 
		{
			unlocked = StaticVariables.unlockedCharacters[itemNumber];
			if(itemNumber==StaticVariables.characterNumber)
				chosen = true;
		}
		
		// A zero in unlockedBikes or unlockedCharacters means not owned; for bike 2 the cost label
		// reads 10000 from bikesCost.
		if(unlocked==0)
		{
			_buyItem.enabled = true;
			_lockSymbol.SetActive(true);
			_itemCost.enabled = true;
			if(bike==true)
			{
				_itemCost.text = StaticVariables.bikesCost[itemNumber].ToString();
			}
			else
			{
				_itemCost.text = StaticVariables.charCost[itemNumber].ToString();	
			}
			_select.enabled = false;
		_selectSymbol.enabled = chosen;
		}
		else 
		{
			_buyItem.enabled = false;
			_lockSymbol.SetActive(false);
			_itemCost.enabled = false;
			_select.enabled = true;
			_selectSymbol.enabled = chosen;
		}
		
		// Coins are re-read from PlayerPrefs on each refresh so the label shows the current stored
		// total.
		_totalCoins = PlayerPrefs.GetInt(gameEnum.Earnedcash);
		_coinText.text = _totalCoins.ToString();
	}
    public void PrevBike()
    {
		if(canPress==true)
		{
			canPress = false;
			canRotate = false;
			_dragTarget.transform.rotation = startRot;
			// Moving back to item 0 hides the prev button.
			if (itemNumber == 1)
			{
				cangoBack = false;
				iTween.MoveTo(_prev.gameObject, iTween.Hash("x", _prev.transform.position.x-1.0f, "easetype", iTween.EaseType.linear));
			}
			iTween.RotateAdd(transform.gameObject, iTween.Hash("y", -720, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "CompletedLeft"));
			Invoke("After1",0.5f);
			if(bike==true)
			{
				Instantiate(_particleEffect, new Vector3( -0.33f, 1.16f, -11f), Quaternion.identity);
			}
			else 
			{
				Instantiate(_particleEffect, new Vector3( 0f, 1.88f, -6f), Quaternion.identity);
			}
			
		}
    }
	
	void After1()
	{
		_items[itemNumber].SetActive(false);
        _names[itemNumber].SetActive(false);
        _powerBars[itemNumber].SetActive(false);
        itemNumber--;
        _items[itemNumber].SetActive(true);
        _names[itemNumber].SetActive(true);
        _powerBars[itemNumber].SetActive(true);
		if(cangoNext==false)
		{
			cangoNext = true;
			iTween.MoveTo(_next.gameObject, iTween.Hash("x", _next.transform.position.x-1.0f, "easetype", iTween.EaseType.linear));
		}
		_parentToRotateByUser.transform.rotation = Quaternion.Euler(0, 180, 0);
		CheckUnlockStatus();
	}
	public void Selected()
	{
		if(bike==true)
		{
			StaticVariables.bikeNumber = itemNumber;
		}
		else 
		{
			StaticVariables.characterNumber = itemNumber;
		}
		// CheckUnlockStatus enables the select button only for unlocked items; this refresh moves
		// the select symbol to the new choice.
		CheckUnlockStatus();
	}
	public void Buy()
	{
		// Passes the index and mode to the PurchaseItem component on this object, then refreshes
		// the widgets.
		_purchase.BuyItem(itemNumber, bike);
		CheckUnlockStatus();
	}
}
