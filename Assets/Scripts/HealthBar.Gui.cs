/*
 * Draws the player's on-screen interface in Unity's immediate-mode GUI and turns button clicks
 * into flag changes on the class. Every pass first scales a 1920x1080 layout to the screen. It
 * then draws the health, mana and experience bars from the player's Status, the level and resource
 * labels, and the settings and mission-info buttons. When open, a map menu pauses time and loads
 * another scene after saving through SaveLoad. In the MWFT2 scene one of five left panels is
 * drawn, chosen by flags that the panel buttons set, and each slot is locked, greyed or clickable
 * by this object's Status level and MissionAdmin counters; flags persist across frames, so a click
 * in one pass shapes what later passes draw.
 */
using UnityEngine;
using System;

public partial class HealthBar : MonoBehaviour {

	/// <summary>
	/// Unity may call this several times per frame, once for layout, repaint and each input event.
	/// So every GetComponent lookup, bar computation and flag test below runs on each of those
	/// passes, and a GUI.Button returns true only in the pass that handles its click.
	/// </summary>
	public void OnGUI() {
		// GUI with a higher depth is drawn behind GUI with a lower one, so this interface sits
		// beneath any OnGUI that uses a depth under 11.
		GUI.depth = 11;
		// All rectangles below are written for a 1920x1080 design, and the matrix stretches them
		// to the real screen. On a 1280x720 screen sx and sy are both 0.667, so the label at x
		// 1830 lands near pixel 1220. When the aspect ratio differs, as on 1280x1024 (sx 0.667, sy
		// 0.948), the layout stretches unevenly.
		float rx = 1920; float ry = 1080;
		float sx = (Screen.width/rx); float sy = (Screen.height/ry);
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3 (sx, sy, 1));
		
		// The matrix is set before this check, but with no player nothing else is drawn, since the
		// bars and labels all read the player's Status.
		if(!player) return;
		
		int maxHealth = player.GetComponent<Status>().maxHealth;
		// The width is computed in integer arithmetic before the float factor, so
		// health*100/maxHealth truncates to a whole percent and is then scaled by 2.25, making a
		// full bar 225 pixels wide. With health 50 of 80, 5000/80 gives 62 and the width is 139.5.
		// A maxHealth of zero throws DivideByZeroException, and so does a zero maxMana or maxExp
		// below.
		float health = player.GetComponent<Status>().health * 100 / maxHealth*2.25f;
		
		int maxMana = player.GetComponent<Status>().maxMana;
		// Same percent-then-scale rule with factor 2.24, so full mana is 224 pixels wide; mana 30
		// of 120 gives 25 percent and 56 pixels.
		float mana = player.GetComponent<Status>().mana * 100 / maxMana*2.24f;
		
		int maxExp = player.GetComponent<Status>().maxExp;
		// Experience uses factor 2.07, so a full bar is 207 pixels wide and exp 0 gives a
		// zero-width bar.
		float exp = player.GetComponent<Status>().exp * 100 / maxExp*2.07f;

		int playerLevel = player.GetComponent<Status>().level;
		
		// Raw values for the current/max text, kept apart from the scaled bar widths.
		int exactHealth = player.GetComponent<Status>().health;
		int exactMana = player.GetComponent<Status>().mana;

		// The tall left backdrop appears only in the MWFT2 scene, matching the left panels drawn
		// further down under the same scene test.
		if(Application.loadedLevelName.Equals("MWFT2"))
			GUI.DrawTexture(new Rect(10, 95, 202, 988), leftMenu);

		GUI.DrawTexture(new Rect(15, 15, 180, 180), goblinPortret);
		
		// Only the bar frame takes its position and size from fields. The three fills below use
		// fixed coordinates, so moving the frame leaves the fills where they are.
		GUI.DrawTexture(new Rect(maxHpBarPosition.x, maxHpBarPosition.y, maxHpBarWidth, maxHpBarHeigh), maxHpBar);
		// The widths computed above grow rightwards from fixed left edges: health from x 212, mana
		// from 186, experience from 160.
		GUI.DrawTexture(new Rect(212, 71, health, 38), hpBar);
		GUI.DrawTexture(new Rect(186, 37, mana, 25), mpBar);
		GUI.DrawTexture(new Rect(160, 15, exp, 16), expBar);
		
		// Single-digit levels sit at x 222. From level 10 on, the label starts 12 pixels further
		// left at 210, so the wider number stays over the same spot.
		if(playerLevel < 10)
			GUI.Label(new Rect(222, 128, 50, 50), playerLevel.ToString(), textStyle);
		else
			GUI.Label(new Rect(210, 128, 50, 50), playerLevel.ToString(), textStyle);
		// Both labels share hpTextWidth and hpTextStyle; for health 50 of 80 the text reads 50/80.
		GUI.Label(new Rect(222, 83, hpTextWidth, 37), exactHealth.ToString() + "/" + maxHealth.ToString(), hpTextStyle);
		GUI.Label(new Rect(222, 40, hpTextWidth, 25), exactMana.ToString() + "/" + maxMana.ToString(), hpTextStyle);
		
		// Top-right strip behind the four resource labels drawn at the end of the method; drawing
		// it first keeps those labels on top.
		GUI.DrawTexture(new Rect(1150, 0, 790, 79), upMenuLeft);
		
		// Two buttons share one rectangle, one for each state of drawMainMapMenu. While the menu
		// is closed a click opens it. While it is open a click closes it and restores
		// Time.timeScale to 1, undoing the pause that the menu block sets on each pass.
		if(!drawMainMapMenu)
			if(GUI.Button(new Rect(120, 1020, 48, 48), skillIcon, skillsIconStyle))
				drawMainMapMenu = true;
		
		if(drawMainMapMenu)
			if(GUI.Button(new Rect(120, 1020, 48, 48), skillIcon, skillsIconStyle)){ 
				drawMainMapMenu = false;
				Time.timeScale = 1;
			}

		//--------------------SETTINGS
		GUI.DrawTexture(new Rect(24, 1006, 71, 72), settingsDecoration);
		
		// The settings click is handed to SaveLoad.OnOffMenu on this same GameObject. The
		// decoration is drawn first so the button sits over it.
		if(GUI.Button(new Rect(36, 1020, 48, 48), settingsIcon, optionalMissionStyle))
			GetComponent<SaveLoad>().OnOffMenu();

		//HIDE MISSION-INFORMATION
		GUI.DrawTexture(new Rect(1828, 1006, 71, 72), settingsDecoration);
		// The else branches bind to the inner if, giving three cases on a click. With nothing
		// shown, the description opens. With the description shown, it closes together with both
		// mission-info flags on MissionTimer and MissionAdmin. With only the weapon book shown,
		// the book closes. If both are shown, the click closes only the description.
		if(GUI.Button(new Rect(1840, 1020, 48, 48), settingsIcon, missionDescriptionStyle))
			if(!canShowAdminDescription && !GetComponent<MissionAdmin>().weaponBookIsShown)
				canShowAdminDescription = true;
			else if(canShowAdminDescription){
				canShowAdminDescription = false;
				GetComponent<MissionTimer>().canShowMissionInfo = false;
				GetComponent<MissionAdmin>().canShowMissionInfo = false;
			}
			else if(GetComponent<MissionAdmin>().weaponBookIsShown){
				GetComponent<MissionAdmin>().weaponBookIsShown = false;
				GetComponent<MissionAdmin>().canShowWeaponBook = false;
			}
		
