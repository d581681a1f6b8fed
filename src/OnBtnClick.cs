/*
 * Handles clicks on menu objects by comparing the clicked object's name with fixed names; every
 * branch tests a different name, so at most one acts per click. Most scene changes go through a
 * loading scene: the target scene name is written to Loading.Levelname first, then the "Loading"
 * scene is opened. Bike, character and level picks are gated by unlock counts read from
 * PlayerPrefs, and they record the choice in StaticVariables or in the CurrentLevel pref. Arrow
 * buttons slide the "Bikes" object between fixed x stops, and purchase buttons start in-app
 * purchases through Prime31.GoogleIAB.
 */
using UnityEngine;

public class OnBtnClick : MonoBehaviour {
	/// <summary>
	/// Level number read from the CurrentLevel pref; only the Retry branch sets and reads it.
	/// </summary>
	int currentLevel;

	// Use this for initialization
	void Start () {
		

	}

	/// <summary>
	/// Unity calls this when a mouse press lands on this object's collider, so each button needs a
	/// collider as well as this component; the object's name alone decides the action.
	/// </summary>
	void OnMouseDown(){

		// Plain menu moves like this one skip the loading scene and open the named scene directly.
		if (gameObject.name=="Start"){
			Application.LoadLevel("BikeSelection");
		}
		if (gameObject.name=="Store"){
			Application.LoadLevel("Store");
		}
		if (gameObject.name=="Home"){
			Application.LoadLevel("Menu");
		}

		if (gameObject.name=="More"){
			Debug.Log("More games");
			// The more-games action is reached through the static GameConfigs.mee.
			GameConfigs.mee.ShowMoreGames();
		}
		if (gameObject.name=="Share"){
			Debug.Log("Share Here");

		}
		if (gameObject.name=="Rate"){
			// Opens the game's store page through the platform's URL handler.
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelleno.ghostbikerider");
			Debug.Log("Rate Here");

		}
		if (gameObject.name=="LeaderBoard"){
			Debug.Log("LeaderBoard Here");

		}
		if (gameObject.name=="Achievements"){
			Debug.Log("Achievements Here");

		}
		if (gameObject.name=="G+"){
			Debug.Log("G+ Here");

		}

		// The bike carousel has five stops 15 units apart: x = 0, -15, -30, -45 and -60. Each
		// press tweens it one stop left over 0.51 s at constant speed; at -60 no test matches, so
		// the press does nothing.
		if(gameObject.name=="ArrowR"){
			GameObject BikesMain = GameObject.Find ("Bikes");
			// These are exact float comparisons, so they match only while the carousel rests
			// exactly on a stop. A press made during a slide, when x lies between stops, is
			// ignored.
			if (BikesMain.transform.position.x==0){
				iTween.MoveTo(BikesMain, iTween.Hash("x",-15,
				                              "time",0.51,
				                              "easeType", iTween.EaseType.linear));
			}
			if (BikesMain.transform.position.x==-15.0f){
				iTween.MoveTo(BikesMain, iTween.Hash("x",-30,
				                                     "time",0.51,
				                                     "easeType", iTween.EaseType.linear));
			}
			if (BikesMain.transform.position.x==-30){
				iTween.MoveTo(BikesMain, iTween.Hash("x",-45,
				                                     "time",0.51,
				                                     "easeType", iTween.EaseType.linear));
			}
			if (BikesMain.transform.position.x==-45){
				iTween.MoveTo(BikesMain, iTween.Hash("x",-60,
				                                     "time",0.51,
				                                     "easeType", iTween.EaseType.linear));
			}


		}

		// Mirrors ArrowR by moving one stop right, toward x = 0; at 0 no test matches and nothing
		// moves.
		if(gameObject.name=="ArrowL"){
			GameObject BikesMain = GameObject.Find ("Bikes");
			if (BikesMain.transform.position.x==-15){
				iTween.MoveTo(BikesMain, iTween.Hash("x",0,
				                                     "time",0.51,
				                                     "easeType", iTween.EaseType.linear));
			}
			if (BikesMain.transform.position.x==-30){
				iTween.MoveTo(BikesMain, iTween.Hash("x",-15,
				                                     "time",0.51,
				                                     "easeType", iTween.EaseType.linear));
			}
			if (BikesMain.transform.position.x==-45){
				iTween.MoveTo(BikesMain, iTween.Hash("x",-30,
				                                     "time",0.51,
				                                     "easeType", iTween.EaseType.linear));
			}
			if (BikesMain.transform.position.x==-60){
				iTween.MoveTo(BikesMain, iTween.Hash("x",-45,
				                                     "time",0.51,
				                                     "easeType", iTween.EaseType.linear));
			}
		}

		// Bike1 has no unlock check. Its index 0 goes to StaticVariables.bikeNumber, and
		// CharacterSelection is opened through the Loading scene.
		if (gameObject.name=="Bike1"){
			Debug.Log("Bike 1 selected");
			StaticVariables.bikeNumber = 0;
			Loading.Levelname = "CharacterSelection";
			// Loading.Levelname is set first because this call names only the Loading scene and
			// not the target.
			Application.LoadLevel("Loading");


		}
		
		if (gameObject.name=="Bike2"){
			// BikeN needs TotalUnlockedBikes >= N, and a missing key reads as 0, so with no saved
			// count only Bike1 can be picked. Example: with a count of 3, Bike2 and Bike3 work and
			// presses on Bike4 do nothing.
			if(PlayerPrefs.GetInt("TotalUnlockedBikes") >= 2){
			Debug.Log("Bike 2 selected");
			// The stored index is one less than the bike's number.
			StaticVariables.bikeNumber = 1;
				Loading.Levelname = "CharacterSelection";
				Application.LoadLevel("Loading");

		}
		}
		
		if (gameObject.name=="Bike3"){
			if(PlayerPrefs.GetInt("TotalUnlockedBikes") >= 3){
			Debug.Log("Bike 3 selected");
			StaticVariables.bikeNumber = 2;
				Loading.Levelname = "CharacterSelection";
				Application.LoadLevel("Loading");

		}
		}
		
		if (gameObject.name=="Bike4"){
			if(PlayerPrefs.GetInt("TotalUnlockedBikes") >= 4){
			Debug.Log("Bike 4 selected");
			StaticVariables.bikeNumber = 3;
				Loading.Levelname = "CharacterSelection";
				Application.LoadLevel("Loading");

		}
		}
		
		if (gameObject.name=="Bike5"){
			if(PlayerPrefs.GetInt("TotalUnlockedBikes") >= 5){
			Debug.Log("Bike 5 selected");
			StaticVariables.bikeNumber = 4;
				Loading.Levelname = "CharacterSelection";
				Application.LoadLevel("Loading");

		}
		}

		// Characters follow the bike pattern: Character1 is always open, CharacterN needs
		// TotalUnlockedCharacters >= N, index N-1 goes to StaticVariables.characterNumber, and
		// LevelSelection then opens through the Loading scene.
		if (gameObject.name=="Character1"){
			StaticVariables.characterNumber = 0;
			Loading.Levelname = "LevelSelection";
			Application.LoadLevel("Loading");
			Debug.Log("Char 1");


		}
		
		if (gameObject.name=="Character2"){
			if(PlayerPrefs.GetInt("TotalUnlockedCharacters") >= 2){
			StaticVariables.characterNumber = 1;
			Loading.Levelname = "LevelSelection";
				Application.LoadLevel("Loading");
			Debug.Log("Char 2");


		}
		}
		
		if (gameObject.name=="Character3"){
			if(PlayerPrefs.GetInt("TotalUnlockedCharacters") >= 3){
			StaticVariables.characterNumber = 2;
			Loading.Levelname = "LevelSelection";
				Application.LoadLevel("Loading");
			Debug.Log("Char 3");


		}
		}
		
		if (gameObject.name=="Character4"){
			if(PlayerPrefs.GetInt("TotalUnlockedCharacters") >= 4){
			StaticVariables.characterNumber = 3;
			Loading.Levelname = "LevelSelection";
				Application.LoadLevel("Loading");
			Debug.Log("Char 4");


		}
		}
		
		if (gameObject.name=="Character5"){
			if(PlayerPrefs.GetInt("TotalUnlockedCharacters") >= 5){
			StaticVariables.characterNumber = 4;
			Loading.Levelname = "LevelSelection";
				Application.LoadLevel("Loading");

			Debug.Log("Char 5");
		}
		}

		// Level buttons are named 01 to 15, and level n opens scene
		// Theme{(n-1)/5+1}_Level{(n-1)%5+1}, five levels per theme. For example, 07 gives
		// Theme2_Level2 and 11 gives Theme3_Level1. Level 1 has no unlock check; level n needs
		// TotalUnlockedLevels >= n.
		if (gameObject.name=="01") {

				// CurrentLevel is saved before the load so that Retry can later reopen this same
				// level.
				PlayerPrefs.SetInt ("CurrentLevel", 1);
				Loading.Levelname = "Theme1_Level1";
				Application.LoadLevel("Loading");

		}

		
		if (gameObject.name=="02") {
			if (PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 2) {

				PlayerPrefs.SetInt ("CurrentLevel", 2);
				Loading.Levelname = "Theme1_Level2";
				Application.LoadLevel("Loading");

			}
		}

		
		if (gameObject.name=="03") {
			if (PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 3) {

				PlayerPrefs.SetInt ("CurrentLevel", 3);
				Loading.Levelname = "Theme1_Level3";
				Application.LoadLevel("Loading");

			}
		}

		
		if (gameObject.name=="04") {
			if (PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 4) {

				PlayerPrefs.SetInt ("CurrentLevel", 4);
				Loading.Levelname = "Theme1_Level4";
				Application.LoadLevel("Loading");

			}
		}

		
		if (gameObject.name=="05") {
			if (PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 5) {

				PlayerPrefs.SetInt ("CurrentLevel", 5);
				Loading.Levelname = "Theme1_Level5";
				Application.LoadLevel("Loading");

			}
		}

		
		// From level 6 the scenes come from the second theme.
		if (gameObject.name=="06") {
			if (PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 6) {

				PlayerPrefs.SetInt ("CurrentLevel", 6);
				Loading.Levelname = "Theme2_Level1";
				Application.LoadLevel("Loading");

			}
		}

		
		if (gameObject.name=="07") {
			if (PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 7) {

				PlayerPrefs.SetInt ("CurrentLevel", 7);
				Loading.Levelname = "Theme2_Level2";
				Application.LoadLevel("Loading");

			}
		}


		if (gameObject.name=="08") {
			if (PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 8) {

				PlayerPrefs.SetInt ("CurrentLevel", 8);
				Loading.Levelname = "Theme2_Level3";
				Application.LoadLevel("Loading");

			}
		}

		
		if (gameObject.name=="09") {
			if (PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 9) {

				PlayerPrefs.SetInt ("CurrentLevel", 9);
				Loading.Levelname = "Theme2_Level4";
				Application.LoadLevel("Loading");

			}
		}

		
		if (gameObject.name=="10") {
			if (PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 10) {

				PlayerPrefs.SetInt ("CurrentLevel", 10);
				Loading.Levelname = "Theme2_Level5";
				Application.LoadLevel("Loading");

			}
		}

		
		// From level 11 the scenes come from the third theme.
		if (gameObject.name=="11") {
			if (PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 11) {

				PlayerPrefs.SetInt ("CurrentLevel", 11);
				Loading.Levelname = "Theme3_Level1";
				Application.LoadLevel("Loading");

			}
		}

		
		if (gameObject.name=="12") {
			if (PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 12) {

				PlayerPrefs.SetInt ("CurrentLevel", 12);
				Loading.Levelname = "Theme3_Level2";
				Application.LoadLevel("Loading");

			}
		}

		
		if (gameObject.name=="13") {
			if (PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 13) {

				PlayerPrefs.SetInt ("CurrentLevel", 13);
				Loading.Levelname = "Theme3_Level3";
				Application.LoadLevel("Loading");

			}
		}

		
		if (gameObject.name=="14") {
			if (PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 14) {

				PlayerPrefs.SetInt ("CurrentLevel", 14);
				Loading.Levelname = "Theme3_Level4";
				Application.LoadLevel("Loading");

			}
		}

		
		if (gameObject.name=="15") {
			if (PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 15) {

				PlayerPrefs.SetInt ("CurrentLevel", 15);
				Loading.Levelname = "Theme3_Level5";
				Application.LoadLevel("Loading");

			}
		}

		// Next returns to level selection and leaves CurrentLevel as it was.
		if (gameObject.name=="Next") {
			
			Loading.Levelname = "LevelSelection";
			Application.LoadLevel("Loading");

		}
		
		if (gameObject.name=="Retry") {
			// Defaults to 1 when the pref was never written, so Retry with no saved level reopens
			// Theme1_Level1. A stored value outside 1 to 15 matches no branch and nothing loads.
			currentLevel = PlayerPrefs.GetInt("CurrentLevel",1);

			// Uses the same level-to-scene mapping as the level buttons but without an unlock
			// check; writing CurrentLevel back with its own value leaves it unchanged.
			if (currentLevel==1){

			PlayerPrefs.SetInt ("CurrentLevel", 1);
			Loading.Levelname = "Theme1_Level1";
			Application.LoadLevel("Loading");

			}

			if (currentLevel==2){
				
				PlayerPrefs.SetInt ("CurrentLevel", 2);
				Loading.Levelname = "Theme1_Level2";
				Application.LoadLevel("Loading");
				
			}

			if (currentLevel==3){
				
				PlayerPrefs.SetInt ("CurrentLevel", 3);
				Loading.Levelname = "Theme1_Level3";
				Application.LoadLevel("Loading");
				
			}

			if (currentLevel==4){
				
				PlayerPrefs.SetInt ("CurrentLevel", 4);
				Loading.Levelname = "Theme1_Level4";
				Application.LoadLevel("Loading");
				
			}

			if (currentLevel==5){
				
				PlayerPrefs.SetInt ("CurrentLevel", 5);
				Loading.Levelname = "Theme1_Level5";
				Application.LoadLevel("Loading");
				
			}

			if (currentLevel==6){
				
				PlayerPrefs.SetInt ("CurrentLevel", 6);
				Loading.Levelname = "Theme2_Level1";
				Application.LoadLevel("Loading");
				
			}

			if (currentLevel==7){
				
				PlayerPrefs.SetInt ("CurrentLevel", 7);
				Loading.Levelname = "Theme2_Level2";
				Application.LoadLevel("Loading");
				
			}

			if (currentLevel==8){
				
				PlayerPrefs.SetInt ("CurrentLevel", 8);
				Loading.Levelname = "Theme2_Level3";
				Application.LoadLevel("Loading");
				
			}

			if (currentLevel==9){
				
				PlayerPrefs.SetInt ("CurrentLevel", 9);
				Loading.Levelname = "Theme2_Level4";
				Application.LoadLevel("Loading");
				
			}

			if (currentLevel==10){
				
				PlayerPrefs.SetInt ("CurrentLevel", 10);
				Loading.Levelname = "Theme2_Level5";
				Application.LoadLevel("Loading");
				
			}

			if (currentLevel==11){
				
				PlayerPrefs.SetInt ("CurrentLevel", 11);
				Loading.Levelname = "Theme3_Level1";
				Application.LoadLevel("Loading");
				
			}

			if (currentLevel==12){
				
				PlayerPrefs.SetInt ("CurrentLevel", 12);
				Loading.Levelname = "Theme3_Level2";
				Application.LoadLevel("Loading");
				
			}

			if (currentLevel==13){
				
				PlayerPrefs.SetInt ("CurrentLevel", 13);
				Loading.Levelname = "Theme3_Level3";
				Application.LoadLevel("Loading");
				
			}

			if (currentLevel==14){
				
				PlayerPrefs.SetInt ("CurrentLevel", 14);
				Loading.Levelname = "Theme3_Level4";
				Application.LoadLevel("Loading");
				
			}

			if (currentLevel==15){
				
				PlayerPrefs.SetInt ("CurrentLevel", 15);
				Loading.Levelname = "Theme3_Level5";
				Application.LoadLevel("Loading");
				
			}

		}

		// Purchase buttons only start a purchase for a fixed product id; nothing in this method
		// grants the unlock after the purchase completes.
		if (gameObject.name=="UnlockLevels") {
			Debug.Log("Unlock levels");
			Prime31.GoogleIAB.purchaseProduct ("com.pelleno.ghost.bike.ride.unlocklevels");

		}

		if (gameObject.name=="UnlockChars") {
			Prime31.GoogleIAB.purchaseProduct ("com.pelleno.ghost.bike.ride.unlockallbikes");
			Debug.Log("Unlock Bikes and Players");

		}

		if (gameObject.name=="UnlockAll") {
			Debug.Log("Unlock Levels and Bikes and Players");
			Prime31.GoogleIAB.purchaseProduct ("com.pelleno.ghost.bike.ride.unlockall");

		}
		if (gameObject.name=="NoAds") {
			Prime31.GoogleIAB.purchaseProduct ("com.pelleno.ghost.bike.ride.noads");
			Debug.Log ("NoAds");
		}

		if (gameObject.name=="Restore") {
			Debug.Log("Restore");

		}

	}

}
