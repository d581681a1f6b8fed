/*
 * Plain data holder with a name that defaults to empty and three integer coordinates.
 */
using UnityEngine;

public class BaseObj  {
	
	public string name=string.Empty;
	
	public int xx;
	public int yy;
	
	public int zz;
	
}
