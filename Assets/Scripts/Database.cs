/*
 * Drives the title screen's immediate-mode GUI as a three-state menu, picked each frame from
 * isRegister and isLogged: a registration form, a login form, or, once logged in, a dashboard of
 * patch notes, rank, statistics and achievement slots. The Register and Login buttons post WWWForm
 * requests and hand them to coroutines. Those coroutines wait for the reply, then flip the flags
 * or fill message, which the forms show in a box. From the dashboard, the connect button starts an
 * async scene load that keeps a progress bar object showing until the load finishes. All drawing
 * uses a 1920x1080 layout scaled to the real screen.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Database : MonoBehaviour
{
	public GUIStyle whiteStyle;
	
	/// <summary>
	/// Drawn as the caption strip under each of the nine achievement boxes.
	/// </summary>
	public Texture2D message1;
	
	/// <summary>
	/// Bound to the masked field on both forms and sent with both requests; the field caps it at 18
	/// characters.
	/// </summary>
	public string password;
	
	/// <summary>
	/// Only compared with password on the register form; never sent.
	/// </summary>
	public string rePassword;
	
	/// <summary>
	/// Account name typed on either form; sent as the user field of both requests.
	/// </summary>
	public string user;
	
	public string userName;
	
	/// <summary>
	/// Status text shown in a box above the active form whenever it is non-empty; set by form
	/// validation and by both coroutines.
	/// </summary>
	public string message;
	
	/// <summary>
	/// Together with isLogged, selects which screen OnGUI draws; true shows the register form while
	/// not logged in.
	/// </summary>
	public bool isRegister;
	
	/// <summary>
	/// Set only by Login on a Login-Success reply; once true, the dashboard replaces both forms.
	/// </summary>
	public bool isLogged;
	
	/// <summary>
	/// While false, a logged-in player also gets the connect button drawn before the dashboard
	/// block.
	/// </summary>
	public bool isStatistick;
	
	public GUIStyle quitStyle;
	
	public GUIStyle connectStyle;
	
	public GUIStyle statistickStyle;
	
	public GUIStyle fieldsStyle;
	
	public GUIStyle fieldsStylePass;
	
	public Texture2D rankingOverlay;
	
	public Texture2D rank1;
	
	public Texture2D rank2;
	
	public Texture2D rank3;
	
	public Texture2D rank4;
	
	public Texture2D rank5;
	
	public Texture2D book;
	
	public GUIStyle textStyle;
	
	public GUIStyle textNormalStyle;
	
	public GUIStyle textPvPStyle;
	
	/// <summary>
	/// Shown as the Rang value on the dashboard.
	/// </summary>
	public int rank;
	
	/// <summary>
	/// Looked up by name in Start; LoadLevelWithProgress needs it to carry a GUIProgressBar.
	/// </summary>
	public GameObject progressBar;
	
	public GUIStyle killOgreStyle;
	
	public Texture2D dailyQuestsIcon;
	
	/// <summary>
	/// These counters are only read here, to fill the dashboard statistics labels.
	/// </summary>
	public int killedMonsters;
	
	public int diedForesters;
	
	public int diedLivestocks;
	
	public int waveCounter;
	
	public int level;
	
	public GUIStyle fieldText;
	
	public GUIStyle fieldTextPass;
	
	public GUIStyle loginStyle;
	
	public GUIStyle registerStyle;
	
	public Texture2D separator;
	
	public Texture2D inputField;
	
	public Texture2D logoDF;
	
	public Texture2D developerDF;
	
	public Texture2D success1;
	
	public Texture2D success2;
	
	public Texture2D success3;
	
	public Texture2D success4;
	
	public Texture2D success5;
	
	public Texture2D success6;
	
	public Texture2D success7;
	
	public Texture2D success8;
	
	public Texture2D success9;
	
	public GUIStyle whiteTextStyle;
	
	/// <summary>
	/// Starts every text field as an empty, non-null string, so the emptiness checks and text
	/// fields have a value to work on; the rank display starts at 1.
	/// </summary>
	public Database()
	{
		this.password = string.Empty;
		this.rePassword = string.Empty;
		this.user = string.Empty;
		this.userName = string.Empty;
		this.message = string.Empty;
		this.rank = 1;
	}
	
	public virtual void Start()
	{
		// Returns null if no active object named ProgressBar exists, and LoadLevelWithProgress
		// then has no object to read a GUIProgressBar from.
		progressBar = GameObject.Find("ProgressBar");
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
		float nativeWidth = 1920;
		float nativeHeight = 1080;
		// Scale from the 1920x1080 layout to the screen. For example, 1280x720 gives rx = ry =
		// 0.667, so a rect at x 1350 is drawn at about 900 pixels. Every rect below is given in
		// layout coordinates.
		float rx = (float)((int)Screen.width / nativeWidth);
		float ry = (float)((int)Screen.height / nativeHeight);
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		// The login branch needs isRegister to be false, so at most one form is drawn per frame,
		// and neither is drawn once logged in.
		if (isRegister && !isLogged)
		{
			GUI.DrawTexture(new Rect(-35, 0, 400, 500), book);
			GUI.DrawTexture(new Rect(1350, 100, 420, 114), logoDF);
			GUI.DrawTexture(new Rect(1600, 180, 220, 35), developerDF);
			// GUILayout elements stack from the top-left in call order, so when the message box is
			// present it pushes the fields down.
			if (message != string.Empty)
			{
				GUILayout.Box(message);
			}
			GUILayout.Label("Username", fieldsStyle);
			user = GUILayout.TextField(user, 18, fieldText);
			GUILayout.Label("Name", fieldsStylePass);
			userName = GUILayout.TextField(userName, 18, fieldTextPass);
			GUILayout.Label("Password", fieldsStylePass);
			password = GUILayout.PasswordField(password, '*', 18, fieldTextPass);
			GUILayout.Label("Re-password", fieldsStylePass);
			rePassword = GUILayout.PasswordField(rePassword, '*', 18, fieldTextPass);
			if (GUI.Button(new Rect(20, 420, 128, 32), "Back", loginStyle))
			{
				isRegister = false;
			}
			// Clears the previous message, then checks the required fields before the password
			// match, so the mismatch text appears only when user, name and password are all
			// filled.
			if (GUI.Button(new Rect(170, 420, 128, 32), "Register", registerStyle))
			{
				message = string.Empty;
				if (user.Equals(string.Empty) || userName.Equals(string.Empty) || password.Equals(string.Empty))
				{
					message = "Please enter all fields";
				}
				else if (password == rePassword)
				{
					// Starts the request now; the Register coroutine waits for it and reports the
					// outcome through message and isRegister.
					WWWForm form = new WWWForm();
					form.AddField("user", user);
					form.AddField("userName", userName);
					form.AddField("password", password);
					WWW w = new WWW("https://www.game-server.example/register.php", form);
					StartCoroutine(Register(w));
				}
				else
				{
					message = "Your password does not match \n";
				}
			}
		}
		else
		{
			if (!isRegister && !isLogged)
			{
				GUI.DrawTexture(new Rect(1350, 100, 420, 114), logoDF);
				GUI.DrawTexture(new Rect(1600, 180, 220, 35), developerDF);
				GUI.DrawTexture(new Rect(-35, 0, 400, 500), book);
				GUI.DrawTexture(new Rect(-10, 262, 360, 5), separator);
				if (message != string.Empty)
				{
					GUILayout.Box(message);
				}
				GUILayout.Label("User:", fieldsStyle);
				user = GUILayout.TextField(user, 18, fieldText);
				GUILayout.Label("Password:", fieldsStylePass);
				password = GUILayout.PasswordField(password, '*', 18, fieldTextPass);
				GUI.Label(new Rect(20, 310, 128, 128), "If you are first time here!", textNormalStyle);
				GUI.Label(new Rect(20, 340, 128, 128), "please register!", textNormalStyle);
				if (GUI.Button(new Rect(20, 270, 128, 32), "Login", loginStyle))
				{
					if (user.Equals(string.Empty) || password.Equals(string.Empty))
					{
						message = "Please enter all fields";
					}
					else
					{
						// The request starts here; only the Login coroutine can set isLogged, once
						// the reply arrives.
						WWWForm form = new WWWForm();
						form.AddField("user", user);
						form.AddField("password", password);
						WWW www = new WWW("https://www.game-server.example/accountlogin.php", form);
						StartCoroutine(Login(www));
					}
					((LoadStatistics)GetComponent(typeof(LoadStatistics))).canLoadStatistic = true;
				}
				if (GUI.Button(new Rect(170, 270, 128, 32), "Register", registerStyle))
				{
					isRegister = true;
				}
			}
		}
		// The quit button is drawn on every screen, logged in or not.
		if (GUI.Button(new Rect(1710, 980, 128, 87), string.Empty, quitStyle))
		{
			Application.Quit();
		}
		// The && short-circuits, so this button is only drawn and checked when logged in and
		// isStatistick is false.
		if (isLogged && !isStatistick && GUI.Button(new Rect(770, 260, 137, 87), string.Empty, connectStyle))
		{
			StartCoroutine_Auto(LoadLevelWithProgress());
		}
		if (isLogged)
		{
			GUI.Box(new Rect(320, 160, 400, 400), string.Empty);
			GUI.Label(new Rect(652, 128, 64, 64), string.Empty, killOgreStyle);
			GUI.DrawTexture(new Rect(647, 123, 74, 74), dailyQuestsIcon);
			GUI.Label(new Rect(340, 220, 128, 128), "Patch 8: ", textStyle);
			GUI.Label(new Rect(350, 250, 128, 128), "- non-essential Bugs fixed", whiteTextStyle);
			GUI.Label(new Rect(350, 280, 128, 128), "- 'Book of the Game' was updated.", whiteTextStyle);
			GUI.Label(new Rect(350, 310, 128, 128), " 'Axe icon' in a right corner.", whiteTextStyle);
			GUI.Label(new Rect(350, 340, 128, 128), " new information was added.", whiteTextStyle);
			GUI.Label(new Rect(350, 370, 128, 128), "- Prehistory and turn icon was added.", whiteTextStyle);
		}
		if (isLogged)
		{
			if (GUI.Button(new Rect(770, 260, 137, 87), string.Empty, connectStyle))
			{
				StartCoroutine_Auto(LoadLevelWithProgress());
			}
			GUI.Box(new Rect(1200, 160, 400, 400), string.Empty);
			GUI.Box(new Rect(1640, 160, 200, 190), string.Empty);
			GUI.Box(new Rect(1640, 370, 200, 190), string.Empty);
			// The overlay and rank1 share one rect and are drawn in order, so rank1 lies on top of
			// the overlay.
			GUI.DrawTexture(new Rect(1676, 110, 128, 128), rankingOverlay);
			GUI.DrawTexture(new Rect(1676, 110, 128, 128), rank1);
			GUI.Label(new Rect(1676, 270, 128, 128), "Rang:", textStyle);
			GUI.Label(new Rect(1766, 270, 128, 128), rank.ToString(), textStyle);
			GUI.Label(new Rect(1660, 380, 128, 128), "Monsters killed: " + killedMonsters.ToString(), textNormalStyle);
			GUI.Label(new Rect(1660, 410, 128, 128), "Forest Defend: " + waveCounter.ToString(), textNormalStyle);
			GUI.Label(new Rect(1660, 440, 128, 128), "Foresters died: " + diedForesters.ToString(), textNormalStyle);
			GUI.Label(new Rect(1660, 470, 128, 128), "Livestocks died: " + diedLivestocks.ToString(), textNormalStyle);
			GUI.Label(new Rect(1660, 500, 128, 128), "Champion Level: " + level.ToString(), textNormalStyle);
			GUI.DrawTexture(new Rect(1220, 110, 128, 128), rankingOverlay);
			GUI.DrawTexture(new Rect(1220, 110, 128, 128), rank4);
			GUI.Label(new Rect(1220, 270, 128, 128), "PvP Rang:", textPvPStyle);
			GUI.Label(new Rect(1240, 380, 128, 128), "Season starts in december!", textNormalStyle);
			GUI.Label(new Rect(1240, 410, 128, 128), "But you can explore enemy", textNormalStyle);
			GUI.Label(new Rect(1240, 440, 128, 128), "forests with your avatar!", textNormalStyle);
			GUI.Box(new Rect(20, 750, 200, 190), string.Empty);
			GUI.Box(new Rect(230, 750, 200, 190), string.Empty);
			GUI.Box(new Rect(440, 750, 200, 190), string.Empty);
			GUI.Box(new Rect(650, 750, 200, 190), string.Empty);
			GUI.Box(new Rect(860, 750, 200, 190), string.Empty);
			GUI.Box(new Rect(1070, 750, 200, 190), string.Empty);
			GUI.Box(new Rect(1280, 750, 200, 190), string.Empty);
			GUI.Box(new Rect(1490, 750, 200, 190), string.Empty);
			GUI.Box(new Rect(1700, 750, 200, 190), string.Empty);
			// Nine achievement slots spaced 210 units apart, each an icon overlapping the top of
			// its box with a message1 strip below it.
			GUI.DrawTexture(new Rect(20, 708, 84, 84), success1);
			GUI.DrawTexture(new Rect(230, 708, 84, 84), success2);
			GUI.DrawTexture(new Rect(440, 708, 84, 84), success3);
			GUI.DrawTexture(new Rect(650, 708, 84, 84), success4);
			GUI.DrawTexture(new Rect(860, 708, 84, 84), success5);
			GUI.DrawTexture(new Rect(1070, 708, 84, 84), success6);
			GUI.DrawTexture(new Rect(1280, 708, 84, 84), success7);
			GUI.DrawTexture(new Rect(1490, 708, 84, 84), success8);
			GUI.DrawTexture(new Rect(1700, 708, 84, 84), success9);
			GUI.DrawTexture(new Rect(20, 792, 200, 40), message1);
			GUI.DrawTexture(new Rect(230, 792, 200, 40), message1);
			GUI.DrawTexture(new Rect(440, 792, 200, 40), message1);
			GUI.DrawTexture(new Rect(650, 792, 200, 40), message1);
			GUI.DrawTexture(new Rect(860, 792, 200, 40), message1);
			GUI.DrawTexture(new Rect(1070, 792, 200, 40), message1);
			GUI.DrawTexture(new Rect(1280, 792, 200, 40), message1);
			GUI.DrawTexture(new Rect(1490, 792, 200, 40), message1);
			GUI.DrawTexture(new Rect(1700, 792, 200, 40), message1);
			GUI.Box(new Rect(650, 600, 500, 80), string.Empty);
			GUI.Label(new Rect(810, 610, 128, 128), "Achievements:", textPvPStyle);
		}
	}
	
	/// <summary>
	/// Yielding the WWW suspends the coroutine until the request completes. On success, the
	/// server's reply text becomes the message and the screen returns to the login form. Otherwise
	/// the message shows Error followed by the transport error.
	/// </summary>
	public virtual IEnumerator Register(WWW w)
	{
		yield return w;
		if (w.error == null)
		{
			message = w.text;
			isRegister = false;
		}
		else
		{
			message = "Error" + w.error + "\n";
		}
	}
	
	/// <summary>
	/// Logs in only when the reply body is exactly Login-Success. Any other body is shown after
	/// Error, and a transport error is shown the same way with a trailing newline.
	/// </summary>
	public virtual IEnumerator Login(WWW w)
	{
		yield return w;
		if (w.error == null)
		{
			if (w.text == "Login-Success")
			{
				isLogged = true;
			}
			else
			{
				message = "Error" + w.text;
			}
		}
		else
		{
			message = "Error" + w.error + "\n";
		}
	}
	
	/// <summary>
	/// Starts loading scene MWFT2 in the background. Each frame until the operation reports done,
	/// it sets canLoadProgressBar on the progress bar object so the bar keeps showing.
	/// </summary>
	public virtual IEnumerator LoadLevelWithProgress()
	{
		AsyncOperation async = Application.LoadLevelAsync("MWFT2");
		while (!async.isDone)
		{
			((GUIProgressBar)progressBar.GetComponent(typeof(GUIProgressBar))).canLoadProgressBar = true;
			yield return null;
		}
	}
	
	public virtual void Main()
	{
	}
	
}
