using UnityEngine;

/// <summary>
/// Steps through the three themes (0-2) on the theme selection screen, staying within them.
/// </summary>
public class WorldThemeSelction : MonoBehaviour {

	public void ChangeToNext()
	{
		if(StaticVariables.currentTheme < 2)
		{
			StaticVariables.currentTheme++;
		}
	}

	public void ChangeToBack()
	{
		if(StaticVariables.currentTheme > 0)
		{
			StaticVariables.currentTheme--;
		}
	}
}