		// Each row of the map menu is a small details button, a name plate and, while its flag is
		// set, a description card with Cancel and Accept. Each card block clears the other seven
		// details flags when it runs, so the card of the row clicked last is the one left showing;
		// all cards share one rectangle at x 830.
		if(drawMainMapMenu){
			// This is set on every pass while the menu is open, so time stays stopped until one of
			// the closing buttons sets timeScale back to 1.
			Time.timeScale = 0;
			
			// The overlay extends a few pixels beyond the menu texture on each side, forming its
			// border.
			GUI.DrawTexture(new Rect(312, 67, 1208, 906), mapMenuOverlay);
			GUI.DrawTexture(new Rect(315, 70, 1200, 900), mapMenu);
			GUI.DrawTexture(new Rect(430, 650, 900, 2), separate1);
			GUI.DrawTexture(new Rect(430, 750, 900, 2), separate1);
			
			// Closes the menu from inside. The selected row's flag stays set, so its card shows
			// again when the menu reopens.
			if (GUI.Button (new Rect (1250, 105, 165, 87), "", cancelStyle2)) {
				drawMainMapMenu = false;
				Time.timeScale = 1;
			}

			// Details buttons sit at x 450, each 10 pixels below the top of its name plate at x
			// 490; this one pairs with the plate labelled Enemy Forest.
			if(GUI.Button(new Rect(450, 182, 32, 32), "", showMapDetailsStyle))
				tutorialMapBoolean = true;

			if(tutorialMapBoolean){
				castleMapBoolean = false;
				moba2Boolean = false;
				goblinDreamMapBoolean = false;
				tutorial2MapBoolean = false;
				moba1Boolean = false;
				mwftMapBoolean = false;
				randomMapBoolean = false;
				goblinDream2MapBoolean = false;
				// Each card draws the shared cover first, then the map image inset 4 pixels at
				// each side, then its title.
				GUI.DrawTexture(new Rect(830, 200, 500, 400), coverMapDescription);
				GUI.DrawTexture(new Rect(834, 250, 492, 346), tutorialMapImage);
				
				// textOverlay is one shared string used as scratch for every card title and name
				// plate, so after a pass it holds whatever was drawn last.
				textOverlay = "Attack random enemies. \n  ";
				GUI.Label(new Rect(850,225,100,40), textOverlay, mapNameDescriptionStyle);
				
				if(GUI.Button(new Rect(1180, 530, 129, 51), "Cancel", cancelStyle))
					tutorialMapBoolean = false;
				
				// Accept raises the move flag for this map, saves, then loads the scene. The save
				// method is chosen by whether the current scene is MWFT2.
				if(GUI.Button(new Rect(850, 530, 129, 51), "Accept", acceptStyle)){
					moveToAttackEnemyVillages = true;
					if(Application.loadedLevelName.Equals("MWFT2"))
						SaveDataInInternet();
					else
						SaveOnlyPlayerInInternet();
					// Application.LoadLevel takes the scene by name; this row leads to MWFT2Enemy.
					Application.LoadLevel ("MWFT2Enemy");
				}
			}

			// Name plate for the row above, drawn at x 490, clear of the card area that starts at
			// x 830.
			GUI.DrawTexture(new Rect(490, 172, 150, 50), butyMapOver);
			textOverlay = "Enemy Forest";
			GUI.Label(new Rect(500,185,100,40), textOverlay, mapNameStyle);

			if(GUI.Button(new Rect(450, 222, 32, 32), "", showMapDetailsStyle))
				goblinDreamMapBoolean = true;

			if(goblinDreamMapBoolean){
				tutorialMapBoolean = false;
				castleMapBoolean = false;
				moba2Boolean = false;
				tutorial2MapBoolean = false;
				moba1Boolean = false;
				mwftMapBoolean = false;
				randomMapBoolean = false;
				goblinDream2MapBoolean = false;
				GUI.DrawTexture(new Rect(830, 200, 500, 400), coverMapDescription);
				GUI.DrawTexture(new Rect(834, 250, 492, 346), dream1MapImage);
				
				textOverlay = "Goblin Dreams - Arcade (Hardcore) \n  ";
				GUI.Label(new Rect(850,225,100,40), textOverlay, mapNameDescriptionStyle);
				
				if(GUI.Button(new Rect(1180, 530, 129, 51), "Cancel", cancelStyle))
					goblinDreamMapBoolean = false;
				
				// Same save-then-load sequence as the first row, with moveToGoblinDreams and the
				// BridgeArcade scene.
				if(GUI.Button(new Rect(850, 530, 129, 51), "Accept", acceptStyle)){
					moveToGoblinDreams = true;
					if(Application.loadedLevelName.Equals("MWFT2"))
						SaveDataInInternet();
					else
						SaveOnlyPlayerInInternet();
					Application.LoadLevel ("BridgeArcade");
				}
			}

			GUI.DrawTexture(new Rect(490, 212, 150, 50), butyMapOver);
			textOverlay = "Goblin Dream I";
			GUI.Label(new Rect(500,225,100,40), textOverlay, mapNameStyle);

			if(GUI.Button(new Rect(450, 342, 32, 32), "", showMapDetailsStyle))
				goblinDream2MapBoolean = true;
			
			if(goblinDream2MapBoolean){
				goblinDreamMapBoolean = false;
				tutorialMapBoolean = false;
				moba1Boolean = false;
				tutorial2MapBoolean = false;
				castleMapBoolean = false;
				moba2Boolean = false;
				mwftMapBoolean = false;
				randomMapBoolean = false;
				GUI.DrawTexture(new Rect(830, 200, 500, 400), coverMapDescription);
				GUI.DrawTexture(new Rect(834, 250, 492, 346), dream2MapImage);

				textOverlay = "Goblin Dreams 2- Arcade (Nightmare) \n  ";
				GUI.Label(new Rect(850,225,100,40), textOverlay, mapNameDescriptionStyle);
				
				if(GUI.Button(new Rect(1180, 530, 129, 51), "Cancel", cancelStyle))
					goblinDream2MapBoolean = false;
				
				if(GUI.Button(new Rect(850, 530, 129, 51), "Accept", acceptStyle)){
					moveToGoblinDreams2 = true;
					if(Application.loadedLevelName.Equals("MWFT2"))
						SaveDataInInternet();
					else
						SaveOnlyPlayerInInternet();
					Application.LoadLevel ("GoblinDreams2");
				}
			}
			
			GUI.DrawTexture(new Rect(490, 332, 150, 50), butyMapOver);
			textOverlay = "Goblin Night";
			GUI.Label(new Rect(500,345,100,40), textOverlay, mapNameStyle);

			if(GUI.Button(new Rect(450, 382, 32, 32), "", showMapDetailsStyle))
				moba1Boolean = true;
			
			if(moba1Boolean){
				goblinDreamMapBoolean = false;
				goblinDream2MapBoolean = false;
				tutorialMapBoolean = false;
				tutorial2MapBoolean = false;
				castleMapBoolean = false;
				moba2Boolean = false;
				mwftMapBoolean = false;
				randomMapBoolean = false;
				GUI.DrawTexture(new Rect(830, 200, 500, 400), coverMapDescription);
				GUI.DrawTexture(new Rect(834, 250, 492, 346), arena1MapImage);
				
				textOverlay = "Arena Farm \n  ";
				GUI.Label(new Rect(850,225,100,40), textOverlay, mapNameDescriptionStyle);
				
				if(GUI.Button(new Rect(1180, 530, 129, 51), "Cancel", cancelStyle))
					moba1Boolean = false;

				// Unlike the other rows, Accept here also requires level 1 or more, read from the
				// Status on this GameObject rather than on player. If the test fails, the click
				// does nothing and the card stays open.
				if(GUI.Button(new Rect(850, 530, 129, 51), "Accept", acceptStyle))
					if(GetComponent<Status>().level >= 1){
						moveToMoba1 = true;
						if(Application.loadedLevelName.Equals("MWFT2"))
							SaveDataInInternet();
						else
							SaveOnlyPlayerInInternet();
						Application.LoadLevel ("Moba1");
					}
			}

			GUI.DrawTexture(new Rect(490, 372, 150, 50), butyMapOver);
			textOverlay = "Arena Farm";
			GUI.Label(new Rect(500,385,100,40), textOverlay, mapNameStyle);

			if(GUI.Button(new Rect(450, 462, 32, 32), "", showMapDetailsStyle))
				moba2Boolean = true;
			
			if(moba2Boolean){
				goblinDreamMapBoolean = false;
				goblinDream2MapBoolean = false;
				tutorialMapBoolean = false;
				tutorial2MapBoolean = false;
				castleMapBoolean = false;
				moba1Boolean = false;
				mwftMapBoolean = false;
				randomMapBoolean = false;
				GUI.DrawTexture(new Rect(830, 200, 500, 400), coverMapDescription);
				GUI.DrawTexture(new Rect(834, 250, 492, 346), arena2MapImage);
				
				textOverlay = "Moba2 - Description \n  ";
				GUI.Label(new Rect(850,225,100,40), textOverlay, mapNameDescriptionStyle);
				
				if(GUI.Button(new Rect(1180, 530, 129, 51), "Cancel", cancelStyle))
					moba2Boolean = false;
				
				if(GUI.Button(new Rect(850, 530, 129, 51), "Accept", acceptStyle)){
					moveToMoba2 = true;
					if(Application.loadedLevelName.Equals("MWFT2"))
						SaveDataInInternet();
					else
						SaveOnlyPlayerInInternet();
					Application.LoadLevel ("Moba2");
				}
			}

			GUI.DrawTexture(new Rect(490, 452, 150, 50), butyMapOver);
			textOverlay = "Arena Titan";
			GUI.Label(new Rect(500,465,100,40), textOverlay, mapNameStyle);

			// The return to MWFT2 sits apart from the list, between the two separator lines at y
			// 650 and 750.
			if(GUI.Button(new Rect(1050, 701, 32, 32), "", showMapDetailsStyle))
				mwftMapBoolean = true;
			
			if(mwftMapBoolean){
				goblinDreamMapBoolean = false;
				moba1Boolean = false;
				moba2Boolean = false;
				tutorialMapBoolean = false;
				tutorial2MapBoolean = false;
				castleMapBoolean = false;
				randomMapBoolean = false;
				goblinDream2MapBoolean = false;
				GUI.DrawTexture(new Rect(830, 200, 500, 400), coverMapDescription);
				GUI.DrawTexture(new Rect(834, 250, 492, 346), mainMapImage);
				textOverlay = "Back to the main Map \n  ";
				GUI.Label(new Rect(850,225,100,40), textOverlay, mapNameDescriptionStyle);
				
				if(GUI.Button(new Rect(1180, 530, 129, 51), "Cancel", cancelStyle))
					mwftMapBoolean = false;
				
				if(GUI.Button(new Rect(850, 530, 129, 51), "Accept", acceptStyle)){
					// Leaving for MWFT2 saves only when coming from another scene. From MWFT2
					// itself nothing is saved before the scene is loaded again.
					if(!Application.loadedLevelName.Equals("MWFT2"))
						SaveOnlyPlayerInInternet();
					moveToMWFTMapBooleanMap = true;
					Application.LoadLevel ("MWFT2");
				}
			}

			GUI.DrawTexture(new Rect(1090, 692, 150, 50), butyMapOver);
			textOverlay = "MWFT2";
			GUI.Label(new Rect(1100,705,100,40), textOverlay, mapNameStyle);
		}
		
