/*
 * Runs once per frame as a click-to-place shop: while an item's Buy flag is armed, a left click
 * casts a ray from the main camera through the cursor. If the item is affordable and its
 * MissionAdmin count is under its cap, the code spawns the item's prefab at the hit point, takes
 * gold, wood or money, and raises that count. Each item also has a Boolean flag, cleared by its
 * own timer after ten seconds of scaled game time. The keys b, n, m, comma and period swap the
 * main home for its next tier by finding the current tier's object by name. Every frame it also
 * sets mission description and info flags on sibling components by loaded scene name, and on a
 * matching move flag it restores time scale and moves the player and camera to fixed coordinates.
 * Update never sets a Buy, Boolean or move flag to true; it only reads and clears them.
 */
using UnityEngine;
public partial class HealthBar: MonoBehaviour
{
    // Update is called once per frame
    
    public virtual void Update () {
		
		// Every Physics.Raycast below that actually runs overwrites this hit, so each block reads
		// the point from its own cast rather than from one made by an earlier block in the same
		// frame.
		RaycastHit rch = new RaycastHit();  // u rch se spremaju koordinate gdje je korisnik kliknuo misem
		// The ray is built once per frame from the cursor and the camera tagged MainCamera, and
		// every click test reuses it; if no camera carries that tag, Camera.main is null and this
		// line throws before any block runs.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		// The home costs 50 gold and needs only a hit on any collider: unlike the item blocks
		// below it has no height limit and no MissionAdmin cap. The && chain is evaluated left to
		// right, so the raycast only runs once the flag, the click and the gold test have passed.
		if(buildHome && Input.GetMouseButtonDown(0) && player.GetComponent<Status>().gold >= 50 &&
			Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
		
		Instantiate(projectile, rch.point + Vector3.zero, Quaternion.identity); // pozicija i alocirani primjerak te rotacija projektila koji je svakom pristupom generira novim
		// Clearing buildHome disarms the placement, so further clicks in later frames spawn
		// nothing until the flag is set again.
		buildHome =  false;
		GetComponent<Status>().gold = GetComponent<Status>().gold - 50;
		
		}
		
		// This is the pattern for every item block that follows. The Buy flag arms one placement,
		// the button must go down this frame, the item must be affordable, a MissionAdmin count
		// must be below its cap, and the ray must hit a collider. Cow, chicken, pig, goat and
		// sheep all count against farmAnimalsCounter: with maxFarmAnimalsCounter 4 and three
		// animals of any kind placed, exactly one more animal of any kind is allowed.
		if (cowBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 && GetComponent<MissionAdmin>().farmAnimalsCounter < GetComponent<MissionAdmin>().maxFarmAnimalsCounter
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
			
				// A hit point above height 1 cancels the purchase instead of placing. Both flags
				// are cleared and nothing is spent, so the item must be armed again. For example,
				// a hit at y 0.3 places the cow, and a hit at y 2.5 cancels it.
				if(rch.point.y > 1){
					cowBuy = false;
					cowBoolean = false;
				}else{
					// The reference returned by Instantiate is not kept or
					// used afterwards, so the effect's lifetime is left to the effect object
					// itself.
		        	// A Unity object in a boolean test is false when unassigned or destroyed, so
		        	// the summon effect is optional and placement goes ahead without it.
		        	if(summonAnimalCharEffect){
			    		Instantiate(summonAnimalCharEffect, rch.point, Quaternion.identity);
					}
					// Adding Vector3.zero leaves the hit point as it is, so the cow stands exactly
					// where the ray struck, with no rotation.
					Instantiate(projectileCow, rch.point + Vector3.zero, Quaternion.identity);
					// Clearing both flags here means one armed purchase yields one cow; a click in
					// a later frame finds cowBuy false and this block does nothing.
					cowBuy = false;
					cowBoolean = false;
					// One gold is taken and the shared animal count rises by one. The cap test on
					// the next animal placement, of any kind, reads that count.
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().farmAnimalsCounter = GetComponent<MissionAdmin>().farmAnimalsCounter + 1;
					}
				
				
			}
			// The countdown runs only while cowBoolean is true and adds scaled frame time, so it
			// stands still while Time.timeScale is 0. At 50 frames per second it passes 10 after
			// roughly 500 frames. It then clears only cowBoolean and rewinds; cowBuy is left as it
			// is. A placement clears cowBoolean without rewinding buyCancelTimeCow, so the next
			// countdown starts from the leftover value.
			if(cowBoolean){
                buyCancelTimeCow += Time.deltaTime;  // cow boolean mora biti true da se aktivira timer , tj nakon sto je kliknuta odredjena ikona
                if(buyCancelTimeCow > 10){
                    cowBoolean = false;
					buyCancelTimeCow = 0;
				}

				}
    //chprojectileChicken
		
		
		if (chickenBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 && GetComponent<MissionAdmin>().farmAnimalsCounter < GetComponent<MissionAdmin>().maxFarmAnimalsCounter
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
			
				// The condition that led here has already read farmAnimalsCounter, including any
				// cow placed by the block above in this same frame. So when several animal flags
				// are armed at once, one click places only as many animals as the shared cap still
				// allows.
				if(rch.point.y > 1){
					chickenBuy = false;
					chickenBoolean = false;
				}else{
		
		        if(summonAnimalCharEffect){
			    Instantiate(summonAnimalCharEffect, rch.point, Quaternion.identity);
				}
					// The chicken is spawned after the optional effect, at the same hit point and
					// with no rotation.
					Instantiate(projectileChicken, rch.point + Vector3.zero, Quaternion.identity);
					chickenBuy = false;
					chickenBoolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().farmAnimalsCounter = GetComponent<MissionAdmin>().farmAnimalsCounter + 1;
					}
				
			}
			// The chicken countdown advances every frame that chickenBoolean stays set, whether or
			// not there was a click, and stops after more than ten scaled seconds, as the cow
			// countdown does.
			if(chickenBoolean){
                buyCancelTimeChicken += Time.deltaTime;
                if(buyCancelTimeChicken > 10){
                    chickenBoolean = false;
					buyCancelTimeChicken = 0;
				}

				}
    //chprojectilePig	
				
		
		if (pigBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 && GetComponent<MissionAdmin>().farmAnimalsCounter < GetComponent<MissionAdmin>().maxFarmAnimalsCounter
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
			
				// A pig follows the cow rules: one gold, one slot of the shared animal cap, and
				// the same height limit on the hit point.
				if(rch.point.y > 1){
					pigBuy = false;
					pigBoolean = false;
				}else{
		        if(summonAnimalCharEffect){
			    Instantiate(summonAnimalCharEffect, rch.point, Quaternion.identity);
				}
					Instantiate(projectilePig, rch.point + Vector3.zero, Quaternion.identity);
					pigBuy = false;
					pigBoolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					// The shared counter rises here too, so a pig uses up room that a cow,
					// chicken, goat or sheep could otherwise have taken.
					GetComponent<MissionAdmin>().farmAnimalsCounter = GetComponent<MissionAdmin>().farmAnimalsCounter + 1;
					}
				
			}
			// This clears pigBoolean and rewinds the timer only once more than ten seconds of
			// scaled time have added up.
			if(pigBoolean){
                buyCancelTimePig += Time.deltaTime;
                if(buyCancelTimePig > 10){
                    pigBoolean = false;
					buyCancelTimePig = 0;
				}

				}
    //chprojectileGoat
				
		
		if (goatBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 && GetComponent<MissionAdmin>().farmAnimalsCounter < GetComponent<MissionAdmin>().maxFarmAnimalsCounter
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
			
				// For the goat the same tests apply. Because this block makes its own raycast, rch
				// holds this block's hit even when an earlier block also cast this frame.
				if(rch.point.y > 1){
					goatBuy = false;
					goatBoolean = false;
				}else{
		        if(summonAnimalCharEffect){
			    Instantiate(summonAnimalCharEffect, rch.point, Quaternion.identity);
				}
					Instantiate(projectileGoat, rch.point + Vector3.zero, Quaternion.identity);
					goatBuy = false;
					goatBoolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					// After this the goat occupies one slot of the farm animal cap, like every
					// other animal.
					GetComponent<MissionAdmin>().farmAnimalsCounter = GetComponent<MissionAdmin>().farmAnimalsCounter + 1;
					}
				
			}
			// This is the goat's own countdown; it is independent of the other animals' timers,
			// and only goatBoolean is cleared when it expires.
			if(goatBoolean){
                buyCancelTimeGoat += Time.deltaTime;
                if(buyCancelTimeGoat > 10){
                    goatBoolean = false;
					buyCancelTimeGoat = 0;
				}

				}
    //chprojectileSheep
		
		
		if (sheepBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 && GetComponent<MissionAdmin>().farmAnimalsCounter < GetComponent<MissionAdmin>().maxFarmAnimalsCounter
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
			
				// The sheep is the last plain animal block; special8 further down also raises
				// farmAnimalsCounter and so draws on the same cap.
				if(rch.point.y > 1){
					sheepBuy = false;
					sheepBoolean = false;
				}else{
			
		        if(summonAnimalCharEffect){
			    Instantiate(summonAnimalCharEffect, rch.point, Quaternion.identity);
				}
					Instantiate(projectileSheep, rch.point + Vector3.zero, Quaternion.identity);
					sheepBuy = false;
					sheepBoolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					// Here one gold is taken and the shared animal count rises by one, exactly as
					// for the other animals.
					GetComponent<MissionAdmin>().farmAnimalsCounter = GetComponent<MissionAdmin>().farmAnimalsCounter + 1;
					
				}
				
			}
			// The sheep countdown drops sheepBoolean after ten scaled seconds and restarts from 0
			// the next time it runs.
			if(sheepBoolean){
                buyCancelTimeSheep += Time.deltaTime;
                if(buyCancelTimeSheep > 10){
                    sheepBoolean = false;
					buyCancelTimeSheep = 0;
				}

				}
    //chprojectileFence
		
// Keeperi
		
		
		if (fenceBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 && GetComponent<MissionAdmin>().shamanCounter < GetComponent<MissionAdmin>().maxShamanCounter
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
			
				// The fence is capped by shamanCounter against maxShamanCounter rather than by an
				// animal or building count, and it uses summonCharEffect instead of the animal
				// effect.
				if(rch.point.y > 1){
					fenceBuy = false;
					fenceBoolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileFence, rch.point + Vector3.zero, Quaternion.identity);
					fenceBuy = false;
					fenceBoolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					// Only this block raises shamanCounter in this method, so the fence is the
					// only placement here that can fill that cap.
					GetComponent<MissionAdmin>().shamanCounter = GetComponent<MissionAdmin>().shamanCounter + 1;
					}
				
			}
			// The fence countdown clears only fenceBoolean after ten scaled seconds; fenceBuy
			// stays armed if it was still set.
			if(fenceBoolean){
                buyCancelTimeFence += Time.deltaTime;
                if(buyCancelTimeFence > 10){
                    fenceBoolean = false;
					buyCancelTimeFence = 0;
				}

				}
    //chprojectileOgr
				
		
		if (ogrBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 && GetComponent<MissionAdmin>().keeperCounter < GetComponent<MissionAdmin>().maxKeepers
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				// Ogr, orc, troll, archer, orc warrior, orc warlord and special7 all share the
				// keeper cap: each checks keeperCounter below maxKeepers and raises it by one when
				// placed. With maxKeepers 5 and keeperCounter 4, exactly one more of any of these
				// can be placed.
				if(rch.point.y > 1){
					ogrBuy = false;
					ogrBoolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileOgr, rch.point + Vector3.zero, Quaternion.identity);
					ogrBuy = false;
					ogrBoolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					// This keeper count is the value the next keeper-type block reads, even later
					// in this same frame.
					GetComponent<MissionAdmin>().keeperCounter = GetComponent<MissionAdmin>().keeperCounter + 1;
					}
				
			}
			// The ogr countdown works on its own timer field and leaves the other keeper timers
			// unchanged.
			if(ogrBoolean){
                buyCancelTimeOgr += Time.deltaTime;
                if(buyCancelTimeOgr > 10){
                    ogrBoolean = false;
					buyCancelTimeOgr = 0;
				}

				}
    //chprojectileOrc
		
		
		if (orcBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 && GetComponent<MissionAdmin>().keeperCounter < GetComponent<MissionAdmin>().maxKeepers
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				// An orc costs one gold and a keeper slot, the same as an ogr.
				if(rch.point.y > 1){
					orcBuy = false;
					orcBoolean = false;
				}else{
	
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}			
					Instantiate(projectileOrc, rch.point + Vector3.zero, Quaternion.identity);
					orcBuy = false;
					orcBoolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().keeperCounter = GetComponent<MissionAdmin>().keeperCounter + 1;
					}
				
			}
			// This clears orcBoolean after ten scaled seconds and puts its timer back to 0.
			if(orcBoolean){
                buyCancelTimeOrc += Time.deltaTime;
                if(buyCancelTimeOrc > 10){
                    orcBoolean = false;
					buyCancelTimeOrc = 0;
				}

				}
    //chprojectileTroll
				
		
		if (trollBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 3 && GetComponent<MissionAdmin>().keeperCounter < GetComponent<MissionAdmin>().maxKeepers
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
			
				// A troll costs 3 gold: the condition needs at least 3 and this branch takes 3, so
				// a player with exactly 3 gold ends with 0.
				if(rch.point.y > 1){
					trollBuy = false;
					trollBoolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileTroll, rch.point + Vector3.zero, Quaternion.identity);
					trollBuy = false;
					trollBoolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 3;
					// A troll takes one keeper slot, the same as the cheaper keepers.
					GetComponent<MissionAdmin>().keeperCounter = GetComponent<MissionAdmin>().keeperCounter + 1;
					}
				
			}
			// The troll countdown runs only while trollBoolean is set and ends after more than ten
			// scaled seconds.
			if(trollBoolean){
                buyCancelTimeTroll += Time.deltaTime;
                if(buyCancelTimeTroll > 10){
                    trollBoolean = false;
					buyCancelTimeTroll = 0;
				}

				}
				
				
		//Home upgrade
		
		
		 //up uspjesan
		if(Input.GetKeyDown("b") && player.GetComponent<Status>().gold >= 1 && GameObject.Find("B_MainHome") 
		 && GetComponent<Status>().level >= 1){
            // This runs only on the frame b goes down, with at least one gold, level 1 or higher,
            // and an active object named B_MainHome. GameObject.Find returns a single active
            // match, so with several homes of this name only one is upgraded per press.
            GameObject home = GameObject.Find("B_MainHome");
			// The next-tier home copies the old one's position and rotation, so the swap keeps the
			// building in place.
			Instantiate (projectileHome, home.transform.position,home.transform.rotation);
			GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
			// Destroy takes effect at the end of the frame, so home stays readable for the lines
			// above it.
			Destroy(home);
			// Clearing both upgrade flags also stops the upgrade countdown below, because that
			// countdown runs only while upgradeHomeBoolean is set; its time value is not rewound
			// here.
			upgradeHome = false;
				upgradeHomeBoolean = false;
			
		}
		
		// The n key upgrades tier 2 to tier 3 for 40 gold. Unity names an instantiated copy after
		// its source with "(Clone)" appended, so this lookup finds only a copy made from an object
		// named B_MainHomeLevel2.
		if(Input.GetKeyDown("n") && player.GetComponent<Status>().gold >= 40 && GameObject.Find("B_MainHomeLevel2(Clone)") 
		 && GetComponent<Status>().level >= 1){
            // Find is called again because the condition only tested that a match exists; this
            // call gets the object whose transform and lifetime are used next.
            GameObject home = GameObject.Find("B_MainHomeLevel2(Clone)");
			Instantiate (projectileHomeLevel3, home.transform.position,home.transform.rotation);
			GetComponent<Status>().gold = GetComponent<Status>().gold - 40;
			Destroy(home);
			upgradeHome = false;
				upgradeHomeBoolean = false;
			
		}
		
		// The m key turns the tier 3 copy into tier 4 for 40 gold. Each tier has its own key, so
		// one press advances a home by a single tier.
		if(Input.GetKeyDown("m") && player.GetComponent<Status>().gold >= 40 && GameObject.Find("B_MainHomeLevel3(Clone)") 
		 && GetComponent<Status>().level >= 1){
            GameObject home = GameObject.Find("B_MainHomeLevel3(Clone)");
			Instantiate (projectileHomeLevel4, home.transform.position,home.transform.rotation);
			GetComponent<Status>().gold = GetComponent<Status>().gold - 40;
			Destroy(home);
			upgradeHome = false;
				upgradeHomeBoolean = false;
			
		}
		
		// The comma key turns tier 4 into tier 5 under the same price, level and lookup rules.
		if(Input.GetKeyDown(",") && player.GetComponent<Status>().gold >= 40 && GameObject.Find("B_MainHomeLevel4(Clone)") 
		 && GetComponent<Status>().level >= 1){
            GameObject home = GameObject.Find("B_MainHomeLevel4(Clone)");
			Instantiate (projectileHomeLevel5, home.transform.position,home.transform.rotation);
			GetComponent<Status>().gold = GetComponent<Status>().gold - 40;
			Destroy(home);
			upgradeHome = false;
				upgradeHomeBoolean = false;
			
		}
		
		// The period key turns tier 5 into tier 6, the highest tier handled here; a tier 6 home
		// matches none of these lookups and stays as it is.
		if(Input.GetKeyDown(".") && player.GetComponent<Status>().gold >= 40 && GameObject.Find("B_MainHomeLevel5(Clone)") 
		 && GetComponent<Status>().level >= 1){
            GameObject home = GameObject.Find("B_MainHomeLevel5(Clone)");
			Instantiate (projectileHomeLevel6, home.transform.position,home.transform.rotation);
			GetComponent<Status>().gold = GetComponent<Status>().gold - 40;
			Destroy(home);
			upgradeHome = false;
				upgradeHomeBoolean = false;
			
		}

