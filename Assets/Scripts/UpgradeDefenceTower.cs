/*
 * Shows an upgrade panel for a selected defence tower and, once the player pays in gold, replaces
 * the tower with the next level's prefab. OnGUI draws the panel while canUpgradeDefenceTower is
 * set and picks its text by the tower's object name. The Upgrade button only sets one of three
 * request flags. Update polls those flags each frame and calls the matching upgrade method. That
 * method either charges gold, spawns effects and the new tower and destroys this one, or clears
 * every flag through NotEnoughMoney. The player object, found by name in Start, supplies gold
 * through its Status component and selection state through SelectBuilding.
 */
using System;
using UnityEngine;

[System.Serializable]
public class UpgradeDefenceTower : MonoBehaviour {


	public GameObject player;

	/// <summary>
	/// Gates the whole panel in OnGUI. Nothing in this class sets it true, and the close and Can't
	/// Up buttons set it back to false.
	/// </summary>
	public bool canUpgradeDefenceTower = false;
	public Texture2D bookTexture;

	/// <summary>
	/// Prefabs that replace this tower after a paid upgrade; each upgrade method instantiates one
	/// of them at this tower's position and rotation.
	/// </summary>
	public GameObject projectileTowerLevelEight;
	public GameObject projectileTowerLevelNine;
	public GameObject projectileTowerLevelTen;
	
	/// <summary>
	/// Spawned three times per successful upgrade, 4 units above the tower.
	/// </summary>
	public GameObject projectileUpgradeEffect;

	/// <summary>
	/// Upgrade requests set by the panel's Upgrade buttons and consumed by Update. They stay set
	/// until the tower is destroyed or NotEnoughMoney clears them.
	/// </summary>
	public bool canUpgradeLevelOneToLevelEight = false;
	public bool canUpgradeLevelOneToLevelNine = false;
	public bool canUpgradeLevelOneToLevelTen = false;

	/// <summary>
	/// The two upgradeTo styles serve as the tower icon in the panel, chosen by GetIconBuilding.
	/// </summary>
	public GUIStyle upgradeToLevel2Style;
	public GUIStyle upgradeToLevel3Style;
	public GUIStyle informationStyle;
	public GUIStyle nameStyle;
	public GUIStyle upgradeStyle;

	public GUIStyle closeStyle;

	public Texture2D iconWindow;
	public GUIStyle warningStyle;

	public GUIStyle textStyle;
	public AudioClip youHaveNotEnoughGold;
	/// <summary>
	/// Must match the player GameObject's name exactly, because Start looks it up with
	/// GameObject.Find.
	/// </summary>
	public string alliancePlayerName = "Player";

	public virtual void Start () 
	{
	   // Resolved once here; every later gold and selection access goes through this reference.
	   player = GameObject.Find(alliancePlayerName);
	}


