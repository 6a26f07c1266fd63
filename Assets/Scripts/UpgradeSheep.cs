/*
 * Shows an upgrade panel for a sheep object and turns button presses into paid upgrades that
 * replace the object with a stronger prefab. OnGUI picks one of four panel layouts by matching the
 * object's name, and its Upgrade buttons only raise a request flag. Update consumes that flag on a
 * later frame and calls the matching upgrade method. Each upgrade method charges the player's
 * gold, spawns three effect instances and the next-level prefab, then destroys this object. Update
 * also copies health and incoming resource values into fields that the panel labels read.
 */
using System;
using UnityEngine;


[System.Serializable]

	public class UpgradeSheep 
	: MonoBehaviour
	{
		/// <summary>
		/// OnGUI draws the panel only while this is true. The close button and the "Can't Up"
		/// buttons set it back to false.
		/// </summary>
		public bool canUpgradeSheep;
		
		public Texture2D bookTexture;
		public GUIStyle closeStyle;
		public GUIStyle upgradeToLevel2Style;
		public GUIStyle upgradeToLevel3Style;
		public GUIStyle upgradeToLevel4Style;
		public GUIStyle upgradeToLevel5Style;
		public GUIStyle nameStyle;
		public GUIStyle upgradeStyle;
		public GUIStyle informationStyle;
		public Texture2D iconWindow;
		
		public GUIStyle warningStyle;
		
		public GUIStyle textStyle;
		
		public GameObject player;
		public GameObject projectileSheepLevelTwo;
		public GameObject projectileSheepLevelThree;
		public GameObject projectileSheepLevelFour;
		public GameObject projectileSheepLevelFive;
		
		public GameObject projectileUpgradeEffect;
		
		/// <summary>
		/// These request flags are raised by OnGUI buttons or from outside. Update clears each one
		/// before calling its upgrade method, so one press leads to at most one upgrade attempt,
		/// even when gold is short.
		/// </summary>
		public bool canUpgradeLevelOneToLevelTwo;
		
		public bool canUpgradeLevelOneToLevelThree;
		
		public bool canUpgradeLevelOneToLevelFour;
		
		public bool canUpgradeLevelOneToLevelFive;
		
		public AudioClip youHaveNotEnoughGold;
		
		/// <summary>
		/// Start looks this object up with GameObject.Find. The object it finds must carry Status,
		/// which holds the gold, and SelectBuilding, which is deselected after an action.
		/// </summary>
		public string alliancePlayerName = "Player";
		
		/// <summary>
		/// Update refreshes these on every frame so the panel labels show current values.
		/// </summary>
		public int healthStatus;
		public int moneyIncStatus;
		public int goldIncStatus;
		public int waveIncStatus;
		
		// use this for initialization
		public virtual void  Start (){
			// This overwrites any player reference assigned in the inspector. It is null if no
			// object has this name.
			player = GameObject.Find(alliancePlayerName);
			}
		
		// update is called once per frame
		public virtual void  Update (){
			
			// Destroy is deferred to the end of the frame, so the status reads below still run on
			// this object after a successful upgrade.
			if(canUpgradeLevelOneToLevelTwo)
			{
				canUpgradeLevelOneToLevelTwo = false;
				UpgradeSheepToLevelTwo();
			}
			
			if(canUpgradeLevelOneToLevelThree)
			{
				canUpgradeLevelOneToLevelThree = false;
				UpgradeSheepToLevelThree();
			}
			
			if(canUpgradeLevelOneToLevelFour)
			{
				canUpgradeLevelOneToLevelFour = false;
				UpgradeSheepToLevelFour();
			}
			
			if(canUpgradeLevelOneToLevelFive)
			{
				canUpgradeLevelOneToLevelFive = false;
				UpgradeSheepToLevelFive();
			}
			
			// Status and RessourceIncoming must both sit on this same object. Otherwise
			// GetComponent returns null and these reads throw on every frame.
			healthStatus = GetComponent<Status>().health;
			goldIncStatus  = GetComponent<RessourceIncoming>().gold;
			moneyIncStatus = GetComponent<RessourceIncoming>().money;
			waveIncStatus = GetComponent<RessourceIncoming>().waveAfterPlayerRecieveRessources;
			}
		
		public virtual void OnGUI (){
			// Layout rects are written for a 1920x1080 reference. For example, at 1280x720 both
			// factors are 0.667, so x=1579 lands near 1053 pixels.
			float widthScreen = 1920; 
			float heightScreen = 1080;
			
			float screenWidth = Screen.width / widthScreen;
			float screenHeight = Screen.height / heightScreen;
			 
			// X and Y are scaled separately, so on screens that are not 16:9 the panel stretches
			// rather than keeping its proportions.
			GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(screenWidth, screenHeight, 1));
			
			if(canUpgradeSheep)
			{
				//SHEEP LEVEL ONE
			if (name.Contains("SheepAnimal") && !name.Contains("SheepAnimal2") && !name.Contains("SheepAnimal3") && !name.Contains("SheepAnimal4"))
			{
				GUI.DrawTexture( new Rect(1579,80,341,465),bookTexture);
				
				// Closing also clears the player's selectedBuildings, so the selection state
				// matches the hidden panel.
				if( GUI.Button( new Rect(1880,100,21,21),"",closeStyle))
				{
					canUpgradeSheep = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				GUI.DrawTexture( new Rect(1634,135,74,74),iconWindow);
				// The icon comes from the background of the style returned by GetIconBuilding,
				// which is why the label text is empty.
				GUI.Label( new Rect(1639,140,64, 64) ,"", GetIconBuilding() );
				
				GUI.Label( new Rect(1720,150,50, 50) , GetName(),nameStyle );
				
				GUI.Label( new Rect(1720,180,50, 50), "Information:",warningStyle);
				
				GUI.Label( new Rect(1634,210,50, 50) , "Sheep",informationStyle);
				GUI.Label( new Rect(1634,230,50, 50) , "Health: " + healthStatus,informationStyle);
				GUI.Label( new Rect(1634,250,50, 50) , "Gold incoming: " + goldIncStatus,informationStyle);
				GUI.Label( new Rect(1634,270,50, 50) , "Money incoming: " + moneyIncStatus,informationStyle);
				GUI.Label( new Rect(1634,290,50, 50) , "AW: " + waveIncStatus,informationStyle);
				
				GUI.Label( new Rect(1634,310,50, 50) , "Upgrade:",nameStyle);
				GUI.Label( new Rect(1634,330,50, 50) , "",informationStyle);
				
				GUI.Label( new Rect(1634,370,50, 50), "Additional Informtion:",warningStyle);
				GUI.Label( new Rect(1634,390,50, 50) , "",textStyle);
				GUI.Label( new Rect(1634,410,50, 50) , "",textStyle);
				
				// Level one offers no upgrade, so this button acts as a second close button.
				if( GUI.Button( new Rect(1620,460,257,51),"Can't Up",upgradeStyle))
				{
					canUpgradeSheep = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
			}
			
			//SHEEP LEVEL TWO
			if (name.Contains("SheepAnimal2"))
			{
				// This is the level two layout. The level three and four checks are separate ifs,
				// so a name matching several patterns draws several panels on top of each other.
				GUI.DrawTexture( new Rect(1579,80,341,465),bookTexture);
				
				if( GUI.Button( new Rect(1880,100,21,21),"",closeStyle))
				{
					canUpgradeSheep = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				GUI.DrawTexture( new Rect(1634,135,74,74),iconWindow);
				GUI.Label( new Rect(1639,140,64, 64) ,"", GetIconBuilding() );

				GUI.Label( new Rect(1720,150,50, 50) , GetName(),nameStyle );

				GUI.Label( new Rect(1720,180,50, 50), "Information:",warningStyle);
				GUI.Label( new Rect(1634,210,50, 50) , "Gallow",informationStyle);
				GUI.Label( new Rect(1634,230,50, 50) , "Fear: 5 sec.",informationStyle);
				GUI.Label( new Rect(1634,230,50, 50) , "Radius: 5m",informationStyle);

				GUI.Label( new Rect(1634,280,50, 50) , "Upgrade:",nameStyle);
				GUI.Label( new Rect(1634,310,50, 50) , "+Health; + Size" ,informationStyle);
				GUI.Label( new Rect(1634,330,50, 50) , "+Radius",informationStyle);

				GUI.Label( new Rect(1634,370,50, 50), "Additional Informtion:",warningStyle);
				GUI.Label( new Rect(1634,390,50, 50) , "",textStyle);
				GUI.Label( new Rect(1634,410,50, 50) , "",textStyle);
				
				// This raises the level-three request, so the next Update calls
				// UpgradeSheepToLevelThree, which costs 10 gold.
				if( GUI.Button( new Rect(1620,460,257,51),"Upgrade",upgradeStyle))
					canUpgradeLevelOneToLevelThree = true;
			}
			
			//SHEEP LEVEL THREE
			if (name.Contains("SheepAnimal3"))
			{
				GUI.DrawTexture( new Rect(1579,80,341,465),bookTexture);
				
				if( GUI.Button( new Rect(1880,100,21,21),"",closeStyle))
				{
					canUpgradeSheep = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				GUI.DrawTexture( new Rect(1634,135,74,74),iconWindow);
				GUI.Label( new Rect(1639,140,64, 64) ,"", GetIconBuilding() );

				GUI.Label( new Rect(1720,150,50, 50) , GetName(),nameStyle );

				GUI.Label( new Rect(1720,180,50, 50), "Information:",warningStyle);
				GUI.Label( new Rect(1634,210,50, 50) , "Gallow",informationStyle);
				GUI.Label( new Rect(1634,230,50, 50) , "Fear: 5 sec.",informationStyle);
				GUI.Label( new Rect(1634,230,50, 50) , "Radius: 5m",informationStyle);

				GUI.Label( new Rect(1634,280,50, 50) , "Upgrade:",nameStyle);
				GUI.Label( new Rect(1634,310,50, 50) , "+Health" ,informationStyle);
				GUI.Label( new Rect(1634,330,50, 50) , "+Radius",informationStyle);

				GUI.Label( new Rect(1634,370,50, 50), "Additional Informtion:",warningStyle);
				GUI.Label( new Rect(1634,390,50, 50) , ""
						   ,textStyle);
				GUI.Label( new Rect(1634,410,50, 50) , "",textStyle);
				
				// This raises the level-four request, so the next Update calls
				// UpgradeSheepToLevelFour, which costs 10 gold.
				if( GUI.Button( new Rect(1620,460,257,51),"Upgrade",upgradeStyle))
					canUpgradeLevelOneToLevelFour = true;
			}
			
			//SHEEP LEVEL FOUR
			if (name.Contains("SheepAnimal4"))
			{
				GUI.DrawTexture( new Rect(1579,80,341,465),bookTexture);
				
				if( GUI.Button( new Rect(1880,100,21,21),"",closeStyle))
				{
					canUpgradeSheep = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				GUI.DrawTexture( new Rect(1634,135,74,74),iconWindow);
				GUI.Label( new Rect(1639,140,64, 64) ,"", GetIconBuilding() );

				GUI.Label( new Rect(1720,150,50, 50) , GetName(),nameStyle );

				GUI.Label( new Rect(1720,180,50, 50), "Information:",warningStyle);
				GUI.Label( new Rect(1634,210,50, 50) , "Gallow",informationStyle);
				GUI.Label( new Rect(1634,230,50, 50) , "Fear: 5 sec.",informationStyle);
				GUI.Label( new Rect(1634,230,50, 50) , "Radius: 5m-5m.",informationStyle);

				GUI.Label( new Rect(1634,280,50, 50) , "Upgrade:",nameStyle);
				GUI.Label( new Rect(1634,310,50, 50) , "--------" ,informationStyle);
				GUI.Label( new Rect(1634,330,50, 50) , "",informationStyle);

				GUI.Label( new Rect(1634,370,50, 50), "Additional Informtion:",warningStyle);
				GUI.Label( new Rect(1634,390,50, 50) , "",textStyle);
				GUI.Label( new Rect(1634,410,50, 50) , "",textStyle);
				
				// Level four offers no upgrade, so this button only closes the panel and
				// deselects.
				if( GUI.Button( new Rect(1620,460,257,51),"Can't Up",upgradeStyle))
				{
					canUpgradeSheep = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
			}
			}
			}

		/// <summary>
		/// This costs 5 gold. With too little gold, nothing is charged and only the warning sound
		/// plays. The panel stays open, because canUpgradeSheep is not touched on that path.
		/// </summary>
		public virtual void  UpgradeSheepToLevelTwo (){
			if(player.GetComponent<Status>().gold >= 5)
			{
				 player.GetComponent<Status>().gold -= 5;
				
				player.GetComponent<SelectBuilding>().selectedBuildings = false;
				
				// The three effects sit 4 units above the object, offset diagonally in x and z.
				// For a position of (10,0,20) they land at (10,4,20), (13,4,23) and (7,4,17).
				Vector3 pos1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
				Vector3 pos2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z+3);
				Vector3 pos3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z-3);
				
				Instantiate(projectileUpgradeEffect,pos1,transform.rotation);
				Instantiate(projectileUpgradeEffect,pos2,transform.rotation);
				Instantiate(projectileUpgradeEffect,pos3,transform.rotation);
				
				// The replacement takes the same position and rotation. Because it is a fresh
				// instance, its panel flags start from the prefab's values rather than this
				// object's.
				Instantiate(projectileSheepLevelTwo,transform.position,transform.rotation);
				Destroy(gameObject);
			}
			else
			{
				NotEnoughMoney();
			}
				}

		/// <summary>
		/// This follows the same sequence as level two but costs 10 gold.
		/// </summary>
		public virtual void  UpgradeSheepToLevelThree (){
			if(player.GetComponent<Status>().gold >= 10)
			{
				 player.GetComponent<Status>().gold -= 10;
				
				player.GetComponent<SelectBuilding>().selectedBuildings = false;
				
				Vector3 pos1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
				Vector3 pos2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z+3);
				Vector3 pos3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z-3);
				
				Instantiate(projectileUpgradeEffect,pos1,transform.rotation);
				Instantiate(projectileUpgradeEffect,pos2,transform.rotation);
				Instantiate(projectileUpgradeEffect,pos3,transform.rotation);
				
				Instantiate(projectileSheepLevelThree,transform.position,transform.rotation);
				Destroy(gameObject);
			}
			else
			{
				NotEnoughMoney();
			}
		}

		/// <summary>
		/// This follows the same sequence as level two and also costs 10 gold.
		/// </summary>
		public virtual void  UpgradeSheepToLevelFour (){
			if(player.GetComponent<Status>().gold >= 10)
			{
				 player.GetComponent<Status>().gold -= 10;
				
				player.GetComponent<SelectBuilding>().selectedBuildings = false;
				
				Vector3 pos1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
				Vector3 pos2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z+3);
				Vector3 pos3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z-3);
				
				Instantiate(projectileUpgradeEffect,pos1,transform.rotation);
				Instantiate(projectileUpgradeEffect,pos2,transform.rotation);
				Instantiate(projectileUpgradeEffect,pos3,transform.rotation);
				
				Instantiate(projectileSheepLevelFour,transform.position,transform.rotation);
				Destroy(gameObject);
			}
			else
			{
				NotEnoughMoney();
			}
		}

		/// <summary>
		/// This follows the same sequence as level two but costs 12 gold.
		/// </summary>
		public virtual void  UpgradeSheepToLevelFive (){
			if(player.GetComponent<Status>().gold >= 12)
			{
				 player.GetComponent<Status>().gold -= 12;
				
				player.GetComponent<SelectBuilding>().selectedBuildings = false;
				
				Vector3 pos1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
				Vector3 pos2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z+3);
				Vector3 pos3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z-3);
				
				Instantiate(projectileUpgradeEffect,pos1,transform.rotation);
				Instantiate(projectileUpgradeEffect,pos2,transform.rotation);
				Instantiate(projectileUpgradeEffect,pos3,transform.rotation);
				
				Instantiate(projectileSheepLevelFive,transform.position,transform.rotation);
				Destroy(gameObject);
			}
			else
			{
				NotEnoughMoney();
			}
		}

		public virtual void  NotEnoughMoney (){
			// This needs an AudioSource on this object and plays the clip at 0.6 volume without
			// interrupting the current clip.
			audio.PlayOneShot(youHaveNotEnoughGold, 0.6F);
			}

		/// <summary>
		/// Strips Unity's instantiation suffix for display. "(Clone)" is 7 characters, so
		/// "SheepAnimal2(Clone)" becomes "SheepAnimal2". A name that already lacks the suffix is
		/// returned unchanged.
		/// </summary>
		public virtual string GetName (){
			
			if( name.EndsWith("(Clone)"))
			{
				return name.Substring(0,name.Length - 7);
			}
			else
			{
				return name;
			}
			}
		
		/// <summary>
		/// Picks the icon style by name. Names containing "Pig" always get upgradeToLevel2Style.
		/// Otherwise "DoubleTowerLevel2", "DoubleTowerLevel3" and "DoubleTowerLevel4" map to the
		/// level 3, 4 and 5 styles, and any other name, such as "SheepAnimal3(Clone)", falls back
		/// to upgradeToLevel2Style.
		/// </summary>
		public virtual GUIStyle GetIconBuilding (){
			
			if(!name.Contains("Pig"))
				{
			if (name.Contains("DoubleTowerLevel2"))
			{
				return upgradeToLevel3Style;
			}
			if (name.Contains("DoubleTowerLevel3"))
			{
				return upgradeToLevel4Style;
			}
			// The else below pairs only with this Level4 check, and it supplies the fallback for
			// names that match none of the three patterns.
			if (name.Contains("DoubleTowerLevel4"))
				{
					return upgradeToLevel5Style;
				}
				else
				{
					return upgradeToLevel2Style;
				}
			}
			else
			{	
			return upgradeToLevel2Style;
			}
			}
	}