//boolean
		
		if(upgradeHomeBoolean){
                // upgradeCancelTimeHome grows only while upgradeHomeBoolean is set. After more
                // than ten scaled seconds the flag drops and the time returns to 0.
                upgradeCancelTimeHome += Time.deltaTime;
                if(upgradeCancelTimeHome > 10){
                    upgradeHomeBoolean = false;
					upgradeCancelTimeHome = 0;
				}

				}
				
				// These info flags are set again every frame that mapsDescription is true in the
				// ForestKeeper scene; this method never sets them back to false.
				if(mapsDescription && Application.loadedLevelName.Equals("ForestKeeper")){
				GetComponent<MissionTimer>().canShowMissionInfo = true;
				GetComponent<MissionAdmin>().canShowMissionInfo = true;
				  
				}
				
				// mapMenuBoolean is forced true every frame, whatever scene is loaded.
				mapMenuBoolean = true;				
				// Each scene name selects one MissionDescription flag. string.Equals compares
				// case-sensitively and character by character, so only the exact name Tutorial_1
				// matches here.
				if(Application.loadedLevelName.Equals("Tutorial_1") && mapsDescription){
				GetComponent<MissionDescription>().missionDescriptionTutorial_1 = true;
				}
				if(Application.loadedLevelName.Equals("Tutorial_2") 
				   && mapsDescription){
				GetComponent<MissionDescription>().missionDescriptionTutorial_2 = true;
				}
				// BridgeArcade sets the flag named for GoblinDreams_1, so the scene name and the
				// description flag differ.
				if(Application.loadedLevelName.Equals("BridgeArcade")&& mapsDescription){
				GetComponent<MissionDescription>().missionDescriptionGoblinDreams_1 = true;
				}
				if(Application.loadedLevelName.Equals("GoblinDreams2")
				   && mapsDescription){
				GetComponent<MissionDescription>().missionDescriptionGoblinDreams_2 = true;
				}
				// BGCastle and BGCastle10 are distinct under Equals, so each scene selects only
				// its own castle flag.
				if(Application.loadedLevelName.Equals("BGCastle")
				   && mapsDescription){
				GetComponent<MissionDescription>().missionDescriptionCastle = true;
				}
				if(Application.loadedLevelName.Equals("BGCastle10")
				   && mapsDescription){
				GetComponent<MissionDescription>().missionDescriptionCastleHardcore = true;
				}
				// MWFT2 selects missionDescriptionMain.
				if(Application.loadedLevelName.Equals("MWFT2")
				   && mapsDescription){
				GetComponent<MissionDescription>().missionDescriptionMain = true;
				}
				
				// In MWFT2 the mission info flags follow canShowAdminDescription instead of
				// mapsDescription, so they can be turned on there while the description flag is
				// off.
				if(Application.loadedLevelName.Equals("MWFT2") && canShowAdminDescription){
				GetComponent<MissionTimer>().canShowMissionInfo = true;
				GetComponent<MissionAdmin>().canShowMissionInfo = true;
				  
				}
				
				// Moba1 and Moba2 each select their own description flag under the same
				// mapsDescription test.
				if(Application.loadedLevelName.Equals("Moba1")
				   && mapsDescription){
				GetComponent<MissionDescription>().missionDescriptionMoba1 = true;
				}
				if(Application.loadedLevelName.Equals("Moba2")
				   && mapsDescription){
				GetComponent<MissionDescription>().missionDescriptionMoba2 = true;
				}
				
							// A scene move runs on the first frame its flag is set in the matching
							// scene. Time scale returns to 1, the camera and player go to fixed
							// coordinates, and the move flag and drawMainMapMenu are cleared, so
							// the move happens once. Here the camera sits 18 units above the
							// player at the same x and z.
							if(Application.loadedLevelName.Equals("MWFT2Enemy") && moveToAttackEnemyVillages){
							// Restoring timeScale to 1 also restarts every countdown in this
							// method, since they add Time.deltaTime, which is 0 while time is
							// stopped.
							Time.timeScale = 1;
							// The camera move is skipped when cameraTroll is unassigned; the
							// player is moved regardless.
							if(cameraTroll != null){cameraTroll.transform.position = new Vector3(19,20,21.22797f);}
							player.transform.position= new Vector3(19,2,21.22797f);			
							moveToAttackEnemyVillages = false;
                            drawMainMapMenu = false;
							
							}
							// In BridgeArcade the camera is placed 20 units above the player, at y
							// 40 against y 20.
							if(Application.loadedLevelName.Equals("BridgeArcade") && moveToGoblinDreams){
							Time.timeScale = 1;
							if(cameraTroll != null){cameraTroll.transform.position = new Vector3(-50.80719f,40,21.54644f);}
							player.transform.position= new Vector3(-50.80719f,20,21.54644f);			
							moveToGoblinDreams = false;
                            drawMainMapMenu = false;
							
							}
							// In BGCastle the camera is placed 18 units above the player at (20,
							// 11) in x and z.
							if(Application.loadedLevelName.Equals("BGCastle") && moveToCastleMap){
							Time.timeScale = 1;
							if(cameraTroll != null){cameraTroll.transform.position = new Vector3(20,20,11);}
							player.transform.position= new Vector3(20,2,11);			
							moveToCastleMap = false;
                            drawMainMapMenu = false;
							
							}
							// In ArenaPort, reached through moveToTutorial_2, the camera and the
							// player are put at the same point.
							if(Application.loadedLevelName.Equals("ArenaPort") && moveToTutorial_2){
							Time.timeScale = 1;
							if(cameraTroll != null){cameraTroll.transform.position = new Vector3(221,3,206);}
							player.transform.position= new Vector3(221,3,206);			
							moveToTutorial_2 = false;
                            drawMainMapMenu = false;
							
							
							}
							// Contains matches any scene whose name includes RandomForest
							// anywhere, unlike the exact Equals tests around it.
							if(Application.loadedLevelName.Contains("RandomForest") && moveToRandomMap){
							Time.timeScale = 1;
							if(cameraTroll != null){cameraTroll.transform.position = new Vector3(49,20,27);}
							player.transform.position= new Vector3(49,2,27);			
							moveToRandomMap = false;
                            drawMainMapMenu = false;
							
							}
							// In GoblinDreams2 the camera goes 19 units above the player, at y 33
							// against y 14.
							if(Application.loadedLevelName.Equals("GoblinDreams2") && moveToGoblinDreams2){
							Time.timeScale = 1;
							if(cameraTroll != null){cameraTroll.transform.position = new Vector3(22.88218f,33,9.505156f);}
							player.transform.position= new Vector3(22.88218f,14,9.505156f);			
							moveToGoblinDreams2 = false;
                            drawMainMapMenu = false;
							}
							
							// In Moba1 the camera goes 19 units above the player, at y 20 against
							// y 1.
							if(Application.loadedLevelName.Equals("Moba1") && moveToMoba1){
							Time.timeScale = 1;
							if(cameraTroll != null){cameraTroll.transform.position = new Vector3(37,20,70);}
							player.transform.position= new Vector3(37,1,70);			
							moveToMoba1 = false;
                            drawMainMapMenu = false;
							}
							// In Moba2 the camera and the player are placed at different x and z,
							// (134, 44, 85) and (66, 4, 419), rather than one above the other.
							if(Application.loadedLevelName.Equals("Moba2") && moveToMoba2){
							Time.timeScale = 1;
							if(cameraTroll != null){cameraTroll.transform.position = new Vector3(134,44,85);}
							player.transform.position= new Vector3(66,4,419);			
							moveToMoba2 = false;
                            drawMainMapMenu = false;
							}
							
							// In MWFT2 the camera goes 18 units above the player, at (153, 132) in
							// x and z.
							if(Application.loadedLevelName.Equals("MWFT2") && moveToMWFTMapBooleanMap){
							Time.timeScale = 1;
							if(cameraTroll != null){cameraTroll.transform.position = new Vector3(153,20,132);}
							player.transform.position= new Vector3(153,2,132);			
							moveToMWFTMapBooleanMap = false;
                            drawMainMapMenu = false;
							}
							
							
							//archer Orc
		
		if (buyArcher && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 && GetComponent<MissionAdmin>().keeperCounter < GetComponent<MissionAdmin>().maxKeepers
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				// The archer costs one gold and a keeper slot. Its countdown flag is
				// orcArcherBoolean, not a name built from buyArcher, so a rename has to touch
				// both.
				if(rch.point.y > 1){
					buyArcher = false;
					orcArcherBoolean = false;
				}else{
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileArcher, rch.point + Vector3.zero, Quaternion.identity);
					buyArcher = false;
					orcArcherBoolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().keeperCounter = GetComponent<MissionAdmin>().keeperCounter + 1;
					}
				
			}
			// The archer countdown clears orcArcherBoolean alone; buyArcher is only cleared by a
			// click that places or cancels.
			if(orcArcherBoolean){
                buyCancelTimeArcherOrc += Time.deltaTime;
                if(buyCancelTimeArcherOrc > 10){
                    orcArcherBoolean = false;
					buyCancelTimeArcherOrc = 0;
				}

				}
				
				//orcWarriorBuy
		
		
		if (orcWarriorBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 2 && GetComponent<MissionAdmin>().keeperCounter < GetComponent<MissionAdmin>().maxKeepers
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				// The orc warrior needs and takes 2 gold and uses the keeper cap.
				if(rch.point.y > 1){
					orcWarriorBuy = false;
					orcWarriorBoolean = false;
				}else{
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileOrcWarrior, rch.point + Vector3.zero, Quaternion.identity);
					orcWarriorBuy = false;
					orcWarriorBoolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 2;
					GetComponent<MissionAdmin>().keeperCounter = GetComponent<MissionAdmin>().keeperCounter + 1;
					}
				
			}
			// This countdown works like the other keeper countdowns, with its own time field.
			if(orcWarriorBoolean){
                buyCancelTimeOrcWarrior += Time.deltaTime;
                if(buyCancelTimeOrcWarrior > 10){
                    orcWarriorBoolean = false;
					buyCancelTimeOrcWarrior = 0;
				}

				}
