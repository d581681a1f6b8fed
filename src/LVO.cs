using UnityEngine;

/// <summary>
/// One user level of the server's list, as MironoJsonListParser fills it.
/// </summary>
public class LVO {

	public string uname;
	public string levelname;
	public string played;
	public int stars;
}