		// Each panel-switch button sets one of the five canSee flags and clears the other four.
		// Each panel block draws only while its flag is true and the scene is MWFT2. Blocks are
		// tested in the order normal, units, forest, building, special. Switching to a panel
		// further down the method draws it in the same pass, while switching to one further up
		// shows it from the next pass.
		if(canSeeNormalLeftPanel && Application.loadedLevelName.Equals("MWFT2")){
			// The home-upgrade slot opens at level 21, and below that a question icon marks it
			// locked. A click only sets upgradeHomeBoolean, which stays set until Cancel clears
			// it.
			if (GetComponent<Status>().level < 21)
				GUI.DrawTexture(new Rect(36, 224, 64, 64), questionIcon2);
			if (GetComponent<Status>().level >= 21)
				if(GUI.Button(new Rect(36, 224, 64, 64), b_home, homeIconStyle))
					if(!upgradeHomeBoolean)
						upgradeHomeBoolean = true;

			// While the upgrade card is open, every pass clears the nine animal and unit selection
			// flags and zeroes the eight buyCancelTime counters, so no other purchase stays
			// selected alongside it.
			if(upgradeHomeBoolean){
				chickenBoolean = false;
				pigBoolean = false;
				goatBoolean = false;
				sheepBoolean = false;
				fenceBoolean = false;
				orcBoolean = false;
				ogrBoolean = false;
				cowBoolean = false;
				trollBoolean = false;
				buyCancelTimePig = 0;
				buyCancelTimeGoat = 0;
				buyCancelTimeChicken = 0;
				buyCancelTimeSheep = 0;
				buyCancelTimeFence = 0;
				buyCancelTimeOgr = 0;
				buyCancelTimeTroll = 0;
				buyCancelTimeCow = 0;

				// The card text follows the home object found in the scene. These are separate
				// ifs, so the last match wins: at level 3 with B_MainHomeLevel3(Clone) present,
				// the text offers the Level 4 upgrade. The (Clone) suffix is the name Unity gives
				// instantiated copies. With no match, textCow keeps its previous value.
				if (GetComponent<Status>().level >= 1 && GameObject.Find("B_MainHome"))
					textCow = "Upgrade Home! \n Cost: 100gold \n \n +10 HP";
				if (GetComponent<Status>().level >= 2 && GameObject.Find ("B_MainHomeLevel2(Clone)"))
					textCow = "Upgrade Level 3! \n Cost: 100gold \n \n +20 HP";
				if (GetComponent<Status>().level >= 3 && GameObject.Find ("B_MainHomeLevel3(Clone)"))
					textCow = "Upgrade Level 4! \n Cost: 100gold \n \n +20 HP";
				if (GetComponent<Status>().level >= 4 && GameObject.Find ("B_MainHomeLevel4(Clone)"))
					textCow = "Upgrade Level 5! \n Cost: 100gold \n \n +20 HP";
				if (GetComponent<Status>().level >= 5 && GameObject.Find ("B_MainHomeLevel5(Clone)"))
					textCow = "Upgrade Level 6! \n Cost: 100gold \n \n +20 HP";

				GUI.DrawTexture(new Rect(220, 210, 220, 180), b_cow_buy);
				GUI.Label(new Rect(240, 250, 180, 180), textCow, buildStyle);
				
				// Buy only raises upgradeHome; a second click while it is set changes nothing.
				if(GUI.Button(new Rect(240, 330, 64, 32), b_buy, settingsStyle))
					if(!upgradeHome)
						upgradeHome = true;

				// Cancel closes the card but leaves upgradeHome as it is.
				if(GUI.Button(new Rect(355, 330, 64, 64), b_cancel, settingsStyle))
					upgradeHomeBoolean = false;
			}
			
			// The animal slots share one cap. When farmAnimalsCounter reaches
			// maxFarmAnimalsCounter, every unlocked animal slot switches to its greyed texture and
			// stops being a button. The cow slot has no level gate.
			if (GetComponent<MissionAdmin>().farmAnimalsCounter >= GetComponent<MissionAdmin>().maxFarmAnimalsCounter)
				GUI.DrawTexture(new Rect(120, 224, 64, 64), cowBWStyle);
			else if(GUI.Button(new Rect(120, 224, 64, 64), b_cow, cowIconStyle)){
				cowBoolean = true;
				cowBuy = true;
			}
			// Chicken unlocks at level 3. Each gated slot pairs a below-threshold question icon
			// with an at-or-above test, so exactly one of the two draws at any level.
			if (GetComponent<Status>().level < 3)
			GUI.DrawTexture(new Rect(120, 298, 64, 64), questionIcon);
			if (GetComponent<Status>().level >= 3)
				if (GetComponent<MissionAdmin>().farmAnimalsCounter >= GetComponent<MissionAdmin>().maxFarmAnimalsCounter)
					GUI.DrawTexture(new Rect(120, 298, 64, 64), chickenBWStyle);
				else if(GUI.Button(new Rect(120, 298, 64, 64), b_chicken, chickenIconStyle)){
					chickenBoolean = true;
					chickenBuy = true;
				}
			// The troll counts against the keeper cap it shares with the ogre and orc slots, not
			// against the farm-animal cap.
			if (GetComponent<Status>().level < 14)
				GUI.DrawTexture(new Rect(36, 298, 64, 64), questionIcon);
			if (GetComponent<Status>().level >= 14)
				if (GetComponent<MissionAdmin>().keeperCounter >= GetComponent<MissionAdmin>().maxKeepers)
					GUI.DrawTexture(new Rect(36, 298, 64, 64), trollBWStyle);
				else if(GUI.Button(new Rect(36, 298, 64, 64), b_troll, trollIconStyle)){
					trollBoolean = true;
					trollBuy = true;
				}
			if (GetComponent<Status>().level < 11)
				GUI.DrawTexture(new Rect(120, 372, 64, 64), questionIcon);
			if (GetComponent<Status>().level >= 11)
				if (GetComponent<MissionAdmin>().farmAnimalsCounter >= GetComponent<MissionAdmin>().maxFarmAnimalsCounter)
					GUI.DrawTexture(new Rect(120, 372, 64, 64), goatBWStyle);
				else if(GUI.Button(new Rect(120, 372, 64, 64), b_goat, goatIconStyle)){
					goatBoolean = true;
					goatBuy = true;
				}
			if (GetComponent<Status>().level < 19)
				GUI.DrawTexture(new Rect(120, 446, 64, 64), questionIcon2);
			if (GetComponent<Status>().level >= 19)
				if (GetComponent<MissionAdmin>().farmAnimalsCounter >= GetComponent<MissionAdmin>().maxFarmAnimalsCounter)
					GUI.DrawTexture(new Rect(120, 446, 64, 64), pigBWStyle);
				else if(GUI.Button(new Rect(120, 446, 64, 64), b_pig, pigIconStyle)){
					pigBoolean = true;
					pigBuy = true;
				}
			if (GetComponent<Status>().level < 17)
				GUI.DrawTexture(new Rect(120, 520, 64, 64), questionIcon);
			if (GetComponent<Status>().level >= 17)
				if (GetComponent<MissionAdmin>().farmAnimalsCounter >= GetComponent<MissionAdmin>().maxFarmAnimalsCounter)
					GUI.DrawTexture(new Rect(120, 520, 64, 64), sheepBWStyle);
				else if(GUI.Button(new Rect(120, 520, 64, 64), b_sheep, sheepIconStyle)){
					sheepBoolean = true;
					sheepBuy = true;
				}
			if (GetComponent<Status>().level < 4 || Application.loadedLevelName.Equals("MWFT2"))
			GUI.DrawTexture(new Rect(36, 446, 64, 64), questionIcon);
			if (GetComponent<Status>().level >= 4 && Application.loadedLevelName.Equals("MWFT2Enemy"))
				if (GetComponent<MissionAdmin>().shamanCounter >= GetComponent<MissionAdmin>().maxShamanCounter)
					GUI.DrawTexture(new Rect(36, 446, 64, 64), shamanBWStyle);
				else if(GUI.Button(new Rect(36, 446, 64, 64), b_fence, shamanIconStyle)){
					fenceBoolean = true;
					fenceBuy = true;
				}
			// The ogre slot has no level gate, only the keeper cap.
			if (GetComponent<MissionAdmin>().keeperCounter >= GetComponent<MissionAdmin>().maxKeepers)
				GUI.DrawTexture(new Rect(36, 372, 64, 64), ogrBWStyle);
			else if(GUI.Button(new Rect(36, 372, 64, 64), b_ogr, ogrIconStyle)){
				ogrBoolean = true;
				ogrBuy = true;
			}
			if (GetComponent<Status>().level < 9)
				GUI.DrawTexture(new Rect(36, 520, 64, 64), questionIcon);
			if (GetComponent<Status>().level >= 9)
				if (GetComponent<MissionAdmin>().keeperCounter >= GetComponent<MissionAdmin>().maxKeepers)
					GUI.DrawTexture(new Rect(36, 520, 64, 64), orcBWStyle);
				else if(GUI.Button(new Rect(36, 520, 64, 64), b_crossmark, orcIconStyle)){
					orcBoolean = true;
					orcBuy = true;
				}
			
			// In this panel each of the four bottom icons opens its own panel, and the champion
			// icon opens the special panel.
			if(GUI.Button(new Rect(36, 624, 64, 64), buildingsIcon, buildingsIconStyle)){
				canSeeBuildingPanel = true;
				canSeeNormalLeftPanel = false;
				canSeeUnitsLeftPanel = false;
				canSeeForestPanel = false;
				canSeeSpecialPanel = false;
			}

			if(GUI.Button(new Rect(120, 624, 64, 64), unitsIcon, unitsIconStyle)){
				canSeeNormalLeftPanel = false;
				canSeeUnitsLeftPanel = true;
				canSeeForestPanel = false;
				canSeeBuildingPanel = false;
				canSeeSpecialPanel = false;
			}

			if(GUI.Button(new Rect(36, 698, 64, 64), forestIcon, forestIconStyle)){
				canSeeUnitsLeftPanel = false;
				canSeeNormalLeftPanel = false;
				canSeeForestPanel = true;
				canSeeBuildingPanel = false;
				canSeeSpecialPanel = false;
			}
			
			if(GUI.Button(new Rect(120, 698, 64, 64), champIcon, champIconStyle)){
				canSeeUnitsLeftPanel = false;
				canSeeNormalLeftPanel = false;
				canSeeForestPanel = false;
				canSeeBuildingPanel = false;
				canSeeSpecialPanel = true;
			}
			
			// The frames are drawn after the slots, so each 74-pixel frame overlays the 64-pixel
			// slot it surrounds, offset 4 left and 3 up. The normal panel uses miniIcon, and the
			// other four panels use miniIconBlue.
			GUI.DrawTexture(new Rect(32, 221, 74, 74), miniIcon);
			GUI.DrawTexture(new Rect(32, 295, 74, 74), miniIcon);
			GUI.DrawTexture(new Rect(32, 369, 74, 74), miniIcon);
			GUI.DrawTexture(new Rect(32, 443, 74, 74), miniIcon);
			GUI.DrawTexture(new Rect(32, 517, 74, 74), miniIcon);
			GUI.DrawTexture(new Rect(32, 621, 74, 74), miniIcon);
			GUI.DrawTexture(new Rect(116, 221, 74, 74), miniIcon);
			GUI.DrawTexture(new Rect(116, 295, 74, 74), miniIcon);
			GUI.DrawTexture(new Rect(116, 369, 74, 74), miniIcon);
			GUI.DrawTexture(new Rect(116, 443, 74, 74), miniIcon);
			GUI.DrawTexture(new Rect(116, 517, 74, 74), miniIcon);
			GUI.DrawTexture(new Rect(116, 621, 74, 74), miniIcon);
			GUI.DrawTexture(new Rect(116, 695, 74, 74), miniIcon);
			GUI.DrawTexture(new Rect(32, 695, 74, 74), miniIcon);
		}
		
