/*
 * This script is placed on both arrow objects and steps through four character models so that one
 * is shown at a time. ArrowRight goes forward from Cha1 to Cha4 and ArrowLeft goes back; at either
 * end the click does nothing instead of wrapping around. Each arrow's instance runs Start, and
 * Start resets the view to Cha1.
 */
using UnityEngine;

public class CharacterSel : MonoBehaviour {



	public GameObject Cha1;
	public GameObject Cha2;
	public GameObject Cha3;
	public GameObject Cha4;

	// Use this for initialization
	void Start () {

		Cha1.SetActive(true);
		Cha2.SetActive(false);
		Cha3.SetActive(false);
		Cha4.SetActive(false);

	
	}
	
	void OnMouseDown () {

		if (this.gameObject.name == "ArrowRight") 
		{
		
			// else-if ensures one step per click. With plain ifs, a click on Cha1 would switch to
			// Cha2, then match the Cha2 test, and so on until it reached Cha4.
			if (Cha1.activeSelf) 
			{
				Cha1.SetActive(false);
				Cha3.SetActive(false);
				Cha4.SetActive(false);
				Cha2.SetActive(true);
			}

			else if (Cha2.activeSelf) 
			{
				Cha1.SetActive(false);
				Cha2.SetActive(false);
				Cha4.SetActive(false);
				Cha3.SetActive(true);
			}
			
			else if (Cha3.activeSelf) 
			{
				Cha1.SetActive(false);
				Cha2.SetActive(false);
				Cha3.SetActive(false);
				Cha4.SetActive(true);
			}

		}

		if (this.gameObject.name == "ArrowLeft") 
		{
			
			if (Cha4.activeSelf) 
			{
				Cha4.SetActive(false);
				Cha2.SetActive(false);
				Cha1.SetActive(false);
				Cha3.SetActive(true);
			}
			
			else if (Cha3.activeSelf) 
			{
				Cha4.SetActive(false);
				Cha3.SetActive(false);
				Cha1.SetActive(false);
				Cha2.SetActive(true);
			}
			
			else if (Cha2.activeSelf) 
			{
				Cha4.SetActive(false);
				Cha3.SetActive(false);
				Cha2.SetActive(false);
				Cha1.SetActive(true);
			}
			
		}

	}



}