	/// <summary>
	/// Acting on flags here keeps the purchase, spawning and Destroy out of OnGUI, which Unity can
	/// call several times per frame.
	/// </summary>
	public virtual void Update () 
	{								
		// Each request ends in one call. Success destroys this object and failure clears all three
		// flags, so a request is not retried on later frames.
		if (canUpgradeLevelOneToLevelEight == true)
		{
			UpgradeTowerToLevelEight();
		}
		
		if (canUpgradeLevelOneToLevelNine == true)
		{
			UpgradeTowerToLevelNine();
		}
		
		if (canUpgradeLevelOneToLevelTen == true)
		{
			UpgradeTowerToLevelTen();
		}
	}



	
	public virtual void OnGUI () 
	{		
		// The panel is laid out in 1920x1080 reference coordinates and scaled to the real screen.
		// At 960x540 both factors are 0.5, so the book drawn at x 1579 lands at x 789.5.
		float nativeResW = 1920;
		float nativeResH = 1080;
		
		float rx = Screen.width / nativeResW;
		float ry = Screen.height / nativeResH;
		
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 


		if (canUpgradeDefenceTower == true)
		{
			

			
			// The name decides which panel is shown. The level blocks are separate ifs, and the
			// differing digits after Level keep only one of them matching a given name.
			if (name.Contains("TowerDefenceLevel7"))
			{
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				

				// Close button: hides the panel and clears the player's building selection.
				if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle))  
				{
					canUpgradeDefenceTower = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}	
				
				
				GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);

				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding()); 
			
				
				
				GUI.Label(new Rect(1720, 150, 50, 50), "TowerDefence7", nameStyle); 
                
                
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle); 
                
				GUI.Label(new Rect(1634, 210, 50, 50), "Brakets: 300 Health", informationStyle); 
				
				
				GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle); 
                
				GUI.Label(new Rect(1634, 310, 50, 50), "Trap Damage: +3 pro 3sec", informationStyle); 


				
			
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle); 


				
				GUI.Label(new Rect(1634, 390, 50, 50), "Defence Tower", textStyle); 
				GUI.Label(new Rect(1634, 410, 50, 50), "upgrades Trapsystem ", textStyle); 
				

				

				// Only records the request; the gold check and the swap to level eight happen in
				// the next Update.
				if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))   
				{
					canUpgradeLevelOneToLevelEight = true;
				}
			}


			
			if (name.Contains("TowerDefenceLevel8"))
			{
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				

				if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle))  
				{
					canUpgradeDefenceTower = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}	
				
				
				GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);

				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding()); 
			
				
				
				GUI.Label(new Rect(1720, 150, 50, 50), "TowerDefence8", nameStyle); 
                
                
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle); 
                
				GUI.Label(new Rect(1634, 210, 50, 50), "Brakets: 300 Health", informationStyle); 

				GUI.Label(new Rect(1634, 230, 50, 50), "Trap Damage: 5 pro 3sec", informationStyle); 
				
				
				GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle); 
                
				GUI.Label(new Rect(1634, 310, 50, 50), "Trap Damage: +3 pro 3sec", informationStyle); 


				
			
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle); 


				
				GUI.Label(new Rect(1634, 390, 50, 50), "Defence Tower", textStyle); 
				GUI.Label(new Rect(1634, 410, 50, 50), "upgrades Trapsystem ", textStyle); 
				

				

				// Requests level nine; the purchase is handled by Update.
				if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))   
				{
					canUpgradeLevelOneToLevelNine = true;
				}
			}

			
			if (name.Contains("TowerDefenceLevel9"))
			{
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				

				if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle))  
				{
					canUpgradeDefenceTower = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}	
				
				
				GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);

				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding()); 
			
				
				
				GUI.Label(new Rect(1720, 150, 50, 50), "TowerDefence9", nameStyle); 
                
                
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle); 
                
				GUI.Label(new Rect(1634, 210, 50, 50), "Brakets: 300 Health", informationStyle); 

				GUI.Label(new Rect(1634, 230, 50, 50), "Trap Damage: 8 pro 3sec", informationStyle); 
				
				
				GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle); 
                
				GUI.Label(new Rect(1634, 310, 50, 50), "Brakets: 400 Health", informationStyle); 
			 


				
			
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle); 


				
				GUI.Label(new Rect(1634, 390, 50, 50), "Information", textStyle); 
				GUI.Label(new Rect(1634, 410, 50, 50), "Information", textStyle); 
				GUI.Label(new Rect(1634, 430, 50, 50), "Information", textStyle); 
				

				

				// Requests level ten; the purchase is handled by Update.
				if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))   
				{
					canUpgradeLevelOneToLevelTen = true;
				}
			}

			
			if (name.Contains("TowerDefenceLevel10"))
			{
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				

				if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle))  
				{
					canUpgradeDefenceTower = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}	
				
				
				GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);

				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding()); 
			
				
				
				GUI.Label(new Rect(1720, 150, 50, 50), "TowerDefence10", nameStyle); 
                
                
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle); 
                
				GUI.Label(new Rect(1634, 210, 50, 50), "Brakets: 400 Health", informationStyle); 
				GUI.Label(new Rect(1634, 230, 50, 50), "Trap Damage: 8 pro 3sec", informationStyle); 
				
				GUI.Label(new Rect(1634, 250, 50, 50), "2 Archer: 100 Health", informationStyle); 


				
				
				

				

				// Level ten offers no further upgrade, so this button only closes the panel, as
				// the close button does.
				if (GUI.Button(new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle))   
				{
					canUpgradeDefenceTower = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
			}
			





		}
	}
	


	public virtual  void UpgradeTowerToLevelEight()
	{
		// Costs 20 gold. With 19 or less, nothing is spent and NotEnoughMoney runs instead.
		if (player.GetComponent<Status>().gold >= 20)
		{
			player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 20;	
			// Clears the selection so the replaced tower does not stay selected.
			player.GetComponent<SelectBuilding>().selectedBuildings = false;

		    Vector3 introductionPosEffect;
		    Vector3 introductionPosEffect2;
		    Vector3 introductionPosEffect3;

		    // Effects sit 4 units above the tower: one centred and two offset diagonally by 3 on x
		    // and z. A tower at (10,0,10) gets effects at (10,4,10), (13,4,13) and (7,4,7).
		    introductionPosEffect = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
		    introductionPosEffect2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
		    introductionPosEffect3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);

			Instantiate(projectileUpgradeEffect, introductionPosEffect, transform.rotation);  
			Instantiate(projectileUpgradeEffect, introductionPosEffect2, transform.rotation);  
			Instantiate(projectileUpgradeEffect, introductionPosEffect3, transform.rotation);  
			// The new tower is a separate instance, so its panel and flags start from the prefab's
			// values. Unity removes this object at the end of the frame.
			Instantiate(projectileTowerLevelEight, transform.position, transform.rotation);  
			Destroy(gameObject); 
		}
		else
		{
			NotEnoughMoney();
		}
	}


	
	public virtual  void UpgradeTowerToLevelNine()
	{
		// Same sequence as the level-eight upgrade, with a cost of 25 gold.
		if (player.GetComponent<Status>().gold >= 25)
		{
			player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 25;	
			player.GetComponent<SelectBuilding>().selectedBuildings = false;

		    Vector3 introductionPosEffect;
		    Vector3 introductionPosEffect2;
		    Vector3 introductionPosEffect3;

		    introductionPosEffect = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
		    introductionPosEffect2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
		    introductionPosEffect3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);

			Instantiate(projectileUpgradeEffect, introductionPosEffect, transform.rotation);  
			Instantiate(projectileUpgradeEffect, introductionPosEffect2, transform.rotation);  
			Instantiate(projectileUpgradeEffect, introductionPosEffect3, transform.rotation);  
			Instantiate(projectileTowerLevelNine, transform.position, transform.rotation);  
			Destroy(gameObject); 
		}
		else
		{
			NotEnoughMoney();
		}
	}


	
	public virtual  void UpgradeTowerToLevelTen()
	{
		// Same sequence again, with a cost of 30 gold.
		if (player.GetComponent<Status>().gold >= 30)
		{
			player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 30;	
			player.GetComponent<SelectBuilding>().selectedBuildings = false;

		    Vector3 introductionPosEffect;
		    Vector3 introductionPosEffect2;
		    Vector3 introductionPosEffect3;

		    introductionPosEffect = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
		    introductionPosEffect2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
		    introductionPosEffect3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);

			Instantiate(projectileUpgradeEffect, introductionPosEffect, transform.rotation);  
			Instantiate(projectileUpgradeEffect, introductionPosEffect2, transform.rotation);  
			Instantiate(projectileUpgradeEffect, introductionPosEffect3, transform.rotation);  
			Instantiate(projectileTowerLevelTen, transform.position, transform.rotation);  
			Destroy(gameObject); 
		}
		else
		{
			NotEnoughMoney();
		}
	}


	
	public virtual void NotEnoughMoney()
	{
		// Clearing every flag stops Update from calling the upgrade method again on the next
		// frame, which would otherwise replay the warning each frame while gold is short.
		canUpgradeLevelOneToLevelEight = false;
		canUpgradeLevelOneToLevelNine = false;
		canUpgradeLevelOneToLevelTen = false;
		// Plays through this GameObject's AudioSource at 0.6 volume.
		audio.PlayOneShot(youHaveNotEnoughGold, 0.6f);
	}




	public virtual string GetName()
	{
		// Instantiate appends the 7-character suffix "(Clone)". For example,
		// "TowerDefenceLevel8(Clone)" becomes "TowerDefenceLevel8", and names without the suffix
		// are returned unchanged.
		if (name.EndsWith("(Clone)"))
		{
			return name.Substring(0, name.Length-7);
		}
		
		return name;
	}

	public virtual GUIStyle GetIconBuilding()
	{
		// Only the exact name TowerDark or names containing TowerLevel2 get upgradeToLevel2Style.
		// Every other name, including the TowerDefenceLevel names the panel handles, ends with
		// upgradeToLevel3Style.
		if (name.Equals("TowerDark") || name.Contains("TowerLevel2"))
		{
			return upgradeToLevel2Style; 
		}
		else if (name.Contains("TowerLevel3") || name.Contains("TowerLevel4"))
		{
			return upgradeToLevel3Style; 
		}

		return upgradeToLevel3Style;
	}
}