		// In the units panel, archers, warriors and warlords count against the keeper cap, the
		// forest keeper against maxDeadShaman, and the six trap slots against one shared trap cap.
		if(canSeeUnitsLeftPanel && Application.loadedLevelName.Equals("MWFT2")){
			if (GetComponent<Status>().level < 5)
				GUI.DrawTexture(new Rect(36, 224, 64, 64), questionIcon);
			if (GetComponent<Status>().level >= 5)
				if (GetComponent<MissionAdmin>().keeperCounter >= GetComponent<MissionAdmin>().maxKeepers)
					GUI.DrawTexture(new Rect(36, 224, 64, 64), archerBWStyle);
				else if(GUI.Button(new Rect(36, 224, 64, 64), b_ArcherOrc, oldArcherStyle)){
					orcArcherBoolean = true;
					buyArcher = true;
				}
			if (GetComponent<Status>().level < 12)
				GUI.DrawTexture(new Rect(120, 224, 64, 64), questionIcon2);
			if (GetComponent<Status>().level >= 12)
				if (GetComponent<MissionAdmin>().keeperCounter >= GetComponent<MissionAdmin>().maxKeepers)
					GUI.DrawTexture(new Rect(120, 224, 64, 64), warriorBWStyle);
				else if(GUI.Button(new Rect(120, 224, 64, 64), b_WarriorOrc, warriorOrcStyle)){
					orcWarriorBoolean = true;
					orcWarriorBuy = true;
				}

			if (GetComponent<Status>().level < 9)
				GUI.DrawTexture(new Rect(36, 298, 64, 64), questionIcon2);
			if (GetComponent<Status>().level >= 9)
				if (GetComponent<MissionAdmin>().keeperCounter >= GetComponent<MissionAdmin>().maxKeepers)
					GUI.DrawTexture(new Rect(36, 298, 64, 64), warlordBWStyle);
				else if(GUI.Button(new Rect(36, 298, 64, 64), b_WarlordOrc, warlordOrcStyle)){
					orcWarlordBoolean = true;
					orcWarlordBuy = true;
				}
			if (GetComponent<Status>().level < 20)
				GUI.DrawTexture(new Rect(120, 298, 64, 64), questionIcon2);
			// The forest keeper opens at level 20 and greys out once deadShamanCounter reaches
			// maxDeadShaman.
			if (GetComponent<Status>().level >= 20)
				if (GetComponent<MissionAdmin>().deadShamanCounter >= GetComponent<MissionAdmin>().maxDeadShaman)
					GUI.DrawTexture(new Rect(120, 298, 64, 64), deadShamanBWStyle);
				else if(GUI.Button(new Rect(120, 298, 64, 64), b_ForestKeeper, deadShamanStyle)){
					forestKeeperBoolean = true;
					forestKeeperBuy = true;
				}
			if (GetComponent<Status>().level < 5)
				GUI.DrawTexture(new Rect(120, 372, 64, 64), questionIcon);
			// Once trapCounter reaches maxTrapCounter, every unlocked trap slot greys out
			// together.
			if (GetComponent<Status>().level >= 5)
				if (GetComponent<MissionAdmin>().trapCounter >= GetComponent<MissionAdmin>().maxTrapCounter)
					GUI.DrawTexture(new Rect(120, 372, 64, 64), fireTrapBWStyle);
				else if(GUI.Button(new Rect(120, 372, 64, 64), b_FireTrap, fireTrapStyle)){
					fireTrapBoolean = true;
					fireTrapBuy = true;
				}
			if (GetComponent<Status>().level < 21)
				GUI.DrawTexture(new Rect(120, 446, 64, 64), questionIcon2);
			if (GetComponent<Status>().level >= 21)
				if (GetComponent<MissionAdmin>().trapCounter >= GetComponent<MissionAdmin>().maxTrapCounter)
					GUI.DrawTexture(new Rect(120, 446, 64, 64), coldTrapBWStyle);
				else if(GUI.Button(new Rect(120, 446, 64, 64), b_ColdTrap, coldTrapStyle)){
					coldTrapBoolean = true;
					coldTrapBuy = true;
				}
			if (GetComponent<Status>().level < 4)
				GUI.DrawTexture(new Rect(120, 520, 64, 64), questionIcon);
			if (GetComponent<Status>().level >= 4)
				if (GetComponent<MissionAdmin>().trapCounter >= GetComponent<MissionAdmin>().maxTrapCounter)
					GUI.DrawTexture(new Rect(120, 520, 64, 64), lightningTrapBWStyle);
				else if(GUI.Button(new Rect(120, 520, 64, 64), b_LightningTrap, lightningTrapStyle)){
					lightningBoolean = true;
					lightningBuy = true;
				}
			if (GetComponent<Status>().level < 18)
				GUI.DrawTexture(new Rect(36, 520, 64, 64), questionIcon);
			if (GetComponent<Status>().level >= 18)
				if (GetComponent<MissionAdmin>().trapCounter >= GetComponent<MissionAdmin>().maxTrapCounter)
					GUI.DrawTexture(new Rect(36, 520, 64, 64), wallTrapBWStyle);
				else if(GUI.Button(new Rect(36, 520, 64, 64), b_LightningTrap, wallTrapStyle)){
					wallBoolean = true;
					wallTrapBuy = true;
				}
			if (GetComponent<Status>().level < 5)
				GUI.DrawTexture(new Rect(36, 446, 64, 64), questionIcon);
			if (GetComponent<Status>().level >= 5)
				if (GetComponent<MissionAdmin>().trapCounter >= GetComponent<MissionAdmin>().maxTrapCounter)
					GUI.DrawTexture(new Rect(36, 446, 64, 64), groundTrapBWStyle);
				else if(GUI.Button(new Rect(36, 446, 64, 64), "", groundTrapStyle)){
					groundTrapBoolean = true;
					groundTrapBuy = true;
				}
			if (GetComponent<Status>().level < 8)
				GUI.DrawTexture(new Rect(36, 372, 64, 64), questionIcon2);
			if (GetComponent<Status>().level >= 8)
				if (GetComponent<MissionAdmin>().trapCounter >= GetComponent<MissionAdmin>().maxTrapCounter)
					GUI.DrawTexture(new Rect(36, 372, 64, 64), cowTrapBWStyle);
				else if(GUI.Button(new Rect(36, 372, 64, 64), "", cowTrapStyle)){
					cowTrapBoolean = true;
					cowTrapBuy = true;
				}
			
			if(GUI.Button(new Rect(36, 624, 64, 64), buildingsIcon, buildingsIconStyle)){
				canSeeBuildingPanel = true;
				canSeeNormalLeftPanel = false;
				canSeeUnitsLeftPanel = false;
				canSeeForestPanel = false;
				canSeeSpecialPanel = false;
			}
			
			// Here the units icon returns to the normal panel, so pressing the open panel's own
			// icon leaves it. The forest, building and special panels do the same with their own
			// icons.
			if(GUI.Button(new Rect(120, 624, 64, 64), unitsIcon, unitsIconStyle)){
				canSeeUnitsLeftPanel = false;
				canSeeNormalLeftPanel = true;
				canSeeForestPanel = false;
				canSeeBuildingPanel = false;
				canSeeSpecialPanel = false;
			}
			
			if(GUI.Button(new Rect(36, 698, 64, 64), forestIcon, forestIconStyle)){
				canSeeUnitsLeftPanel = false;
				canSeeNormalLeftPanel = false;
				canSeeForestPanel = true;
				canSeeBuildingPanel = false;
				canSeeSpecialPanel = false;
			}
			
			if(GUI.Button(new Rect(120, 698, 64, 64), champIcon, champIconStyle)){
				canSeeUnitsLeftPanel = false;
				canSeeNormalLeftPanel = false;
				canSeeForestPanel = false;
				canSeeBuildingPanel = false;
				canSeeSpecialPanel = true;
			}
			
			// Same frame layout as the normal panel, in the blue variant.
			GUI.DrawTexture(new Rect(32, 221, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 295, 74, 74), miniIconBlue);
			
			GUI.DrawTexture(new Rect(32, 621, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 221, 74, 74), miniIconBlue);

			GUI.DrawTexture(new Rect(116, 295, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 369, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 443, 74, 74), miniIconBlue);
			
			GUI.DrawTexture(new Rect(32, 369, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 443, 74, 74), miniIconBlue);
			
			GUI.DrawTexture(new Rect(116, 517, 74, 74), miniIconBlue);

			GUI.DrawTexture(new Rect(116, 621, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 695, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 695, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 517, 74, 74), miniIconBlue);
		}

