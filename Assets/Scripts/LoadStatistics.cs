using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Beside Database: once the Login button has set canLoadStatistic and the login has gone
/// through, reads the user's saved player record and fills the lobby's figures.
/// </summary>
[Serializable]
public class LoadStatistics : MonoBehaviour
{
	public bool canLoadStatistic;
	
	public string message;
	
	public virtual void Update()
	{
		Database database = (Database)GetComponent(typeof(Database));
		if (canLoadStatistic && database.isLogged)
		{
			canLoadStatistic = false;
			WWWForm form = new WWWForm();
			form.AddField("user", database.user);
			WWW www = new WWW("http://www.game-server.example/getplayerdata.php", form);
			StartCoroutine(GetStatistics(www));
		}
	}
	
	/// <summary>
	/// The record is the one LoadGameDataFromDatabase reads: level at 3, wave counter at 19 and
	/// the killed monsters, died foresters and died livestocks at 20 to 22.
	/// </summary>
	public virtual IEnumerator GetStatistics(WWW w)
	{
		yield return w;
		if (w.error == null)
		{
			if (!w.text.Equals(string.Empty))
			{
				string[] recordSelected = w.text.Split(',');
				Database database = (Database)GetComponent(typeof(Database));
				database.level = int.Parse(recordSelected[3]);
				database.waveCounter = int.Parse(recordSelected[19]);
				database.killedMonsters = int.Parse(recordSelected[20]);
				database.diedForesters = int.Parse(recordSelected[21]);
				database.diedLivestocks = int.Parse(recordSelected[22]);
			}
		}
		else
		{
			message = "Error" + w.error + "\n";
		}
	}
}
