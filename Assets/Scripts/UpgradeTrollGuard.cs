// UpgradeTrollGuard.cs
// This Script is responsible for start the information window for the TrollGuards   
    
using UnityEngine;
    
/// <summary>
/// Panel and upgrade driver for one guard building. OnGUI only raises request flags, and Update
/// carries out the upgrade on the next frame. Each upgrade replaces this object with a prefab of
/// the next level.
/// </summary>
[System.Serializable]
public class UpgradeTrollGuard : MonoBehaviour 
{
    /// <summary>
    /// The panel is drawn only while this is true. Both the close button and the "Can't Up" button
    /// clear it.
    /// </summary>
    public bool canUpgradeTrollGuard;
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
   
    /// <summary>
    /// This is looked up by name in Start. Every upgrade, close and gold check reads its Status or
    /// SelectBuilding component, so it must carry both.
    /// </summary>
    public GameObject player;
    public GameObject projectileTrollGuardLevelTwo;
    public GameObject projectileTrollGuardLevelThree;
    public GameObject projectileTrollGuardLevelFour;
    public GameObject projectileTrollGuardLevelFive;
    public GameObject projectileUpgradeEffect;
    /// <summary>
    /// These are one-shot requests set by the panel buttons. Update clears each one before acting,
    /// so a single press spends gold at most once.
    /// </summary>
    public bool canUpgradeLevelOneToLevelTwo;
    public bool canUpgradeLevelOneToLevelThree;
    public bool canUpgradeLevelOneToLevelFour;
    public bool canUpgradeLevelOneToLevelFive;
    public AudioClip youHaveNotEnoughGold;
    public string alliancePlayerName = "Player";
    
    //Statistics
    public int damageStatus;
    public int healthStatus;
    public int detectRangeStatus;
    public int lostSightStatus;
    public int approachDistanceStatus;
    public int speedStatus;
    
    public virtual void Start ()
    {
        // GameObject.Find matches the first active object with this exact name. If nothing
        // matches, player stays null and every later access to it fails.
        player = GameObject.Find(alliancePlayerName);
    }
    
    /// <summary>
    /// The flags are checked in a fixed order from level two to level five. A successful upgrade
    /// calls Destroy, but the object lives until the end of the frame, so the statistics below are
    /// still read this frame.
    /// </summary>
    public virtual void Update ()
    {
        // The variables canUpgradeLevelOneToLevelTwo and canUpgradeLevelOneToLevelThree are for the different TrollGuards levels 2 and 3.
        if (canUpgradeLevelOneToLevelTwo == true)
        {	
            // The flag is cleared before the call. If the player lacks gold, the warning plays
            // once instead of on every frame.
            canUpgradeLevelOneToLevelTwo = false;
            UpgradeTrollGuardToLevelTwo ();
        }
        
        // The variables canUpgradeLevelOneToLevelTwo and canUpgradeLevelOneToLevelThree are for the different TrollGuards levels 2 and 3.
        if (canUpgradeLevelOneToLevelThree == true)
        {	
            canUpgradeLevelOneToLevelThree = false;
            UpgradeTrollGuardToLevelThree ();
        }
        
        // The variable canUpgradeLevelOneToLevelFour is for the TrollGuards level 4.
        if (canUpgradeLevelOneToLevelFour == true)
        {	
            canUpgradeLevelOneToLevelFour = false;
            UpgradeTrollGuardToLevelFour ();
        }
        
        // The variable canUpgradeLevelOneToLevelFive is for the TrollGuards level 5.
        if (canUpgradeLevelOneToLevelFive == true)
        {	
            canUpgradeLevelOneToLevelFive = false;
            UpgradeTrollGuardToLevelFive ();
        }
        
        //Statistics
        healthStatus = ((Status)gameObject.GetComponent(typeof(Status))).health;
        damageStatus = ((Status)gameObject.GetComponent(typeof(Status))).atk;
        // The cast to int drops the fraction, so a detect range of 12.9 is shown as 12.
        detectRangeStatus = (int)((AIOgrSettings)gameObject.GetComponent(typeof(AIOgrSettings))).detectRange;
        lostSightStatus = (int)((AIOgrSettings)gameObject.GetComponent(typeof(AIOgrSettings))).lostSight;
        approachDistanceStatus = (int)((AIOgrSettings)gameObject.GetComponent(typeof(AIOgrSettings))).approachDistance;
        speedStatus = (int)((AIOgrSettings)gameObject.GetComponent(typeof(AIOgrSettings))).speed;
    }
    