		//Forest Panel
		if(canSeeForestPanel && Application.loadedLevelName.Equals("MWFT2")){
			// The forest panel has no level gates. All ten tree slots grey out together once
			// treeCounter reaches maxTrees.
			if (GetComponent<MissionAdmin>().treeCounter >= GetComponent<MissionAdmin>().maxTrees)
				GUI.DrawTexture(new Rect(36, 224, 64, 64), treePineBWStyle);
			else if(GUI.Button(new Rect(36, 224, 64, 64), "", treePineStyle)){
				treePineBoolean = true;
				treePineBuy = true;
			}
			
			if (GetComponent<MissionAdmin>().treeCounter >= GetComponent<MissionAdmin>().maxTrees)
				GUI.DrawTexture(new Rect(120, 224, 64, 64), treePine2BWStyle);
			else if(GUI.Button(new Rect(120, 224, 64, 64), "", treePine2Style)){
				treePine2Boolean = true;
				treePine2Buy = true;
			}
			
			if (GetComponent<MissionAdmin>().treeCounter >= GetComponent<MissionAdmin>().maxTrees)
				GUI.DrawTexture(new Rect(36, 298, 64, 64), treeBWStyle);
			else if(GUI.Button(new Rect(36, 298, 64, 64), "", treeStyle)){
				treeBoolean = true;
				treeBuy = true;
			}
			
			if (GetComponent<MissionAdmin>().treeCounter >= GetComponent<MissionAdmin>().maxTrees)
				GUI.DrawTexture(new Rect(120, 298, 64, 64), tree2BWStyle);
			else if(GUI.Button(new Rect(120, 298, 64, 64), "", tree2Style)){
				tree2Boolean = true;
				tree2Buy = true;
			}

			if (GetComponent<MissionAdmin>().treeCounter >= GetComponent<MissionAdmin>().maxTrees)
				GUI.DrawTexture(new Rect(120, 372, 64, 64), tree3BWStyle);
			else if(GUI.Button(new Rect(120, 372, 64, 64), "", tree3Style)){
				tree3Boolean = true;
				tree3Buy = true;
			}

			if (GetComponent<MissionAdmin>().treeCounter >= GetComponent<MissionAdmin>().maxTrees)
				GUI.DrawTexture(new Rect(120, 446, 64, 64), tree4BWStyle);
			else if(GUI.Button(new Rect(120, 446, 64, 64), "", tree4Style)){
				tree4Boolean = true;
				tree4Buy = true;
			}

			if (GetComponent<MissionAdmin>().treeCounter >= GetComponent<MissionAdmin>().maxTrees)
				GUI.DrawTexture(new Rect(36, 372, 64, 64), tree5BWStyle);
			else if(GUI.Button(new Rect(36, 372, 64, 64), "", tree5Style)){
				tree5Boolean = true;
				tree5Buy = true;
			}

			if (GetComponent<MissionAdmin>().treeCounter >= GetComponent<MissionAdmin>().maxTrees)
				GUI.DrawTexture(new Rect(36, 446, 64, 64), tree6BWStyle);
			else if(GUI.Button(new Rect(36, 446, 64, 64), "", tree6Style)){
				tree6Boolean = true;
				tree6Buy = true;
			}
			
			if (GetComponent<MissionAdmin>().treeCounter >= GetComponent<MissionAdmin>().maxTrees)
				GUI.DrawTexture(new Rect(120, 520, 64, 64), lightGreePineBWStyle);
			else if(GUI.Button(new Rect(120, 520, 64, 64), "", lightGreenPineStyle)){
				lightGreenPineBoolean = true;
				lightGreenPineBuy = true;
			}

			if (GetComponent<MissionAdmin>().treeCounter >= GetComponent<MissionAdmin>().maxTrees)
				GUI.DrawTexture(new Rect(36, 520, 64, 64), lightGreePine2BWStyle);
			else if(GUI.Button(new Rect(36, 520, 64, 64), "", lightGreenPine2Style)){
				lightGreenPine2Boolean = true;
				lightGreenPine2Buy = true;
			}
			
			if(GUI.Button(new Rect(36, 624, 64, 64), buildingsIcon, buildingsIconStyle)){
				canSeeBuildingPanel = true;
				canSeeNormalLeftPanel = false;
				canSeeUnitsLeftPanel = false;
				canSeeForestPanel = false;
				canSeeSpecialPanel = false;
			}
			
			if(GUI.Button(new Rect(120, 624, 64, 64), unitsIcon, unitsIconStyle)){
				canSeeUnitsLeftPanel = true;
				canSeeNormalLeftPanel = false;
				canSeeForestPanel = false;
				canSeeBuildingPanel = false;
				canSeeSpecialPanel = false;
			}
			
			if(GUI.Button(new Rect(36, 698, 64, 64), forestIcon, forestIconStyle)){
				canSeeUnitsLeftPanel = false;
				canSeeNormalLeftPanel = true;
				canSeeForestPanel = false;
				canSeeBuildingPanel = false;
				canSeeSpecialPanel = false;
			}
			
			if(GUI.Button(new Rect(120, 698, 64, 64), champIcon, champIconStyle)){
				canSeeUnitsLeftPanel = false;
				canSeeNormalLeftPanel = false;
				canSeeForestPanel = false;
				canSeeBuildingPanel = false;
				canSeeSpecialPanel = true;
			}
			
			GUI.DrawTexture(new Rect(32, 221, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 295, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 621, 74, 74), miniIconBlue);
			
			GUI.DrawTexture(new Rect(116, 221, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 295, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 369, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 443, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 369, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 443, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 517, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 621, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 695, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 695, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 517, 74, 74), miniIconBlue);
		}
		
