/*
 * Downloads user-made level records from a web service, page by page, into the static
 * AllUserLevelsList, and fetches a daily challenge level name as plain text. Start begins both
 * downloads at once. getAllUserLevelData restarts the paged load at page 0, which clears the list.
 * Each page's "alldata" JSON array becomes LVO records, and the next page is requested only after
 * the current page succeeds, up to ten pages. Helpers also convert objects to Base64-encoded XML
 * and back, and build random uppercase strings.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System;
using System.Collections.Generic;
using System.Text;

public class MironoJsonListParser : MonoBehaviour {
	
	public static MironoJsonListParser mee;
	/// <summary>
	/// Number of the next page to request. It is set to 100 to end the chain of page requests.
	/// </summary>
	int hundredCounter;
	public static List<LVO> AllUserLevelsList=new List<LVO>();
	public static string dailyChallengelevelName=string.Empty;
	
	void Start () 
	{
		hundredCounter=0;
		mee=this;
		mee.StartCoroutine(getTopLevelsList(hundredCounter));
		mee.StartCoroutine("getDailyChallenge");
		print ("random number="+RandomString(5));
		
	}
	
	public static void getAllUserLevelData()
	{
		// From the first page again, as Start loads them.
		mee.hundredCounter=0;
		mee.StartCoroutine(mee.getTopLevelsList(mee.hundredCounter));	
	}
	
	private IEnumerator getTopLevelsList(int page)
	{
		
		// The list holds what the server holds: page 0 starts it again.
		if(page==0)
		{
			AllUserLevelsList.Clear();
		}
		Debug.Log ("balatm Loading Data from php");
		string url="http://bribevia.com/stuntman3d/list_new.php?need="+page;
		WWW downloader = new WWW(url);
		print("loading list w8.."+url);
		yield return downloader;
		// A download error ends the chain with no retry. The list keeps the pages loaded before
		// the error.
		if (downloader.error == null)
		{
			Boomlagoon.JSON.JSONObject jsonObject = Boomlagoon.JSON.JSONObject.Parse(downloader.text);
			if (jsonObject == null)
			{
				hundredCounter=100;
				Debug.LogError("Failed to parse string, JSONObject == null");
			}
			else
			{
				
				Debug.Log ("Succesfully created JSONObject"+jsonObject.ToString());
				
				Boomlagoon.JSON.JSONArray allData=jsonObject.GetArray("alldata");
				
				if(allData!=null)
				{
					
					
					for(int i=0;i<allData.Length;i++)
					{
						LVO level =new LVO();
						Boomlagoon.JSON.JSONObject levelData=allData[i].Obj;
						level.uname=levelData.GetString("uname");
						level.levelname=levelData.GetString("levelname");
						level.played=levelData.GetString("played");
						if(levelData.ContainsKey("stars"))
						{
							// stars is set only when the key is present. int.Parse throws on a
							// value that is not a number, which ends this coroutine and the chain.
							level.stars=int.Parse(levelData.GetString("stars"));
						}
						AllUserLevelsList.Add(level);
						
						
					}
				}else
				{
					// An empty page sets the counter to 100; the increment below makes it 101,
					// which fails the < 10 test and stops the chain.
					hundredCounter=100;
					print ("List User leves not Availble Database empty...");
					
				}
				hundredCounter++;
				// Example: page 3 loads, the counter becomes 4, and page 4 is requested. After
				// page 9 the counter becomes 10, so only pages 0 to 9 are fetched.
				if(hundredCounter<10)
				{
					print ("mirono loading next 100 data="+hundredCounter);
					mee.StartCoroutine(getTopLevelsList(hundredCounter)); //loading next 100
				}else
				{
					print ("mirono all list data loading done..");	
				}
			}
		}
		else
		{
			Debug.Log ("balatm error getting top levels data "+downloader.error+downloader.text);
		}
	}
	
	
	private IEnumerator getDailyChallenge()
	{
		
		Debug.Log ("balatm Loading Data from php");
		WWW downloader = new WWW("http://bribevia.com/stuntman3d/dailychanllenge.php");
		yield return downloader;
		if (downloader.error == null)
		{
			// The whole response body is stored as the level name, with no parsing.
			dailyChallengelevelName=downloader.text;
			print("dailyChallengelevelName="+dailyChallengelevelName);
		}
		else
		{
			Debug.Log("balatm error getting daily challenge data "+downloader.error+downloader.text);
		}
	}
	
	/// <summary>
	/// Serializes the value to XML in memory and returns the bytes as Base64. StrToObject reverses
	/// this.
	/// </summary>
	public static string ObjectToStr<T>(T _saveMe)
	{
		
		XmlSerializer serializer = new XmlSerializer(typeof(T));
		
		MemoryStream st = new MemoryStream();
		serializer.Serialize(st,_saveMe);
		return Convert.ToBase64String(st.ToArray());
	}
	
	public static T StrToObject<T>(string _data) where T : class
	{
		
		
		
		// Null or empty input throws. Any decoding or deserialization error is thrown again with
		// only its message, and a result of a different type comes back as null through "as T".
		if(!string.IsNullOrEmpty(_data))
		{
			
			try{
				XmlSerializer serializer = new XmlSerializer(typeof(T));
				XmlReaderSettings settings = new XmlReaderSettings();
				// The reader rejects DTDs and has no resolver, so it loads no external resources
				// while parsing.
				settings.ProhibitDtd = true;
				settings.XmlResolver = null;
				MemoryStream st= new MemoryStream(Convert.FromBase64String(_data));
				T data=serializer.Deserialize(XmlReader.Create(st, settings)) as T;
				return data;
			}catch(Exception ex){throw new Exception(ex.Message);}
		}
		throw new Exception("_data is null or empty");
		
		
	}
	
	public static string RandomString(int size)
	{
		StringBuilder builder = new StringBuilder();
		System.Random random = new System.Random();
		int i=0;
		
		
		
		for(;i<size;i++)
		{
			// NextDouble lies in [0, 1), so 26 * x + 65 lies in [65, 91) and its floor in 65..90,
			// which is 'A' to 'Z'. For example, x = 0.5 gives 78, which is 'N'.
			char ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
			builder.Append(ch);
		}
		
		return builder.ToString();
	}
	
}
