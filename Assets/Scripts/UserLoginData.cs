using System;
using UnityEngine;

/// <summary>
/// Kept on the "Session" object across scenes: the user that logged in on the menu's Database.
/// </summary>
[Serializable]
public class UserLoginData : MonoBehaviour
{
	public string loginUser;
	
	public Database database;
	
	public UserLoginData()
	{
		loginUser = string.Empty;
	}
	
	public virtual void Start()
	{
		// The session is made in the menu, beside its Database.
		database = (Database)FindObjectOfType(typeof(Database));
	}
	
	public virtual void Update()
	{
		// Database.user can no longer change once the login screen has gone.
		if (database && database.isLogged)
		{
			loginUser = database.user;
		}
	}
}