		//Building Panel
		if(canSeeBuildingPanel && Application.loadedLevelName.Equals("MWFT2")){
			// Most houses count against buildingsCounter and maxBuildings, while house3 is capped
			// by fireballCounter and house7 by fencesCounter. The highest gates are house4 at
			// level 35 and house10 at 31.
			if (GetComponent<Status>().level < 7)
				GUI.DrawTexture(new Rect(36, 224, 64, 64), questionIcon);
			if (GetComponent<Status>().level >= 7)
				if (GetComponent<MissionAdmin>().buildingsCounter >= GetComponent<MissionAdmin>().maxBuildings)
					GUI.DrawTexture(new Rect(36, 224, 64, 64), house1BWStyle);
				else if(GUI.Button(new Rect(36, 224, 64, 64), "", house1Style)){
					house1Boolean = true;
					house1Buy = true;
				}
			if (GetComponent<Status>().level < 2)
				GUI.DrawTexture(new Rect(120, 224, 64, 64), questionIcon);
			if (GetComponent<Status>().level >= 2)
				if (GetComponent<MissionAdmin>().buildingsCounter >= GetComponent<MissionAdmin>().maxBuildings)
					GUI.DrawTexture(new Rect(120, 224, 64, 64), house2BWStyle);
				else if(GUI.Button(new Rect(120, 224, 64, 64), "", house2Style)){
					house2Boolean = true;
					house2Buy = true;
				}
			// house3 has no level gate, only the fireball cap.
			if (GetComponent<MissionAdmin>().fireballCounter >= GetComponent<MissionAdmin>().maxFireballs)
				GUI.DrawTexture(new Rect(36, 298, 64, 64), house3BWStyle);
			else if(GUI.Button(new Rect(36, 298, 64, 64), "", house3Style)){
				house3Boolean = true;
				house3Buy = true;
			}
			if (GetComponent<Status>().level < 35)
				GUI.DrawTexture(new Rect(120, 298, 64, 64), questionIcon2);
			if (GetComponent<Status>().level >= 35)
				if (GetComponent<MissionAdmin>().buildingsCounter >= GetComponent<MissionAdmin>().maxBuildings)
					GUI.DrawTexture(new Rect(120, 298, 64, 64), house4BWStyle);
				else if(GUI.Button(new Rect(120, 298, 64, 64), "", house4Style)){
					house4Boolean = true;
					house4Buy = true;
				}
			if (GetComponent<Status>().level < 7)
				GUI.DrawTexture(new Rect(120, 372, 64, 64), questionIcon);
			if (GetComponent<Status>().level >= 7)
				if (GetComponent<MissionAdmin>().buildingsCounter >= GetComponent<MissionAdmin>().maxBuildings)
					GUI.DrawTexture(new Rect(120, 372, 64, 64), house5BWStyle);
				else if(GUI.Button(new Rect(120, 372, 64, 64), "", house5Style)){
					house5Boolean = true;
					house5Buy = true;
				}
			if (GetComponent<Status>().level < 8)
				GUI.DrawTexture(new Rect(120, 446, 64, 64), questionIcon);
			if (GetComponent<Status>().level >= 8)
				if (GetComponent<MissionAdmin>().buildingsCounter >= GetComponent<MissionAdmin>().maxBuildings)
					GUI.DrawTexture(new Rect(120, 446, 64, 64), house6BWStyle);
				else if(GUI.Button(new Rect(120, 446, 64, 64), "", house6Style)){
					house6Boolean = true;
					house6Buy = true;
				}
			if (GetComponent<Status>().level < 2)
				GUI.DrawTexture(new Rect(36, 372, 64, 64), questionIcon);
			if (GetComponent<Status>().level >= 2)
				if (GetComponent<MissionAdmin>().fencesCounter >= GetComponent<MissionAdmin>().maxFences)
					GUI.DrawTexture(new Rect(36, 372, 64, 64), house7BWStyle);
				else if(GUI.Button(new Rect(36, 372, 64, 64), "", house7Style)){
					house7Boolean = true;
					house7Buy = true;
				}
			if (GetComponent<Status>().level < 20)
				GUI.DrawTexture(new Rect(36, 446, 64, 64), questionIcon);
			if (GetComponent<Status>().level >= 20)
				if (GetComponent<MissionAdmin>().buildingsCounter >= GetComponent<MissionAdmin>().maxBuildings)
					GUI.DrawTexture(new Rect(36, 446, 64, 64), house8BWStyle);
				else if(GUI.Button(new Rect(36, 446, 64, 64), "", house8Style)){
					house8Boolean = true;
					house8Buy = true;
				}
			if (GetComponent<Status>().level < 6)
				GUI.DrawTexture(new Rect(120, 520, 64, 64), questionIcon);
			if (GetComponent<Status>().level >= 6)
				if (GetComponent<MissionAdmin>().buildingsCounter >= GetComponent<MissionAdmin>().maxBuildings)
					GUI.DrawTexture(new Rect(120, 520, 64, 64), house9BWStyle);
				else if(GUI.Button(new Rect(120, 520, 64, 64), "", house9Style)){
					house9Boolean = true;
					house9Buy = true;
				}
			if (GetComponent<Status>().level < 31)
				GUI.DrawTexture(new Rect(36, 520, 64, 64), questionIcon2);
			if (GetComponent<Status>().level >= 31)
				if (GetComponent<MissionAdmin>().buildingsCounter >= GetComponent<MissionAdmin>().maxBuildings)
					GUI.DrawTexture(new Rect(36, 520, 64, 64), house10BWStyle);
				else if(GUI.Button(new Rect(36, 520, 64, 64), "", house10Style)){
					house10Boolean = true;
					house10Buy = true;
				}
			
			if(GUI.Button(new Rect(36, 624, 64, 64), buildingsIcon, buildingsIconStyle)){
				canSeeBuildingPanel = false;
				canSeeNormalLeftPanel = true;
				canSeeUnitsLeftPanel = false;
				canSeeForestPanel = false;
				canSeeSpecialPanel = false;
			}
			
			if(GUI.Button(new Rect(120, 624, 64, 64), unitsIcon, unitsIconStyle)){
				canSeeUnitsLeftPanel = true;
				canSeeNormalLeftPanel = false;
				canSeeForestPanel = false;
				canSeeBuildingPanel = false;
				canSeeSpecialPanel = false;
			}
			
			if(GUI.Button(new Rect(36, 698, 64, 64), forestIcon, forestIconStyle)){
				canSeeUnitsLeftPanel = false;
				canSeeNormalLeftPanel = false;
				canSeeForestPanel = true;
				canSeeBuildingPanel = false;
				canSeeSpecialPanel = false;
			}
			
			if(GUI.Button(new Rect(120, 698, 64, 64), champIcon, champIconStyle)){
				canSeeUnitsLeftPanel = false;
				canSeeNormalLeftPanel = false;
				canSeeForestPanel = false;
				canSeeBuildingPanel = false;
				canSeeSpecialPanel = true;
			}
			
			GUI.DrawTexture(new Rect(32, 221, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 295, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 621, 74, 74), miniIconBlue);
			
			GUI.DrawTexture(new Rect(116, 221, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 295, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 369, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 443, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 369, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 443, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 517, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 621, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 695, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 695, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 517, 74, 74), miniIconBlue);
		}
		