    /// <summary>
    /// The layout is written for a 1920x1080 screen and scaled to the real one. At 1280x720, rx =
    /// ry = 1280/1920 ≈ 0.667, so the book at x 1579 lands at about x 1053.
    /// </summary>
    public virtual void OnGUI ()
    {
        float width = 1920f;
        float height = 1080f;
        float rx = Screen.width / width;
        float ry = Screen.height / height;
        
        // This matrix applies to every GUI call that follows in this OnGUI pass. That is why all
        // the Rect values below are in 1920x1080 units.
        GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3 (rx,ry, 1));
        
        // This is the start window the user can only see it when he select a building.
        if (canUpgradeTrollGuard == true)
        {
            // The panels are chosen by substrings of the object name. Contains is used because
            // spawned copies carry a "(Clone)" suffix.
            if (name.Contains("TrollGuard") && !name.Contains("TrollGuard2") && !name.Contains("TrollGuard3") && !name.Contains("TrollGuard4"))
            {
                GUI.DrawTexture (new Rect(1579,80,341,465),bookTexture); // This is the texture of the book
                    
                // Closing also clears selectedBuildings on the player, so the selection state
                // stays in step with the hidden panel.
                if (GUI.Button(new Rect(1880,100,21,21),"",closeStyle)) // This button close the window
                {
                    canUpgradeTrollGuard = false;
                    ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                
                GUI.DrawTexture (new Rect(1634,135,74,74),iconWindow);
                // The building icon is drawn as the background of an empty label using the style
                // picked by GetIconBuilding.
                GUI.Label(new Rect(1639,140,64,64),"",GetIconBuilding()); // This is the front texture of the current building.
                GUI.Label(new Rect(1720,150,50,50),GetName(),nameStyle); // This is the name of the current building.
                GUI.Label(new Rect(1720,180,50,50),"Information:",warningStyle); 
                GUI.Label(new Rect(1634,210,50,50),"Troll",informationStyle);
                GUI.Label(new Rect(1634,230,50,50),"Health: "+healthStatus,informationStyle);
                GUI.Label(new Rect(1634,250,50,50),"Damage: "+damageStatus,informationStyle);
                GUI.Label(new Rect(1634,270,50,50),"Detect Range: "+detectRangeStatus+" m.",informationStyle);
                GUI.Label(new Rect(1634,290,50,50),"Lost Sight: "+lostSightStatus+" m.",informationStyle);
                GUI.Label(new Rect(1634,310,50,50),"Approach Distance: "+approachDistanceStatus+" m.",informationStyle);
                GUI.Label(new Rect(1634,330,50,50),"Speed: "+speedStatus,informationStyle);  
                GUI.Label(new Rect(1634,350,50,50),"Magic: Lightning",informationStyle);                 
                
                GUI.Label(new Rect(1634,390,50,50),"",textStyle);
                GUI.Label(new Rect(1634,410,50,50),"",textStyle);
                           
                if (GUI.Button(new Rect(1620,460,257,51),"Can't Up",upgradeStyle)) // This button close the window
                {
                    canUpgradeTrollGuard = false;
                    ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }           
                       
            }
            // Each panel below repeats the same book frame, icon and close button at the same
            // coordinates. Only the text and the upgrade action change.
            if (name.Contains("TrollGuard2"))
            {
                GUI.DrawTexture (new Rect(1579,80,341,465),bookTexture); // This is the texture of the book
                    
                if (GUI.Button(new Rect(1880,100,21,21),"",closeStyle)) // This button close the window
                {
                    canUpgradeTrollGuard = false;
                    ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                
                GUI.DrawTexture (new Rect(1634,135,74,74),iconWindow);
                GUI.Label(new Rect(1639,140,64,64),"",GetIconBuilding()); // This is the front texture of the current building.
                GUI.Label(new Rect(1720,150,50,50),GetName(),nameStyle); // This is the name of the current building.
                GUI.Label(new Rect(1720,180,50,50),"Information:",warningStyle); 
                GUI.Label(new Rect(1634,210,50,50),"Gallow",informationStyle);
                GUI.Label(new Rect(1634,230,50,50),"Fear: 5 sec.",informationStyle);
                GUI.Label(new Rect(1634,230,50,50),"Radius: 5m",informationStyle);
                GUI.Label(new Rect(1634,280,50,50),"Upgrade:",nameStyle);
                GUI.Label(new Rect(1634,310,50,50),"+Health; + Size",informationStyle);
                GUI.Label(new Rect(1634,330,50,50),"+Radius",informationStyle);
                
                GUI.Label(new Rect(1634,370,50,50),"Additional Informtion:",warningStyle);
                GUI.Label(new Rect(1634,390,50,50),"",textStyle);
                GUI.Label(new Rect(1634,410,50,50),"",textStyle);
                           
                // A press only sets a request flag. The gold check and the swap happen in the next
                // Update.
                if (GUI.Button(new Rect(1620,460,257,51),"Upgrade",upgradeStyle))
                {
                    // This panel raises the level-three request, which charges 10 gold and spawns
                    // projectileTrollGuardLevelThree.
                    canUpgradeLevelOneToLevelThree = true;
                }               
            }
            if (name.Contains("TrollGuard3"))
            {
                GUI.DrawTexture (new Rect(1579,80,341,465),bookTexture); // This is the texture of the book
                    
                if (GUI.Button(new Rect(1880,100,21,21),"",closeStyle)) // This button close the window
                {
                    canUpgradeTrollGuard = false;
                    ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                
                GUI.DrawTexture (new Rect(1634,135,74,74),iconWindow);
                GUI.Label(new Rect(1639,140,64,64),"",GetIconBuilding()); // This is the front texture of the current building.
                GUI.Label(new Rect(1720,150,50,50),GetName(),nameStyle); // This is the name of the current building.
                GUI.Label(new Rect(1720,180,50,50),"Information:",warningStyle); 
                GUI.Label(new Rect(1634,210,50,50),"Gallow",informationStyle);
                GUI.Label(new Rect(1634,230,50,50),"Fear: 5 sec.",informationStyle);
                GUI.Label(new Rect(1634,230,50,50),"Radius: 5m",informationStyle);
                GUI.Label(new Rect(1634,280,50,50),"Upgrade:",nameStyle);
                GUI.Label(new Rect(1634,310,50,50),"+Health",informationStyle);
                GUI.Label(new Rect(1634,330,50,50),"+Radius",informationStyle);
                
                GUI.Label(new Rect(1634,370,50,50),"Additional Informtion:",warningStyle);
                GUI.Label(new Rect(1634,390,50,50),"",textStyle);
                GUI.Label(new Rect(1634,410,50,50),"",textStyle);
                        
                if (GUI.Button(new Rect(1620,460,257,51),"Upgrade",upgradeStyle))
                {
                    // This panel raises the level-four request, which charges 10 gold and spawns
                    // projectileTrollGuardLevelFour.
                    canUpgradeLevelOneToLevelFour = true;
                }
            }
            if (name.Contains("TrollGuard4"))
            {
                GUI.DrawTexture (new Rect(1579,80,341,465),bookTexture); // This is the texture of the book
                    
                if (GUI.Button(new Rect(1880,100,21,21),"",closeStyle)) // This button close the window
                {
                    canUpgradeTrollGuard = false;
                    ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                
                GUI.DrawTexture (new Rect(1634,135,74,74),iconWindow);
                GUI.Label(new Rect(1639,140,64,64),"",GetIconBuilding()); // This is the front texture of the current building.
                GUI.Label(new Rect(1720,150,50,50),GetName(),nameStyle); // This is the name of the current building.
                GUI.Label(new Rect(1720,180,50,50),"Information:",warningStyle); 
                GUI.Label(new Rect(1634,210,50,50),"Gallow",informationStyle);
                GUI.Label(new Rect(1634,230,50,50),"Fear: 5 sec.",informationStyle);
                GUI.Label(new Rect(1634,230,50,50),"Radius: 5m-5m.",informationStyle);
                GUI.Label(new Rect(1634,280,50,50),"Upgrade:",nameStyle);
                GUI.Label(new Rect(1634,310,50,50),"--------",informationStyle);
                GUI.Label(new Rect(1634,330,50,50),"",informationStyle);
                
                GUI.Label(new Rect(1634,370,50,50),"Additional Informtion:",warningStyle);
                GUI.Label(new Rect(1634,390,50,50),"",textStyle);
                GUI.Label(new Rect(1634,410,50,50),"",textStyle);
                        
                if (GUI.Button(new Rect(1620,460,257,51),"Can't Up",upgradeStyle)) // This button close the window
                {
                    canUpgradeTrollGuard = false;
                    ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }           
            }
        }
    }
    
    // This function update the TrollGuard level 1 to level 2.
    public virtual void UpgradeTrollGuardToLevelTwo ()
    {
        // The check is at least the cost, so this path never takes gold below zero. With exactly 5
        // gold, the upgrade runs and leaves 0.
        if(((Status)player.GetComponent(typeof(Status))).gold >= 5)	// This tests if you have enough goldto upgrade.
        {
            ((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 5;
            ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;

            // The three effect points sit 4 units above the building. One is centred, and the
            // other two are offset by +3 and -3 on both x and z, forming a diagonal line. A
            // building at (10,0,10) gets effects at (10,4,10), (13,4,13) and (7,4,7).
            Vector3 firstEffect = new Vector3 (transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 secondEffect = new Vector3 (transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 thirdEffect = new Vector3 (transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            
            Instantiate (projectileUpgradeEffect, firstEffect, transform.rotation);
            Instantiate (projectileUpgradeEffect, secondEffect, transform.rotation);
            Instantiate (projectileUpgradeEffect, thirdEffect, transform.rotation);
            
            // The new level is spawned at the same position and rotation before this object is
            // destroyed, so the building never leaves a gap in the scene.
            Instantiate (projectileTrollGuardLevelTwo, transform.position, transform.rotation);
            
            // Destroy removes this object, and with it this panel and its flags, at the end of the
            // frame.
            Destroy (gameObject);
        }
        else // If the player has not enough gold the script runs the function NotEnoughMoney.
        {
            NotEnoughMoney();
        }
    }
    
    // This function update the TrollGuard level 2 to level 3.
    public virtual void UpgradeTrollGuardToLevelThree ()
    {
        // Level three costs 10 gold. Both the check and the subtraction must use the same number.
        if(((Status)player.GetComponent(typeof(Status))).gold >= 10)	// This tests if you have enough goldto upgrade.
        {
            ((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 10;
            ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;

            Vector3 firstEffect = new Vector3 (transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 secondEffect = new Vector3 (transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 thirdEffect = new Vector3 (transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            
            Instantiate (projectileUpgradeEffect, firstEffect, transform.rotation);
            Instantiate (projectileUpgradeEffect, secondEffect, transform.rotation);
            Instantiate (projectileUpgradeEffect, thirdEffect, transform.rotation);
            
            Instantiate (projectileTrollGuardLevelThree, transform.position, transform.rotation);
            
            Destroy (gameObject);
        }
        else // If the player has not enough gold the script runs the function NotEnoughMoney.
        {
            NotEnoughMoney();
        }
    }
    
    // This function update the TrollGuard to level 4.
    public virtual void UpgradeTrollGuardToLevelFour ()
    {
        // Level four costs 10 gold, the same as level three.
        if(((Status)player.GetComponent(typeof(Status))).gold >= 10)	// This tests if you have enough goldto upgrade.
        {
            ((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 10;
            ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;

            Vector3 firstEffect = new Vector3 (transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 secondEffect = new Vector3 (transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 thirdEffect = new Vector3 (transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            
            Instantiate (projectileUpgradeEffect, firstEffect, transform.rotation);
            Instantiate (projectileUpgradeEffect, secondEffect, transform.rotation);
            Instantiate (projectileUpgradeEffect, thirdEffect, transform.rotation);
            
            Instantiate (projectileTrollGuardLevelFour, transform.position, transform.rotation);
            
            Destroy (gameObject);
        }
        else // If the player has not enough gold the script runs the function NotEnoughMoney.
        {
            NotEnoughMoney();
        }
    }
    
    // This function update the TrollGuard level 4 to level 5.
    public virtual void UpgradeTrollGuardToLevelFive ()
    {
        // Level five costs 12 gold, the highest cost of the four steps.
        if(((Status)player.GetComponent(typeof(Status))).gold >= 12)	// This tests if you have enough goldto upgrade.
        {
            ((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 12;
            ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;

            Vector3 firstEffect = new Vector3 (transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 secondEffect = new Vector3 (transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 thirdEffect = new Vector3 (transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            
            Instantiate (projectileUpgradeEffect, firstEffect, transform.rotation);
            Instantiate (projectileUpgradeEffect, secondEffect, transform.rotation);
            Instantiate (projectileUpgradeEffect, thirdEffect, transform.rotation);
            
            Instantiate (projectileTrollGuardLevelFive, transform.position, transform.rotation);
            
            Destroy (gameObject);
        }
        else // If the player has not enough gold the script runs the function NotEnoughMoney.
        {
            NotEnoughMoney();
        }
    }
    
    // This function plays the sound if you not enough money to upgrade.
    public virtual void NotEnoughMoney ()
    {
        // The audio property needs an AudioSource on this object. The clip plays at 0.6 of that
        // source's volume, and PlayOneShot lets it overlap any sound already playing.
        audio.PlayOneShot(youHaveNotEnoughGold, 0.6F);
    }
    
    // This function returns the building name for the OnGUI function above.
    public virtual string GetName ()
    {
        // Unity names spawned copies "<prefab>(Clone)". The suffix is stripped so the panel shows
        // the prefab name.
        if(name.EndsWith("(Clone)"))
        {
            // "(Clone)" is 7 characters long, so "TrollGuard2(Clone)" (18 characters) becomes
            // "TrollGuard2" (11 characters).
            string realName = name.Substring(0, name.Length - 7);
            return realName;
        }
        else
        {
            return name;
        }
    }
   	
    // This function returns the building icon for the OnGUI function above.
    public virtual GUIStyle GetIconBuilding ()
    {
        // The style is picked by a name substring. The first match wins, so the more specific
        // names must not be shadowed by earlier checks.
        if (name.Contains ("DoubleTowerLevel1"))
        {
            return upgradeToLevel2Style;
        }
        
        else if (name.Contains ("DoubleTowerLevel2"))
        {
            return upgradeToLevel3Style;
        }
        
        else if (name.Contains ("DoubleTowerLevel3"))
        {
            return upgradeToLevel4Style;
        }
        
        else if (name.Contains ("DoubleTowerLevel4"))
        {
            return upgradeToLevel5Style;
        }
    
        else
        {
            // Any name without a DoubleTowerLevel part falls back to the level-two icon style.
            return upgradeToLevel2Style;
        }
    }
}