//orcWarlordBuy
		
		
		if (orcWarlordBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 2 && GetComponent<MissionAdmin>().keeperCounter < GetComponent<MissionAdmin>().maxKeepers
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				// The orc warlord is priced like the orc warrior, at 2 gold and one keeper slot.
				if(rch.point.y > 1){
					orcWarlordBuy = false;
					orcWarlordBoolean = false;
				}else{
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileOrcWarlord, rch.point + Vector3.zero, Quaternion.identity);
					orcWarlordBuy = false;
					orcWarlordBoolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 2;
					GetComponent<MissionAdmin>().keeperCounter = GetComponent<MissionAdmin>().keeperCounter + 1;
					}
				
			}
			// The warlord countdown drops orcWarlordBoolean after ten scaled seconds.
			if(orcWarlordBoolean){
                buyCancelTimeOrcWarlord += Time.deltaTime;
                if(buyCancelTimeOrcWarlord > 10){
                    orcWarlordBoolean = false;
					buyCancelTimeOrcWarlord = 0;
				}

				}
				
				//Forest keeper
				
				
		if (forestKeeperBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 3 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().deadShamanCounter < GetComponent<MissionAdmin>().maxDeadShaman
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				// The forest keeper needs 3 gold and level 1 or higher and is capped by
				// deadShamanCounter against maxDeadShaman; it is the only block here that raises
				// deadShamanCounter.
				if(rch.point.y > 1){
					forestKeeperBuy = false;
					forestKeeperBoolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileForestKeeper, rch.point + Vector3.zero, Quaternion.identity);
					forestKeeperBuy = false;
					forestKeeperBoolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 3;
					GetComponent<MissionAdmin>().deadShamanCounter = GetComponent<MissionAdmin>().deadShamanCounter + 1;
					}
				
			}
			// The forest keeper countdown clears forestKeeperBoolean and rewinds its own timer.
			if(forestKeeperBoolean){
                buyCancelTimeForestKeeper += Time.deltaTime;
                if(buyCancelTimeForestKeeper > 10){
                    forestKeeperBoolean = false;
					buyCancelTimeForestKeeper = 0;
				}

				}
				
				
				//Traps
				//fire
		
		if (fireTrapBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().trapCounter < GetComponent<MissionAdmin>().maxTrapCounter
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				// The fire, cold, lightning, tree wall, ground and cow traps all share trapCounter
				// against maxTrapCounter, so placing any trap lowers the room left for every other
				// kind. With maxTrapCounter 3 and two traps down, one more trap of any kind can be
				// placed.
				if(rch.point.y > 1){
					fireTrapBuy = false;
					fireTrapBoolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileFireTrap, rch.point + Vector3.zero, Quaternion.identity);
					fireTrapBuy = false;
					fireTrapBoolean = false;
					
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					// Each trap placement raises the shared trap count by exactly one, whatever
					// its price.
					GetComponent<MissionAdmin>().trapCounter = GetComponent<MissionAdmin>().trapCounter + 1;
					}
				
			}
			// The fire trap countdown runs on its own timer field and ends after ten scaled
			// seconds.
			if(fireTrapBoolean){
                buyCancelTimeFireTrap += Time.deltaTime;
                if(buyCancelTimeFireTrap > 10){
                    fireTrapBoolean = false;
					buyCancelTimeFireTrap = 0;
				}

				}
				//coldTrap
				
		
		if (coldTrapBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().trapCounter < GetComponent<MissionAdmin>().maxTrapCounter
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				// The cold trap costs one gold and a slot of the shared trap cap.
				if(rch.point.y > 1){
					coldTrapBuy = false;
					coldTrapBoolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileColdTrap, rch.point + Vector3.zero, Quaternion.identity);
					coldTrapBuy = false;
					coldTrapBoolean = false;
					
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().trapCounter = GetComponent<MissionAdmin>().trapCounter + 1;
					}
				
			}
			// This clears coldTrapBoolean when its ten scaled seconds run out.
			if(coldTrapBoolean){
                buyCancelTimeColdTrap += Time.deltaTime;
                if(buyCancelTimeColdTrap > 10){
                    coldTrapBoolean = false;
					buyCancelTimeColdTrap = 0;
				}

				}
				//Lightning
				
		
		if (lightningBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().trapCounter < GetComponent<MissionAdmin>().maxTrapCounter
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				// The lightning trap follows the same rules as the fire and cold traps.
				if(rch.point.y > 1){
					lightningBuy = false;
					lightningBoolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileLightningTrap, rch.point + Vector3.zero, Quaternion.identity);
					lightningBuy = false;
					lightningBoolean = false;
					
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().trapCounter = GetComponent<MissionAdmin>().trapCounter + 1;
					}
				
			}
			// The lightning countdown resets its own timer to 0 on expiry.
			if(lightningBoolean){
                buyCancelTimeLightningTrap += Time.deltaTime;
                if(buyCancelTimeLightningTrap > 10){
                    lightningBoolean = false;
					buyCancelTimeLightningTrap = 0;
				}

				}
				//tree wall
				
		
		if (wallTrapBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().trapCounter < GetComponent<MissionAdmin>().maxTrapCounter
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				// The tree wall trap is armed by wallTrapBuy, but its countdown flag is
				// wallBoolean.
				if(rch.point.y > 1){
					wallTrapBuy = false;
					wallBoolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileTreeWallTrap, rch.point + Vector3.zero, Quaternion.identity);
					wallTrapBuy = false;
					wallBoolean = false;
					
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().trapCounter = GetComponent<MissionAdmin>().trapCounter + 1;
					}
				
			}
			// This countdown clears wallBoolean alone; wallTrapBuy is left as it is.
			if(wallBoolean){
                buyCancelTimeTreeWallTrap += Time.deltaTime;
                if(buyCancelTimeTreeWallTrap > 10){
                    wallBoolean = false;
					buyCancelTimeTreeWallTrap = 0;
				}

				}
				//ground
				
		
		if (groundTrapBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().trapCounter < GetComponent<MissionAdmin>().maxTrapCounter
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				// The ground trap costs one gold and a slot of the shared trap cap.
				if(rch.point.y > 1){
					groundTrapBuy = false;
					groundTrapBoolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileGroundTrap, rch.point + Vector3.zero, Quaternion.identity);
					groundTrapBuy = false;
					groundTrapBoolean = false;
					
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().trapCounter = GetComponent<MissionAdmin>().trapCounter + 1;
					}
				
			}
			// The ground trap countdown expires after ten scaled seconds.
			if(groundTrapBoolean){
                buyCancelTimeGroundTrap += Time.deltaTime;
                if(buyCancelTimeGroundTrap > 10){
                    groundTrapBoolean = false;
					buyCancelTimeGroundTrap = 0;
				}

				}
				
				//cow
				
		
		if (cowTrapBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 2 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().trapCounter < GetComponent<MissionAdmin>().maxTrapCounter
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				// The cow trap needs and takes 2 gold. Above y 1 it is dropped.
				if(rch.point.y > 1){
					cowTrapBuy = false;
					cowTrapBoolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileCowTrap, rch.point + Vector3.zero, Quaternion.identity);
					cowTrapBuy = false;
					cowTrapBoolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 2;
					GetComponent<MissionAdmin>().trapCounter = GetComponent<MissionAdmin>().trapCounter + 1;
					
					}
				
			}
			// The cow trap countdown runs on its own timer and does not affect the cow animal's
			// countdown above.
			if(cowTrapBoolean){
                buyCancelTimeCowTrap += Time.deltaTime;
                if(buyCancelTimeCowTrap > 10){
                    cowTrapBoolean = false;
					buyCancelTimeCowTrap = 0;
				}

				}
				
				/// new TRREE
				if (treeBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().wood >= 1 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().treeCounter < GetComponent<MissionAdmin>().maxTrees
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
				// A tree spends wood instead of gold and spawns summonWatterEffect. Every tree
				// block through lightGreenPine2 checks treeCounter against maxTrees and raises it
				// on placement.
				if(rch.point.y > 1){
					treeBuy = false;
					treeBoolean = false;
				}else{
                        
		        if(summonWatterEffect){
			    Instantiate(summonWatterEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileTree1, rch.point + Vector3.zero, Quaternion.identity);
					treeBuy = false;
					treeBoolean = false;
					// One wood per tree: with 3 wood, three armed clicks place three trees and
					// leave 0, and the wood test then stops a fourth.
					GetComponent<Status>().wood = GetComponent<Status>().wood - 1;
					GetComponent<MissionAdmin>().treeCounter = GetComponent<MissionAdmin>().treeCounter + 1;
					}
				
			}
			// The countdown for the first tree kind uses buyCancelTimeTree and clears treeBoolean
			// after ten scaled seconds.
			if(treeBoolean){
                buyCancelTimeTree += Time.deltaTime;
                if(buyCancelTimeTree > 10){
                    treeBoolean = false;
					buyCancelTimeTree = 0;
				}

				}
				
				

					// The second tree kind has the same price, level requirement and cap as the
					// first.
					if (tree2Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().wood >= 1 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().treeCounter < GetComponent<MissionAdmin>().maxTrees
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
				if(rch.point.y > 1){
					tree2Buy = false;
					tree2Boolean = false;
				}else{
                        
		        if(summonWatterEffect){
			    Instantiate(summonWatterEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileTree2, rch.point + Vector3.zero, Quaternion.identity);
					tree2Buy = false;
					tree2Boolean = false;
					GetComponent<Status>().wood = GetComponent<Status>().wood - 1;
					GetComponent<MissionAdmin>().treeCounter = GetComponent<MissionAdmin>().treeCounter + 1;
					}
				
			}
			// This countdown is the second tree kind's own timer.
			if(tree2Boolean){
                buyCancelTimeTree2 += Time.deltaTime;
                if(buyCancelTimeTree2 > 10){
                    tree2Boolean = false;
					buyCancelTimeTree2 = 0;
				}

				}
				

					// The third tree kind costs one wood and a tree slot.
					if (tree3Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().wood >= 1 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().treeCounter < GetComponent<MissionAdmin>().maxTrees
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				if(rch.point.y > 1){
					tree3Buy = false;
					tree3Boolean = false;
				}else{
                        
		        if(summonWatterEffect){
			    Instantiate(summonWatterEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileTree3, rch.point + Vector3.zero, Quaternion.identity);
					tree3Buy = false;
					tree3Boolean = false;
					GetComponent<Status>().wood = GetComponent<Status>().wood - 1;
					GetComponent<MissionAdmin>().treeCounter = GetComponent<MissionAdmin>().treeCounter + 1;
					}
				
			}
			// The countdown clears tree3Boolean and rewinds its timer.
			if(tree3Boolean){
                buyCancelTimeTree3 += Time.deltaTime;
                if(buyCancelTimeTree3 > 10){
                    tree3Boolean = false;
					buyCancelTimeTree3 = 0;
				}

				}
				

	// The fourth tree kind uses the same rules as the other trees.
	if (tree4Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().wood >= 1 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().treeCounter < GetComponent<MissionAdmin>().maxTrees
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				if(rch.point.y > 1){
					tree4Buy = false;
					tree4Boolean = false;
				}else{
                        
		        if(summonWatterEffect){
			    Instantiate(summonWatterEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileTree4, rch.point + Vector3.zero, Quaternion.identity);
					tree4Buy = false;
					tree4Boolean = false;
					GetComponent<Status>().wood = GetComponent<Status>().wood - 1;
					GetComponent<MissionAdmin>().treeCounter = GetComponent<MissionAdmin>().treeCounter + 1;
					}
				
			}
			// This is the fourth tree kind's countdown, ten scaled seconds long.
			if(tree4Boolean){
                buyCancelTimeTree4 += Time.deltaTime;
                if(buyCancelTimeTree4 > 10){
                    tree4Boolean = false;
					buyCancelTimeTree4 = 0;
				}

				}
				


	// The fifth tree kind costs one wood and counts toward maxTrees.
	if (tree5Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().wood >= 1 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().treeCounter < GetComponent<MissionAdmin>().maxTrees
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				if(rch.point.y > 1){
					tree5Buy = false;
					tree5Boolean = false;
				}else{
		        if(summonWatterEffect){
			    Instantiate(summonWatterEffect, rch.point, Quaternion.identity);
				}
				
					Instantiate(projectileTree5, rch.point + Vector3.zero, Quaternion.identity);
					tree5Buy = false;
					tree5Boolean = false;
					GetComponent<Status>().wood = GetComponent<Status>().wood - 1;
					GetComponent<MissionAdmin>().treeCounter = GetComponent<MissionAdmin>().treeCounter + 1;
					}
				
			}
			// The countdown clears tree5Boolean on expiry.
			if(tree5Boolean){
                buyCancelTimeTree5 += Time.deltaTime;
                if(buyCancelTimeTree5 > 10){
                    tree5Boolean = false;
					buyCancelTimeTree5 = 0;
				}

				}
				


	// The sixth tree kind has the same tests and charges as the other trees.
	if (tree6Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().wood >= 1 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().treeCounter < GetComponent<MissionAdmin>().maxTrees
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				if(rch.point.y > 1){
					tree6Buy = false;
					tree6Boolean = false;
				}else{
		        if(summonWatterEffect){
			    Instantiate(summonWatterEffect, rch.point, Quaternion.identity);
				}
				
					Instantiate(projectileTree6, rch.point + Vector3.zero, Quaternion.identity);
					tree6Buy = false;
					tree6Boolean = false;
					GetComponent<Status>().wood = GetComponent<Status>().wood - 1;
					GetComponent<MissionAdmin>().treeCounter = GetComponent<MissionAdmin>().treeCounter + 1;
					}
				
			}
			// This is the sixth tree kind's countdown.
			if(tree6Boolean){
                buyCancelTimeTree6 += Time.deltaTime;
                if(buyCancelTimeTree6 > 10){
                    tree6Boolean = false;
					buyCancelTimeTree6 = 0;
				}

				}
				
				
				
	// The pine tree uses the tree rules with projectileTreePine.
	if (treePineBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().wood >= 1 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().treeCounter < GetComponent<MissionAdmin>().maxTrees
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				if(rch.point.y > 1){
					treePineBuy = false;
					treePineBoolean = false;
				}else{
                        
		        if(summonWatterEffect){
			    Instantiate(summonWatterEffect, rch.point, Quaternion.identity);				}
				
					Instantiate(projectileTreePine, rch.point + Vector3.zero, Quaternion.identity);
					// Here treePineBoolean is cleared before treePineBuy, the reverse order from
					// the other blocks; both happen in the same frame, so the order changes
					// nothing.
					treePineBoolean = false;
					treePineBuy = false;
					GetComponent<Status>().wood = GetComponent<Status>().wood - 1;
					GetComponent<MissionAdmin>().treeCounter = GetComponent<MissionAdmin>().treeCounter + 1;
					}
				
			}
			// The pine countdown runs on buyCancelTimeTreePine.
			if(treePineBoolean){
                buyCancelTimeTreePine += Time.deltaTime;
                if(buyCancelTimeTreePine > 10){
                    treePineBoolean = false;
					buyCancelTimeTreePine = 0;
				}

				}
				
					// The second pine kind follows the same tree rules.
					if (treePine2Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().wood >= 1 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().treeCounter < GetComponent<MissionAdmin>().maxTrees
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				if(rch.point.y > 1){
					treePine2Buy = false;
					treePine2Boolean = false;
				}else{
                        
		        if(summonWatterEffect){
			    Instantiate(summonWatterEffect, rch.point, Quaternion.identity);
				}
					
					
					Instantiate(projectileTreePine2, rch.point + Vector3.zero, Quaternion.identity);
					treePine2Buy = false;
					treePine2Boolean = false;
					GetComponent<Status>().wood = GetComponent<Status>().wood - 1;
					GetComponent<MissionAdmin>().treeCounter = GetComponent<MissionAdmin>().treeCounter + 1;
					}
				
			}
			// This countdown clears treePine2Boolean after ten scaled seconds.
			if(treePine2Boolean){
                buyCancelTimeTreePine2 += Time.deltaTime;
                if(buyCancelTimeTreePine2 > 10){
                    treePine2Boolean = false;
					buyCancelTimeTreePine2 = 0;
				}

				}
				

	// The light green pine is charged and capped like every other tree.
	if (lightGreenPineBuy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().wood >= 1 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().treeCounter < GetComponent<MissionAdmin>().maxTrees
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				if(rch.point.y > 1){
					lightGreenPineBuy = false;
					lightGreenPineBoolean = false;
				}else{
                        
		        if(summonWatterEffect){
			    Instantiate(summonWatterEffect, rch.point, Quaternion.identity);
				}
					
					Instantiate(projectileTreePineLightGreen, rch.point + Vector3.zero, Quaternion.identity);
					lightGreenPineBuy = false;
					lightGreenPineBoolean = false;
					GetComponent<Status>().wood = GetComponent<Status>().wood - 1;
					GetComponent<MissionAdmin>().treeCounter = GetComponent<MissionAdmin>().treeCounter + 1;
					}
				
			}
			// This is the light green pine's own countdown.
			if(lightGreenPineBoolean){
                buyCancelTimeTreePineLightGreen += Time.deltaTime;
                if(buyCancelTimeTreePineLightGreen > 10){
                    lightGreenPineBoolean = false;
					buyCancelTimeTreePineLightGreen = 0;
				}

				}
				

				
				
	// This block shares the tree price and cap, but its prefab is chosen by a call instead of read
	// from a field.
	if (lightGreenPine2Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().wood >= 1 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().treeCounter < GetComponent<MissionAdmin>().maxTrees
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				if(rch.point.y > 1){
					lightGreenPine2Buy = false;
					lightGreenPine2Boolean = false;
				}else{
                        
		        if(summonWatterEffect){
			    Instantiate(summonWatterEffect, rch.point, Quaternion.identity);
				}
					
					// RandomOldTree runs only on the placing branch, once per placement, and
					// whatever it returns is what gets instantiated.
					Instantiate(RandomOldTree(), rch.point + Vector3.zero, Quaternion.identity);
					lightGreenPine2Buy = false;
					lightGreenPine2Boolean = false;
					GetComponent<Status>().wood = GetComponent<Status>().wood - 1;
					GetComponent<MissionAdmin>().treeCounter = GetComponent<MissionAdmin>().treeCounter + 1;
					}
				
			}
			// The countdown clears lightGreenPine2Boolean after ten scaled seconds.
			if(lightGreenPine2Boolean){
                buyCancelTimeTreePineLightGreen2 += Time.deltaTime;
                if(buyCancelTimeTreePineLightGreen2 > 10){
                    lightGreenPine2Boolean = false;
					buyCancelTimeTreePineLightGreen2 = 0;
				}

				}
				
				
	// BUILDINGS
	
	
	if (house1Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 	&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().buildingsCounter < GetComponent<MissionAdmin>().maxBuildings 
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	// Houses 1, 2, 4, 5, 6, 8, 9 and 10 cost one gold each and share buildingsCounter against
	// maxBuildings. With maxBuildings 6 and five houses placed, one more of any of them is
	// allowed.
	if(rch.point.y > 1){
				house1Buy = false;
				house1Boolean = false;
				}else{
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
		Instantiate(projectileHouse1, rch.point + Vector3.zero, Quaternion.identity);
					house1Buy = false;
					house1Boolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().buildingsCounter = GetComponent<MissionAdmin>().buildingsCounter + 1;
					
					}
				
			}
			// The house 1 countdown clears house1Boolean after ten scaled seconds.
			if(house1Boolean){
                buyCancelTimeHouse1 += Time.deltaTime;
                if(buyCancelTimeHouse1 > 10){
                    house1Boolean = false;
					buyCancelTimeHouse1 = 0;
				}

				}
				
				
				// House 2 is priced and capped like house 1.
				if (house2Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 	&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().buildingsCounter < GetComponent<MissionAdmin>().maxBuildings 
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	if(rch.point.y > 1){
				house2Buy = false;
				house2Boolean = false;
				}else{
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
		Instantiate(projectileHouse2, rch.point + Vector3.zero, Quaternion.identity);
					house2Buy = false;
					house2Boolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().buildingsCounter = GetComponent<MissionAdmin>().buildingsCounter + 1;
					
					}
				
			}
			// This is house 2's own countdown.
			if(house2Boolean){
                buyCancelTimeHouse2 += Time.deltaTime;
                if(buyCancelTimeHouse2 > 10){
                    house2Boolean = false;
					buyCancelTimeHouse2 = 0;
				}

				}
				
				
							// House 3 is priced and capped apart from the other houses: it needs
							// and takes 10 gold and counts against fireballCounter and
							// maxFireballs.
							if (house3Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 10 && GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().fireballCounter < GetComponent<MissionAdmin>().maxFireballs 
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	if(rch.point.y > 1){
				house3Buy = false;
				house3Boolean = false;
				}else{
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
	          		Instantiate(projectileHouse3, rch.point + Vector3.zero, Quaternion.identity);
					house3Buy = false;
					house3Boolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 10;
					GetComponent<MissionAdmin>().fireballCounter = GetComponent<MissionAdmin>().fireballCounter + 1;
					
					}
				
			}
			// The house 3 countdown works like the others.
			if(house3Boolean){
                buyCancelTimeHouse3 += Time.deltaTime;
                if(buyCancelTimeHouse3 > 10){
                    house3Boolean = false;
					buyCancelTimeHouse3 = 0;
				}

				}
				
				
					// House 4 uses the shared building cap and costs one gold.
					if (house4Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 	&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().buildingsCounter < GetComponent<MissionAdmin>().maxBuildings 
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	if(rch.point.y > 1){
				house4Buy = false;
				house4Boolean = false;
				}else{
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
		Instantiate(projectileHouse4, rch.point + Vector3.zero, Quaternion.identity);
					house4Buy = false;
					house4Boolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().buildingsCounter = GetComponent<MissionAdmin>().buildingsCounter + 1;
					
					}
				
			}
			// The countdown clears house4Boolean after ten scaled seconds.
			if(house4Boolean){
                buyCancelTimeHouse4 += Time.deltaTime;
                if(buyCancelTimeHouse4 > 10){
                    house4Boolean = false;
					buyCancelTimeHouse4 = 0;
				}

				}
				
				
				
					// House 5 follows the house 1 rules.
					if (house5Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 	&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().buildingsCounter < GetComponent<MissionAdmin>().maxBuildings 
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	if(rch.point.y > 1){
				house5Buy = false;
				house5Boolean = false;
				}else{
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
		Instantiate(projectileHouse5, rch.point + Vector3.zero, Quaternion.identity);
					house5Buy = false;
					house5Boolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().buildingsCounter = GetComponent<MissionAdmin>().buildingsCounter + 1;
					
					}
				
			}
			// This is house 5's countdown.
			if(house5Boolean){
                buyCancelTimeHouse5 += Time.deltaTime;
                if(buyCancelTimeHouse5 > 10){
                    house5Boolean = false;
					buyCancelTimeHouse5 = 0;
				}

				}
				
				
				
					// House 6 uses the shared building cap and costs one gold.
					if (house6Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 	&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().buildingsCounter < GetComponent<MissionAdmin>().maxBuildings
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	if(rch.point.y > 1){
				house6Buy = false;
				house6Boolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
		Instantiate(projectileHouse6, rch.point + Vector3.zero, Quaternion.identity);
					house6Buy = false;
					house6Boolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().buildingsCounter = GetComponent<MissionAdmin>().buildingsCounter + 1;
					
					}
				
			}
			// The countdown clears house6Boolean after ten scaled seconds.
			if(house6Boolean){
                buyCancelTimeHouse6 += Time.deltaTime;
                if(buyCancelTimeHouse6 > 10){
                    house6Boolean = false;
					buyCancelTimeHouse6 = 0;
				}

				}
				
				
				
				
	// House 7 is counted in fencesCounter rather than buildingsCounter, and its placing branch
	// spends no resource.
	if (house7Buy && (Input.GetMouseButtonDown(0))  && player.GetComponent<Status>().gold >= 0 	&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().fencesCounter <= GetComponent<MissionAdmin>().maxFences
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	if(rch.point.y > 1){
				house7Buy = false;
				house7Boolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
	Instantiate(projectileHouse7, rch.point + Vector3.zero, Quaternion.identity);
					house7Buy = false;
					house7Boolean = false;
					GetComponent<MissionAdmin>().fencesCounter = GetComponent<MissionAdmin>().fencesCounter + 1;
					
					}
				
			}
			// This is house 7's countdown.
			if(house7Boolean){
                buyCancelTimeHouse7 += Time.deltaTime;
                if(buyCancelTimeHouse7 > 10){
                    house7Boolean = false;
					buyCancelTimeHouse7 = 0;
				}

				}
				
				
				
				
	// House 8 uses the shared building cap and costs one gold.
	if (house8Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 	&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().buildingsCounter < GetComponent<MissionAdmin>().maxBuildings
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	if(rch.point.y > 1){
				house8Buy = false;
				house8Boolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
	Instantiate(projectileHouse8, rch.point + Vector3.zero, Quaternion.identity);
					house8Buy = false;
					house8Boolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().buildingsCounter = GetComponent<MissionAdmin>().buildingsCounter + 1;
					
					}
				
			}
			// The countdown clears house8Boolean after ten scaled seconds.
			if(house8Boolean){
                buyCancelTimeHouse8 += Time.deltaTime;
                if(buyCancelTimeHouse8 > 10){
                    house8Boolean = false;
					buyCancelTimeHouse8 = 0;
				}

				}
				
				
				//house9
				
				if (house9Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 	&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().buildingsCounter < GetComponent<MissionAdmin>().maxBuildings
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	// House 9 follows the same rules as the other capped houses.
	if(rch.point.y > 1){
				house9Buy = false;
				house9Boolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
	Instantiate(projectileHouse9, rch.point + Vector3.zero, Quaternion.identity);
					house9Buy = false;
					house9Boolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().buildingsCounter = GetComponent<MissionAdmin>().buildingsCounter + 1;
					
					}
				
			}
			// This is house 9's countdown.
			if(house9Boolean){
                buyCancelTimeHouse9 += Time.deltaTime;
                if(buyCancelTimeHouse9 > 10){
                    house9Boolean = false;
					buyCancelTimeHouse9 = 0;
				}

				}
				
				
				// House 10 is the last block that draws on the shared building cap.
				if (house10Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 	&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().buildingsCounter < GetComponent<MissionAdmin>().maxBuildings
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	if(rch.point.y > 1){
				house10Buy = false;
				house10Boolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
	Instantiate(projectileHouse10, rch.point + Vector3.zero, Quaternion.identity);
					house10Buy = false;
					house10Boolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().buildingsCounter = GetComponent<MissionAdmin>().buildingsCounter + 1;
					
					}
				
			}
			// The countdown clears house10Boolean after ten scaled seconds.
			if(house10Boolean){
                buyCancelTimeHouse10 += Time.deltaTime;
                if(buyCancelTimeHouse10 > 10){
                    house10Boolean = false;
					buyCancelTimeHouse10 = 0;
				}

				}
				
				//Specials
				
				
				if (special1Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().money >= 1 
					&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().specialsCounter < GetComponent<MissionAdmin>().maxSpecials
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	// Special 1 is paid with money rather than gold. Specials 1 to 6 and special 9 all share
	// specialsCounter against maxSpecials.
	if(rch.point.y > 1){
				special1Buy = false;
				special1Boolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
	Instantiate(projectileSpecial1, rch.point + Vector3.zero, Quaternion.identity);
					special1Buy = false;
					special1Boolean = false;
					// The charge comes from money, matching the money test in the condition.
					GetComponent<Status>().money = GetComponent<Status>().money - 1;
					GetComponent<MissionAdmin>().specialsCounter = GetComponent<MissionAdmin>().specialsCounter + 1;
					
					}
				
			}
			// The special 1 countdown clears special1Boolean after ten scaled seconds.
			if(special1Boolean){
                buyCancelTimeSpecial1 += Time.deltaTime;
                if(buyCancelTimeSpecial1 > 10){
                    special1Boolean = false;
					buyCancelTimeSpecial1 = 0;
				}

				}
				
				
				
				// Special 2 costs one gold and a slot of the specials cap.
				if (special2Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 
					&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().specialsCounter < GetComponent<MissionAdmin>().maxSpecials
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	if(rch.point.y > 1){
				special2Buy = false;
				special2Boolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
	Instantiate(projectileSpecial2, rch.point + Vector3.zero, Quaternion.identity);
					special2Buy = false;
					special2Boolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().specialsCounter = GetComponent<MissionAdmin>().specialsCounter + 1;
					
					}
				
			}
			// This is special 2's countdown.
			if(special2Boolean){
                buyCancelTimeSpecial2 += Time.deltaTime;
                if(buyCancelTimeSpecial2 > 10){
                    special2Boolean = false;
					buyCancelTimeSpecial2 = 0;
				}

				}
				
				
				
				
				// Special 3 follows the special 2 rules.
				if (special3Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 
					&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().specialsCounter < GetComponent<MissionAdmin>().maxSpecials
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	if(rch.point.y > 1){
				special3Buy = false;
				special3Boolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
	Instantiate(projectileSpecial3, rch.point + Vector3.zero, Quaternion.identity);
					special3Buy = false;
					special3Boolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().specialsCounter = GetComponent<MissionAdmin>().specialsCounter + 1;
					
					}
				
			}
			// The countdown clears special3Boolean after ten scaled seconds.
			if(special3Boolean){
                buyCancelTimeSpecial3 += Time.deltaTime;
                if(buyCancelTimeSpecial3 > 10){
                    special3Boolean = false;
					buyCancelTimeSpecial3 = 0;
				}

				}
				
				
				
				// Special 4 costs one gold and a slot of the specials cap.
				if (special4Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 
					&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().specialsCounter < GetComponent<MissionAdmin>().maxSpecials
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	if(rch.point.y > 1){
				special4Buy = false;
				special4Boolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
	Instantiate(projectileSpecial4, rch.point + Vector3.zero, Quaternion.identity);
					special4Buy = false;
					special4Boolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().specialsCounter = GetComponent<MissionAdmin>().specialsCounter + 1;
					
					}
				
			}
			// This is special 4's countdown.
			if(special4Boolean){
                buyCancelTimeSpecial4 += Time.deltaTime;
                if(buyCancelTimeSpecial4 > 10){
                    special4Boolean = false;
					buyCancelTimeSpecial4 = 0;
				}

				}
				
				
					// Special 5 follows the same rules as specials 2 to 4.
					if (special5Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 
					&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().specialsCounter < GetComponent<MissionAdmin>().maxSpecials
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	if(rch.point.y > 1){
				special5Buy = false;
				special5Boolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
	Instantiate(projectileSpecial5, rch.point + Vector3.zero, Quaternion.identity);
					special5Buy = false;
					special5Boolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().specialsCounter = GetComponent<MissionAdmin>().specialsCounter + 1;
					
					}
				
			}
			// The countdown clears special5Boolean after ten scaled seconds.
			if(special5Boolean){
                buyCancelTimeSpecial5 += Time.deltaTime;
                if(buyCancelTimeSpecial5 > 10){
                    special5Boolean = false;
					buyCancelTimeSpecial5 = 0;
				}

				}
				
				
				
				// Special 6 is the last gold-priced special on the specials cap.
				if (special6Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 
					&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().specialsCounter < GetComponent<MissionAdmin>().maxSpecials
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	if(rch.point.y > 1){
				special6Buy = false;
				special6Boolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
	Instantiate(projectileSpecial6, rch.point + Vector3.zero, Quaternion.identity);
					special6Buy = false;
					special6Boolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().specialsCounter = GetComponent<MissionAdmin>().specialsCounter + 1;
					
					}
				
			}
			// This is special 6's countdown.
			if(special6Boolean){
                buyCancelTimeSpecial6 += Time.deltaTime;
                if(buyCancelTimeSpecial6 > 10){
                    special6Boolean = false;
					buyCancelTimeSpecial6 = 0;
				}

				}
				
				
				//7
				
					if (special7Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 1 
					&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().keeperCounter < GetComponent<MissionAdmin>().maxKeepers
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	// Special 7 is capped by the keeper count, not the specials count, so it competes with ogr,
	// orc, troll and the orc keepers for slots.
	if(rch.point.y > 1){
				special7Buy = false;
				special7Boolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
	Instantiate(projectileSpecial7, rch.point + Vector3.zero, Quaternion.identity);
					special7Buy = false;
					special7Boolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().keeperCounter = GetComponent<MissionAdmin>().keeperCounter + 1;
					
					}
				
			}
			// The countdown clears special7Boolean after ten scaled seconds.
			if(special7Boolean){
                buyCancelTimeSpecial7 += Time.deltaTime;
                if(buyCancelTimeSpecial7 > 10){
                    special7Boolean = false;
					buyCancelTimeSpecial7 = 0;
				}

				}
				
				
				//8
		
		
					if (special8Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 5 
					&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().farmAnimalsCounter < GetComponent<MissionAdmin>().maxFarmAnimalsCounter
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	// Special 8 takes a slot of the farm animal cap shared with the cow, chicken, pig, goat and
	// sheep blocks.
	if(rch.point.y > 1){
				special8Buy = false;
				special8Boolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
	Instantiate(projectileSpecial8, rch.point + Vector3.zero, Quaternion.identity);
					special8Buy = false;
					special8Boolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 1;
					GetComponent<MissionAdmin>().farmAnimalsCounter = GetComponent<MissionAdmin>().farmAnimalsCounter + 1;
					
					}
				
			}
			// This is special 8's countdown.
			if(special8Boolean){
                buyCancelTimeSpecial8 += Time.deltaTime;
                if(buyCancelTimeSpecial8 > 10){
                    special8Boolean = false;
					buyCancelTimeSpecial8 = 0;
				}

				}
				
				
				
				//9
				
				if (special9Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().money >= 2 
					&& GetComponent<Status>().level >= 1 && GetComponent<MissionAdmin>().specialsCounter < GetComponent<MissionAdmin>().maxSpecials
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	// Special 9 costs 2 money and one slot of the specials cap, yet places two objects.
	if(rch.point.y > 1){
				special9Buy = false;
				special9Boolean = false;
				}else{
					
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
	Instantiate(projectileSpecial9, rch.point + Vector3.zero, Quaternion.identity);
	// The second object is placed 2 units further along x and z at the same height: a hit at (10,
	// 0.5, 4) puts it at (12, 0.5, 6). Only the first point went through the height test, and this
	// offset point is not checked against any collider.
	Instantiate(projectileSpecial91, new Vector3(rch.point.x+ 2, rch.point.y, rch.point.z + 2), Quaternion.identity);
					special9Buy = false;
					special9Boolean = false;
					GetComponent<Status>().money = GetComponent<Status>().money - 2;
					GetComponent<MissionAdmin>().specialsCounter = GetComponent<MissionAdmin>().specialsCounter + 1;
					}
				
			}
			// The special 9 countdown clears special9Boolean after ten scaled seconds.
			if(special9Boolean){
                buyCancelTimeSpecial9 += Time.deltaTime;
                if(buyCancelTimeSpecial9 > 10){
                    special9Boolean = false;
					buyCancelTimeSpecial9 = 0;
				}

				}
				
				
				//10
				
									if (special10Buy && (Input.GetMouseButtonDown(0)) && player.GetComponent<Status>().gold >= 30 && player.GetComponent<Status>().wood >= 50
					&& GetComponent<Status>().level >= 1 
			&& Physics.Raycast(ray.origin, ray.direction, out rch, Mathf.Infinity)){
				
	// Special 10 needs 30 gold and 50 wood together and has no MissionAdmin cap in its condition,
	// though a placement still raises treeCounter.
	if(rch.point.y > 1){
				special10Buy = false;
				special10Boolean = false;
				}else{
				
		        if(summonCharEffect){
			    Instantiate(summonCharEffect, rch.point, Quaternion.identity);
				}
	Instantiate(projectileSpecial10, rch.point + Vector3.zero, Quaternion.identity);
					special10Buy = false;
					special10Boolean = false;
					GetComponent<Status>().gold = GetComponent<Status>().gold - 30;
					// Both resources are taken in the same frame, so a player with 30 gold and 50
					// wood ends with 0 of each.
					GetComponent<Status>().wood = GetComponent<Status>().wood - 50;
					GetComponent<MissionAdmin>().treeCounter = GetComponent<MissionAdmin>().treeCounter + 1;
					}
				
			}
			// Like every countdown here, this one clears only special10Boolean; special10Buy stays
			// as it is.
			if(special10Boolean){
                buyCancelTimeSpecial10 += Time.deltaTime;
                if(buyCancelTimeSpecial10 > 10){
                    special10Boolean = false;
					buyCancelTimeSpecial10 = 0;
				}

				}

    }
    
}