		//Special Panel
		if(canSeeSpecialPanel && Application.loadedLevelName.Equals("MWFT2")){
			// Special slots 1 to 9 unlock between levels 6 and 21 and all share the specials cap.
			if (GetComponent<Status>().level < 6)
				GUI.DrawTexture(new Rect(36, 224, 64, 64), questionIcon2);
			if (GetComponent<Status>().level >= 6)
				if (GetComponent<MissionAdmin>().specialsCounter >= GetComponent<MissionAdmin>().maxSpecials)
					GUI.DrawTexture(new Rect(36, 224, 64, 64), special1BWStyle);
				else if(GUI.Button(new Rect(36, 224, 64, 64), "", special1Style)){
					special1Boolean = true;
					special1Buy = true;
				}
			if (GetComponent<Status>().level < 20)
				GUI.DrawTexture(new Rect(120, 224, 64, 64), questionIcon2);
			if (GetComponent<Status>().level >= 20)
				if (GetComponent<MissionAdmin>().specialsCounter >= GetComponent<MissionAdmin>().maxSpecials)
					GUI.DrawTexture(new Rect(120, 224, 64, 64), special2BWStyle);
				else if(GUI.Button(new Rect(120, 224, 64, 64), "", special2Style)){
					special2Boolean = true;
					special2Buy = true;
				}
			if (GetComponent<Status>().level < 21)
				GUI.DrawTexture(new Rect(36, 298, 64, 64), questionIcon2);
			if (GetComponent<Status>().level >= 21)
				if (GetComponent<MissionAdmin>().specialsCounter >= GetComponent<MissionAdmin>().maxSpecials)
					GUI.DrawTexture(new Rect(36, 298, 64, 64), special3BWStyle);
				else if(GUI.Button(new Rect(36, 298, 64, 64), "", special3Style)){
					special3Boolean = true;
					special3Buy = true;
				}
			if (GetComponent<Status>().level < 21)
				GUI.DrawTexture(new Rect(120, 298, 64, 64), questionIcon2);
			if (GetComponent<Status>().level >= 21)
				if (GetComponent<MissionAdmin>().specialsCounter >= GetComponent<MissionAdmin>().maxSpecials)
					GUI.DrawTexture(new Rect(120, 298, 64, 64), special4BWStyle);
				else if(GUI.Button(new Rect(120, 298, 64, 64), "", special4Style)){
					special4Boolean = true;
					special4Buy = true;
				}
			if (GetComponent<Status>().level < 21)
				GUI.DrawTexture(new Rect(120, 372, 64, 64), questionIcon2);
			if (GetComponent<Status>().level >= 21)
				if (GetComponent<MissionAdmin>().specialsCounter >= GetComponent<MissionAdmin>().maxSpecials)
					GUI.DrawTexture(new Rect(120, 372, 64, 64), special5BWStyle);
				else if(GUI.Button(new Rect(120, 372, 64, 64), "", special5Style)){
					special5Boolean = true;
					special5Buy = true;
				}
			if (GetComponent<Status>().level < 21)
				GUI.DrawTexture(new Rect(120, 446, 64, 64), questionIcon2);
			if (GetComponent<Status>().level >= 21)
				if (GetComponent<MissionAdmin>().specialsCounter >= GetComponent<MissionAdmin>().maxSpecials)
					GUI.DrawTexture(new Rect(120, 446, 64, 64), special6BWStyle);
				else if(GUI.Button(new Rect(120, 446, 64, 64), "", special6Style)){
					special6Boolean = true;
					special6Buy = true;
				}
			if (GetComponent<Status>().level < 12)
				GUI.DrawTexture(new Rect(36, 372, 64, 64), questionIcon2);
			if (GetComponent<Status>().level >= 12)
				if (GetComponent<MissionAdmin>().specialsCounter >= GetComponent<MissionAdmin>().maxSpecials)
					GUI.DrawTexture(new Rect(36, 372, 64, 64), special7BWStyle);
				else if(GUI.Button(new Rect(36, 372, 64, 64), "", special7Style)){
					special7Boolean = true;
					special7Buy = true;
				}
			if (GetComponent<Status>().level < 11)
				GUI.DrawTexture(new Rect(36, 446, 64, 64), questionIcon2);
			if (GetComponent<Status>().level >= 11)
				if (GetComponent<MissionAdmin>().specialsCounter >= GetComponent<MissionAdmin>().maxSpecials)
					GUI.DrawTexture(new Rect(36, 446, 64, 64), special8BWStyle);
				else if(GUI.Button(new Rect(36, 446, 64, 64), "", special8Style)){
					special8Boolean = true;
					special8Buy = true;
				}
			if (GetComponent<Status>().level < 9)
				GUI.DrawTexture(new Rect(120, 520, 64, 64), questionIcon2);
			if (GetComponent<Status>().level >= 9)
				if (GetComponent<MissionAdmin>().specialsCounter >= GetComponent<MissionAdmin>().maxSpecials)
					GUI.DrawTexture(new Rect(120, 520, 64, 64), special9BWStyle);
				else if(GUI.Button(new Rect(120, 520, 64, 64), "", special9Style)){
					special9Boolean = true;
					special9Buy = true;
				}
			// special10 has neither a level gate nor a cap, so it is clickable whenever this panel
			// is shown.
			if(GUI.Button(new Rect(36, 520, 64, 64), "", special10Style)){
				special10Boolean = true;
				special10Buy = true;
			}
			
			if(GUI.Button(new Rect(36, 624, 64, 64), buildingsIcon, buildingsIconStyle)){
				canSeeBuildingPanel = true;
				canSeeNormalLeftPanel = false;
				canSeeUnitsLeftPanel = false;
				canSeeForestPanel = false;
				canSeeSpecialPanel = false;
			}
			
			if(GUI.Button(new Rect(120, 624, 64, 64), unitsIcon, unitsIconStyle)){
				canSeeUnitsLeftPanel = true;
				canSeeNormalLeftPanel = false;
				canSeeForestPanel = false;
				canSeeBuildingPanel = false;
				canSeeSpecialPanel = false;
			}
			
			if(GUI.Button(new Rect(36, 698, 64, 64), forestIcon, forestIconStyle)){
				canSeeUnitsLeftPanel = false;
				canSeeNormalLeftPanel = false;
				canSeeForestPanel = true;
				canSeeBuildingPanel = false;
				canSeeSpecialPanel = false;
			}
			
			if(GUI.Button(new Rect(120, 698, 64, 64), champIcon, champIconStyle)){
				canSeeUnitsLeftPanel = false;
				canSeeNormalLeftPanel = true;
				canSeeForestPanel = false;
				canSeeBuildingPanel = false;
				canSeeSpecialPanel = false;
			}
			
			GUI.DrawTexture(new Rect(32, 221, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 295, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 621, 74, 74), miniIconBlue);
			
			GUI.DrawTexture(new Rect(116, 221, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 295, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 369, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 443, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 369, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 443, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 517, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 621, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(116, 695, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 695, 74, 74), miniIconBlue);
			GUI.DrawTexture(new Rect(32, 517, 74, 74), miniIconBlue);
		}

		// Resource counts come from the player's Status and are drawn last, 200 pixels apart along
		// the top strip at y 10.
		int gold = player.GetComponent<Status>().gold;
		GUI.Label(new Rect(1230, 10, 32, 32), gold.ToString(), ressourceStyle);
		int money = player.GetComponent<Status>().money;
		GUI.Label(new Rect(1430, 10, 32, 32), money.ToString(), ressourceStyle);
		int wood = player.GetComponent<Status>().wood;
		GUI.Label(new Rect(1630, 10, 32, 32), wood.ToString(), ressourceStyle);
		int kristall = player.GetComponent<Status>().kristall;
		GUI.Label(new Rect(1830, 10, 32, 32), kristall.ToString(), ressourceStyle);
	}

	// The map menu's Accept saves before it loads the next map: from MWFT2 the full game, from
	// any other map the player alone, with skills and weapon. SaveLoad.SaveSession saves so by the
	// same test of the map that the callers make.
	public void SaveDataInInternet() {
		GetComponent<SaveLoad>().SaveSession();
	}

	public void SaveOnlyPlayerInInternet() {
		GetComponent<SaveLoad>().SaveSession();
	}

	// One of the three old trees, each as likely.
	public Transform RandomOldTree() {
		// Random.Range with int arguments excludes the upper bound, so tree is 0, 1 or 2, and 2
		// selects the third tree.
		int tree = UnityEngine.Random.Range(0, 3);
		return tree == 0 ? projectileOldTree1 : tree == 1 ? projectileOldTree2 : projectileOldTree3;
	}
}
