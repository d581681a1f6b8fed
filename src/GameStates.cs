/*
 * Lists three game phases: started, paused and ended.
 */
using UnityEngine;

public enum GameStates{
	GameStarted,
	GamePaused,
	GameEnd
}
