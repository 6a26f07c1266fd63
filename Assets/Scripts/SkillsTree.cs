/*
 * Runs a skill-tree overlay as a Unity MonoBehaviour. Update toggles it with the H key and derives
 * the point cap from the level held by a Status component on the same GameObject. OnGUI draws the
 * tree and handles its input. Each perk shows a button while its flag is false and a plain texture
 * once it is true, and a double-tap selection sets the flag and adds to skillsPointCounter while
 * that counter is below maxSkillPoints. A touch with tapCount 1 while the pointer is inside a
 * frame shows that perk's name and text. A Reset button clears every flag and the counter for 10
 * gold taken from Status, and a close button hides the overlay. Update and OnGUI share
 * showSkillsTree, charLevel and maxSkillPoints, so the cap OnGUI tests is the one Update last
 * wrote.
 */
using System;
using UnityEngine;

/// <summary>
/// Skill-tree overlay drawn with IMGUI. Each perk has a can flag, a 64x64 button style shown while
/// the perk is unselected, and a texture drawn in the same spot once it is selected.
/// skillsPointCounter counts the flags set by selection, and maxSkillPoints caps it.
/// </summary>
[Serializable]
public class SkillsTree : MonoBehaviour
{
	/// <summary>
	/// Style of the 32x32 close button at 1760,25 in design units, drawn as the last element of the
	/// visible tree so it sits on top of everything else.
	/// </summary>
	public GUIStyle closeButton;
	/// <summary>
	/// Switch shared by Update and OnGUI. H sets and clears it, and the close button clears it.
	/// While it is false, OnGUI only sets GUI.depth and GUI.matrix and draws nothing.
	/// </summary>
	public bool showSkillsTree;
	/// <summary>
	/// Background picture, drawn first in the visible pass so every box, button, frame and label is
	/// painted over it.
	/// </summary>
	public Texture2D mainTreeTexture;
	/// <summary>
	/// Style of the thin 100x5 strip drawn near the top of the ogr perks; with the default box
	/// style it would show as an ordinary framed box.
	/// </summary>
	public GUIStyle boxStyle;
	/// <summary>
	/// Style of the 64x32 Reset button at 1600,600; its text comes from the call, not from the
	/// style.
	/// </summary>
	public GUIStyle resetSkillButton;
	/// <summary>
	/// Pictures for the selected state. Each is drawn at exactly the rectangle of the button whose
	/// style sits in the matching field with the Style suffix.
	/// </summary>
	public Texture2D ogrChampion;
	public Texture2D ogrWarlord;
	public Texture2D ogrBerserk;
	public Texture2D ogrVeteran;
	public Texture2D ogrKing;
	/// <summary>
	/// Button styles for the unselected state. The buttons carry empty text, so the style's
	/// backgrounds are all the player sees of an unselected perk.
	/// </summary>
	public GUIStyle ogrChampionStyle;
	public GUIStyle ogrWarlordStyle;
	public GUIStyle ogrBerserkStyle;
	public GUIStyle ogrVeteranStyle;
	public GUIStyle ogrKingStyle;
	public Texture2D voiceRightTime;
	public Texture2D voicePerfectTime;
	public GUIStyle voiceRightTimeStyle;
	public GUIStyle voicePerfectTimeStyle;
	/// <summary>
	/// Old archer perks fill column 730, one perk per 100-unit row from 150 down to 650.
	/// </summary>
	public Texture2D oldArcherMightyArrow;
	public Texture2D oldArcherLongDistance;
	public Texture2D oldArcherWhoIsOld;
	public Texture2D oldArcherGreatDistance;
	public Texture2D oldArcherLikeAnAngel;
	public Texture2D oldArcherSmarterThenMe;
	public GUIStyle oldArcherMightyArrowStyle;
	public GUIStyle oldArcherLongDistanceStyle;
	public GUIStyle oldArcherWhoIsOldStyle;
	public GUIStyle oldArcherGreatDistanceStyle;
	public GUIStyle oldArcherLikeAnAngelStyle;
	public GUIStyle oldArcherSmarterThenMeStyle;
	/// <summary>
	/// Raining Day and Snowing Day sit side by side on row 250, at x 830 and 930.
	/// </summary>
	public Texture2D rainingDay;
	public Texture2D snowingDay;
	public GUIStyle rainingDayStyle;
	public GUIStyle snowingDayStyle;
	/// <summary>
	/// Column 1030 holds only these two perks, My Village on row 250 and My Forest on row 650, with
	/// nothing drawn in the rows between.
	/// </summary>
	public Texture2D myVillage;
	public Texture2D myForest;
	public GUIStyle myVillageStyle;
	public GUIStyle myForestStyle;
	/// <summary>
	/// Human perks from Warrior to Never Give Up fill column 630 from row 350 to row 850, under Ogr
	/// Berserk at 630,250.
	/// </summary>
	public Texture2D warrior;
	public GUIStyle warriorStyle;
	public Texture2D surviver;
	public GUIStyle surviverStyle;
	public Texture2D eagleEyes;
	public GUIStyle eagleEyesStyle;
	public Texture2D unholyProtection;
	public GUIStyle unholyProtectionStyle;
	public Texture2D magicDefence;
	public GUIStyle magicDefenceStyle;
	public Texture2D neverGiveUp;
	public GUIStyle neverGiveUpStyle;
	/// <summary>
	/// Column 1130 holds these four perks on rows 150 to 450.
	/// </summary>
	public Texture2D healthRegeneration;
	public GUIStyle healthRegenerationStyle;
	public Texture2D manaRegeneration;
	public GUIStyle manaRegenerationStyle;
	public Texture2D undefeatable;
	public GUIStyle undefeatableStyle;
	public Texture2D bornToBeWizard;
	public GUIStyle bornToBeWizardStyle;
	/// <summary>
	/// Column 1230 holds these five perks on rows 150 to 550.
	/// </summary>
	public Texture2D imThere;
	public GUIStyle imThereStyle;
	public Texture2D sweetHome;
	public GUIStyle sweetHomeStyle;
	public Texture2D timeStoper;
	public GUIStyle timeStoperStyle;
	public Texture2D chickenMutation;
	public GUIStyle chickenMutationStyle;
	public Texture2D treeMutation;
	public GUIStyle treeMutationStyle;
	/// <summary>
	/// Troll perks fill column 830 from row 450 to row 750.
	/// </summary>
	public Texture2D trollHealth;
	public GUIStyle trollHealthStyle;
	public Texture2D trollDefence;
	public GUIStyle trollDefenceStyle;
	public Texture2D trollDistance;
	public GUIStyle trollDistanceStyle;
	public Texture2D trollPhantom;
	public GUIStyle trollPhantomStyle;
	/// <summary>
	/// Orc Warlord, Super Fast, Ogr Friend and Ogr Connection fill column 430, the leftmost column
	/// of the tree, on rows 250 to 550.
	/// </summary>
	public Texture2D orcWarlord;
	public GUIStyle orcWarlordStyle;
	public Texture2D superFast;
	public GUIStyle superFastStyle;
	public Texture2D ogrFriend;
	public GUIStyle ogrFriendStyle;
	public Texture2D ogrConnection;
	public GUIStyle ogrConnectionStyle;
	/// <summary>
	/// Manumentum, Mammonth, Defender and Matender fill column 930 on rows 450 to 750, under
	/// Snowing Day.
	/// </summary>
	public Texture2D manumentum;
	public GUIStyle manumentumStyle;
	public Texture2D mammonth;
	public GUIStyle mammonthStyle;
	public Texture2D defender;
	public GUIStyle defenderStyle;
	public Texture2D matender;
	public GUIStyle matenderStyle;
	/// <summary>
	/// Dark perks fill column 1330 on rows 450 to 650.
	/// </summary>
	public Texture2D darkWay;
	public GUIStyle darkWayStyle;
	public Texture2D darkGift;
	public GUIStyle darkGiftStyle;
	public Texture2D darkWeapon;
	public GUIStyle darkWeaponStyle;
	/// <summary>
	/// Animal perks fill column 1430, the rightmost column, on rows 250 to 650.
	/// </summary>
	public Texture2D improvedCow;
	public GUIStyle improvedCowStyle;
	public Texture2D improvedChicken;
	public GUIStyle improvedChickenStyle;
	public Texture2D improvedGoat;
	public GUIStyle improvedGoatStyle;
	public Texture2D improvedSheep;
	public GUIStyle improvedSheepStyle;
	public Texture2D improvedPig;
	public GUIStyle improvedPigStyle;
	/// <summary>
	/// Standard 74x74 frame. It is drawn 5 units out from each 64x64 perk rectangle on every side,
	/// so a perk at 530,150 gets a frame at 525,145.
	/// </summary>
	public Texture2D icon;
	/// <summary>
	/// Frame used in place of icon for My Village and the five animal perks.
	/// </summary>
	public Texture2D iconBuilding;
	/// <summary>
	/// Frame used in place of icon for Raining Day, Snowing Day and My Forest.
	/// </summary>
	public Texture2D iconWorld;
	/// <summary>
	/// Frame used in place of icon for the five perks in column 1230.
	/// </summary>
	public Texture2D charSkillIcon;
	/// <summary>
	/// Perk flags. True means the perk was selected and its point spent. Only the Reset button or
	/// another script clears them.
	/// </summary>
	public bool canOgrChampion;
	public bool canOgrWarlord;
	public bool canOgrBerserk;
	public bool canOgrVeteran;
	public bool canOgrKing;
	public bool canVoiceRightTime;
	public bool canVoicePerfectTime;
	public bool canOldArcherMightyArrow;
	public bool canOldArcherLongDistance;
	public bool canOldArcherWhoIsOld;
	public bool canOldArcherGreatDistance;
	public bool canOldArcherLikeAnAngel;
	public bool canOldArcherSmarterThenMe;
	public bool canRainingDay;
	public bool canSnowingDay;
	public bool canMyVillage;
	public bool canMyForest;
	public bool canWarrior;
	public bool canSurviver;
	public bool canEagleEyes;
	public bool canUnholyProtection;
	public bool canMagicDefence;
	public bool canNeverGiveUp;
	public bool canHealthRegeneration;
	public bool canManaRegeneration;
	public bool canUndefeatable;
	public bool canBornToBeWizard;
	public bool canImThere;
	public bool canSweetHome;
	public bool canTimeStoper;
	public bool canChickenMutation;
	public bool canTreeMutation;
	public bool canTrollHealth;
	public bool canTrollDefence;
	public bool canTrollDistance;
	public bool canTrollPhantom;
	public bool canOrcWarlord;
	public bool canSuperFast;
	public bool canOgrFriend;
	public bool canOgrConnection;
	public bool canManumentum;
	public bool canMammonth;
	public bool canDefender;
	public bool canMatender;
	public bool canDarkWay;
	public bool canDarkGift;
	public bool canDarkWeapon;
	public bool canImprovedCow;
	public bool canImprovedChicken;
	public bool canImprovedGoat;
	public bool canImprovedSheep;
	public bool canImprovedPig;
	/// <summary>
	/// Description text last written by the description block. It keeps that value after the touch
	/// ends, but it is only drawn in the same branch that sets it.
	/// </summary>
	public string text;
	/// <summary>
	/// Perk name last written by the description block, held the same way as text.
	/// </summary>
	public string textName;
	/// <summary>
	/// Style for description text and also for the three help lines under the Reset button.
	/// </summary>
	public GUIStyle textStyle;
	/// <summary>
	/// Style for the perk name label at 900,85.
	/// </summary>
	public GUIStyle nameStyle;
	/// <summary>
	/// Points spent so far. Selection only adds a point while it is below maxSkillPoints, and Reset
	/// sets it back to 0.
	/// </summary>
	public int skillsPointCounter;
	/// <summary>
	/// Recomputed every frame in Update from the Status level, so any value set in the inspector is
	/// overwritten.
	/// </summary>
	public int maxSkillPoints;
	/// <summary>
	/// Style of the points label at 550,90, which lies inside the full-width bar drawn at 10,80.
	/// </summary>
	public GUIStyle skillPointsStyle;
	/// <summary>
	/// Copied from Status each frame, after the toggle check. A level change therefore takes effect
	/// on the H key one frame later.
	/// </summary>
	public int charLevel;

	/// <summary>
	/// Empty. All state comes from serialized fields and from the Status component read in each
	/// Update.
	/// </summary>
	public virtual void Start()
	{
	}
	
	/// <summary>
	/// Handles the H toggle, then refreshes the point cap and level from the Status component on
	/// this GameObject. GetComponent must find a Status here, or the cast result is null and the
	/// field access throws.
	/// </summary>
	public virtual void Update()
	{
		// The tree can only be opened or closed with H once the level is at least 3. Below that,
		// the key does nothing, even if the tree is already open.
		if (Input.GetKeyDown("h") && showSkillsTree == false && charLevel >= 3) {
			// Opening changes no perk state. It only lets the next OnGUI pass draw the tree.
			showSkillsTree = true;
			
		} else {
			// The else matters. Without it, the first branch would open the tree and this check
			// would close it again in the same frame, so one press would do nothing.
			if (Input.GetKeyDown("h") && showSkillsTree == true && charLevel >= 3) {
				// Closing with H keeps every flag and the counter; only the overlay is hidden.
				showSkillsTree = false;
			}
		}
		// One point per level after the second. Level 3 gives 1 point and level 7 gives 5. At
		// levels 1 and 2 the cap is 0 or below, so no perk can be selected.
		maxSkillPoints = ((Status)GetComponent(typeof(Status))).level - 2;
		// Both lines read the same Status level, so after every Update charLevel is exactly 2 more
		// than maxSkillPoints.
		charLevel = ((Status)GetComponent(typeof(Status))).level;
	}
	
	/// <summary>
	/// Draws the whole tree in a fixed 1920x1080 layout that is scaled to the screen. Every
	/// rectangle below, including the hit-test rectangles for descriptions, is in those design
	/// units.
	/// </summary>
	public virtual void OnGUI()
	{
		// GUI.depth orders this script's OnGUI against other scripts' OnGUI calls, with lower
		// values drawn on top. Changing 9 changes what covers what.
		GUI.depth = 9;
		// Reference resolution that every Rect in OnGUI is laid out against; changing it rescales
		// the whole tree.
		float designX = 1920;
		float designY = 1080;
		// Scale factors from the design size to the actual screen. A 1280x720 screen gives
		// 1280/1920 = 0.667 on both axes. On a 2560x1080 screen, x becomes 1.333 while y stays 1,
		// so the layout is stretched sideways instead of letterboxed.
		float scaleX = (float)Screen.width/designX;
		float scaleY = (float)Screen.height/designY;
		// Scale only, with no translation or rotation. Because IMGUI reads positions through
		// GUI.matrix, hit tests against Event.current.mousePosition stay in design units as well.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scaleX, scaleY, 1));
		// Nothing below is drawn or hit-tested while the tree is hidden. Buttons that are not
		// drawn cannot be pressed.
		if(showSkillsTree == true) {
			// Background covers 1820 of the 1920 design width. The rightmost 100 units are left
			// uncovered.
			GUI.DrawTexture(new Rect(0, 0, designX - 100, designY), mainTreeTexture);
			
			// Full-width bar from x 10 to 1810 behind the points label. It is drawn before the
			// buttons and labels so they appear over it.
			GUI.Box(new Rect(10,80,1800,50), "");
			// Strip from 560 to 660 on x and 280 to 285 on y. It runs from the centre of the Ogr
			// Warlord button (530+32, 250+32 = 562,282) to that of Ogr Berserk (662,282), linking
			// the two. Being drawn before the buttons, it lies beneath them.
			GUI.Box(new Rect(560,280,100,5), "", boxStyle);
			
			// Draw Ogr Skills for the first class
			if (canOgrChampion == false) {
				// Pattern repeated for every perk. GUI.Button comes first in the condition so the
				// button is always drawn and consumes its click, even with no points left. Putting
				// the point check first would make the button vanish once points ran out. The perk
				// is taken only when, in that same frame, a touch reports tapCount 2. A mouse
				// click alone never selects, because Input.touches is then empty.
				if (GUI.Button (new Rect(530,150,64,64), "", ogrChampionStyle) && skillsPointCounter < maxSkillPoints) {
					// GUI.Button reports true only during the GUI event in which the press
					// completes over its rectangle. The loop then inspects the touches Unity holds
					// for the current frame.
					foreach (Touch touch in Input.touches) {
						// A first tap reports tapCount 1 and is ignored here. That single tap is
						// what the description block responds to instead.
						if (touch.tapCount == 2) {
							canOgrChampion = true;
							// The flag is set in this pass, so the next OnGUI pass skips the
							// button branch and draws the texture instead.
							skillsPointCounter += 1;
						}
					}
				}
			}
			// Once selected, the button is no longer drawn and a plain texture sits in its place.
			// A selected perk therefore cannot be clicked again, and a point is only returned
			// through Reset.
			if (canOgrChampion == true) {
				// Same rectangle as the button, so selecting swaps the picture in place. The frame
				// drawn later surrounds either state.
				GUI.DrawTexture(new Rect(530,150,64,64), ogrChampion);
			}
			if (canOgrWarlord == false) {
				// Row 250 of the ogr column. The connector strip joins this slot to Ogr Berserk on
				// its right.
				if (GUI.Button (new Rect(530,250,64,64), "", ogrWarlordStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canOgrWarlord = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canOgrWarlord == true) {
				GUI.DrawTexture(new Rect(530,250,64,64), ogrWarlord);
			}
			if (canOgrBerserk == false) {
				// The only ogr perk off column 530. It sits at the head of column 630, which the
				// human perks continue from row 350 down.
				if (GUI.Button (new Rect(630,250,64,64), "", ogrBerserkStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canOgrBerserk = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canOgrBerserk == true) {
				GUI.DrawTexture(new Rect(630,250,64,64), ogrBerserk);
			}
			if (canOgrVeteran == false) {
				// Rows 350 and 450 finish the ogr column, giving five ogr perks in all.
				if (GUI.Button (new Rect(530,350,64,64), "", ogrVeteranStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canOgrVeteran = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canOgrVeteran == true) {
				GUI.DrawTexture(new Rect(530,350,64,64), ogrVeteran);
			}
			if (canOgrKing == false) {
				// Last slot of column 530, at row 450.
				if (GUI.Button (new Rect(530,450,64,64), "", ogrKingStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canOgrKing = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canOgrKing == true) {
				GUI.DrawTexture(new Rect(530,450,64,64), ogrKing);
			}
			
			// Draw old archer skills for the second class
			if (canOldArcherMightyArrow == false) {
				// First of six old archer slots. Each frame drawn later at x 725 matches one of
				// these rows.
				if (GUI.Button (new Rect(730,150,64,64), "", oldArcherMightyArrowStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canOldArcherMightyArrow = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canOldArcherMightyArrow == true) {
				GUI.DrawTexture(new Rect(730,150,64,64), oldArcherMightyArrow);
			}
			if (canOldArcherLongDistance == false) {
				// Each old archer row adds 100 to y and keeps x at 730. A new row would go at
				// 730,750 with a frame at 725,745.
				if (GUI.Button (new Rect(730,250,64,64), "", oldArcherLongDistanceStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canOldArcherLongDistance = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canOldArcherLongDistance == true) {
				GUI.DrawTexture(new Rect(730,250,64,64), oldArcherLongDistance);
			}
			if (canOldArcherWhoIsOld == false) {
				if (GUI.Button (new Rect(730,350,64,64), "", oldArcherWhoIsOldStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canOldArcherWhoIsOld = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canOldArcherWhoIsOld == true) {
				GUI.DrawTexture(new Rect(730,350,64,64), oldArcherWhoIsOld);
			}
			if (canOldArcherGreatDistance == false) {
				if (GUI.Button (new Rect(730,450,64,64), "", oldArcherGreatDistanceStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canOldArcherGreatDistance = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canOldArcherGreatDistance == true) {
				GUI.DrawTexture(new Rect(730,450,64,64), oldArcherGreatDistance);
			}
			if (canOldArcherLikeAnAngel == false) {
				if (GUI.Button (new Rect(730,550,64,64), "", oldArcherLikeAnAngelStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canOldArcherLikeAnAngel = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canOldArcherLikeAnAngel == true) {
				GUI.DrawTexture(new Rect(730,550,64,64), oldArcherLikeAnAngel);
			}
			if (canOldArcherSmarterThenMe == false) {
				if (GUI.Button (new Rect(730,650,64,64), "", oldArcherSmarterThenMeStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canOldArcherSmarterThenMe = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canOldArcherSmarterThenMe == true) {
				GUI.DrawTexture(new Rect(730,650,64,64), oldArcherSmarterThenMe);
			}
			
			// Draw world skills for the third class
			if (canRainingDay == false) {
				// These two world perks, together with My Forest, take the iconWorld frame rather
				// than icon.
				if (GUI.Button (new Rect(830,250,64,64), "", rainingDayStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canRainingDay = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canRainingDay == true) {
				GUI.DrawTexture(new Rect(830,250,64,64), rainingDay);
			}
			if (canSnowingDay == false) {
				// Snowing Day heads column 930. The four perks grouped with the orc perks continue
				// that column from row 450.
				if (GUI.Button (new Rect(930,250,64,64), "", snowingDayStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canSnowingDay = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canSnowingDay == true) {
				GUI.DrawTexture(new Rect(930,250,64,64), snowingDay);
			}
			if (canMyVillage == false) {
				// My Village takes the iconBuilding frame, the same frame used by the animal
				// perks.
				if (GUI.Button (new Rect(1030,250,64,64), "", myVillageStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canMyVillage = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canMyVillage == true) {
				GUI.DrawTexture(new Rect(1030,250,64,64), myVillage);
			}
			if (canMyForest == false) {
				// My Forest is four rows below My Village in the same column.
				if (GUI.Button (new Rect(1030,650,64,64), "", myForestStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canMyForest = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canMyForest == true) {
				GUI.DrawTexture(new Rect(1030,650,64,64), myForest);
			}
			
			// Draw human skills for the fourth class
			if (canWarrior == false) {
				// Warrior is the second slot of column 630. With Berserk above it, that column has
				// seven slots, the most of any column.
				if (GUI.Button (new Rect(630,350,64,64), "", warriorStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canWarrior = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canWarrior == true) {
				GUI.DrawTexture(new Rect(630,350,64,64), warrior);
			}
			if (canSurviver == false) {
				if (GUI.Button (new Rect(630,450,64,64), "", surviverStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canSurviver = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canSurviver == true) {
				GUI.DrawTexture(new Rect(630,450,64,64), surviver);
			}
			if (canEagleEyes == false) {
				if (GUI.Button (new Rect(630,550,64,64), "", eagleEyesStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canEagleEyes = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canEagleEyes == true) {
				GUI.DrawTexture(new Rect(630,550,64,64), eagleEyes);
			}
			if (canUnholyProtection == false) {
				if (GUI.Button (new Rect(630,650,64,64), "", unholyProtectionStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canUnholyProtection = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canUnholyProtection == true) {
				GUI.DrawTexture(new Rect(630,650,64,64), unholyProtection);
			}
			if (canMagicDefence == false) {
				if (GUI.Button (new Rect(630,750,64,64), "", magicDefenceStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canMagicDefence = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canMagicDefence == true) {
				GUI.DrawTexture(new Rect(630,750,64,64), magicDefence);
			}
			if (canNeverGiveUp == false) {
				// Row 850 is the lowest perk row in the tree. Its frame ends at 845+74 = 919 in
				// design height.
				if (GUI.Button (new Rect(630,850,64,64), "", neverGiveUpStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canNeverGiveUp = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canNeverGiveUp == true) {
				GUI.DrawTexture(new Rect(630,850,64,64), neverGiveUp);
			}
			// Regeneration perks at x 1130, four rows framed by the regular icon texture.
			if (canHealthRegeneration == false) {
				if (GUI.Button (new Rect(1130,150,64,64), "", healthRegenerationStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canHealthRegeneration = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canHealthRegeneration == true) {
				GUI.DrawTexture(new Rect(1130,150,64,64), healthRegeneration);
			}
			
			if (canManaRegeneration == false) {
				// Each regeneration perk costs one point like every other perk. Nothing in this
				// class treats the four differently apart from their position.
				if (GUI.Button (new Rect(1130,250,64,64), "", manaRegenerationStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canManaRegeneration = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canManaRegeneration == true) {
				GUI.DrawTexture(new Rect(1130,250,64,64), manaRegeneration);
			}
			
			if (canUndefeatable == false) {
				if (GUI.Button (new Rect(1130,350,64,64), "", undefeatableStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canUndefeatable = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canUndefeatable == true) {
				GUI.DrawTexture(new Rect(1130,350,64,64), undefeatable);
			}
			
			// Last slot of column 1130. Its frame at 1125,445 is the last of the four icon frames
			// there.
			if (canBornToBeWizard == false) {
				if (GUI.Button (new Rect(1130,450,64,64), "", bornToBeWizardStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canBornToBeWizard = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canBornToBeWizard == true) {
				GUI.DrawTexture(new Rect(1130,450,64,64), bornToBeWizard);
			}
			
			// Countdown perks at x 1230, framed by charSkillIcon instead of icon.
			if (canImThere == false) {
				if (GUI.Button (new Rect(1230,150,64,64), "", imThereStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canImThere = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canImThere == true) {
				GUI.DrawTexture(new Rect(1230,150,64,64), imThere);
			}
			
			// Column 1230 rows follow the same 100-unit spacing, from 150 to 550.
			if (canSweetHome == false) {
				if (GUI.Button (new Rect(1230,250,64,64), "", sweetHomeStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canSweetHome = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canSweetHome == true) {
				GUI.DrawTexture(new Rect(1230,250,64,64), sweetHome);
			}
			
			if (canTimeStoper == false) {
				if (GUI.Button (new Rect(1230,350,64,64), "", timeStoperStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canTimeStoper = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canTimeStoper == true) {
				GUI.DrawTexture(new Rect(1230,350,64,64), timeStoper);
			}
			
			if (canChickenMutation == false) {
				if (GUI.Button (new Rect(1230,450,64,64), "", chickenMutationStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canChickenMutation = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canChickenMutation == true) {
				GUI.DrawTexture(new Rect(1230,450,64,64), chickenMutation);
			}
			
			if (canTreeMutation == false) {
				// Tree Mutation is the lowest slot in column 1230, row 550.
				if (GUI.Button (new Rect(1230,550,64,64), "", treeMutationStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canTreeMutation = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canTreeMutation == true) {
				GUI.DrawTexture(new Rect(1230,550,64,64), treeMutation);
			}
			
			// Troll perks share column 830 with Raining Day, starting two rows below it.
			if (canTrollHealth == false) {
				if (GUI.Button (new Rect(830,450,64,64), "", trollHealthStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canTrollHealth = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canTrollHealth == true) {
				GUI.DrawTexture(new Rect(830,450,64,64), trollHealth);
			}
			
			if (canTrollDefence == false) {
				// Troll rows continue down column 830 in steps of 100, from 450 to 750.
				if (GUI.Button (new Rect(830,550,64,64), "", trollDefenceStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canTrollDefence = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canTrollDefence == true) {
				GUI.DrawTexture(new Rect(830,550,64,64), trollDefence);
			}
			
			if (canTrollDistance == false) {
				if (GUI.Button (new Rect(830,650,64,64), "", trollDistanceStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canTrollDistance = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canTrollDistance == true) {
				GUI.DrawTexture(new Rect(830,650,64,64), trollDistance);
			}
			if (canTrollPhantom == false) {
				// Troll Phantom at row 750 is the lowest slot in column 830.
				if (GUI.Button (new Rect(830,750,64,64), "", trollPhantomStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canTrollPhantom = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canTrollPhantom == true) {
				GUI.DrawTexture(new Rect(830,750,64,64), trollPhantom);
			}
			
			// Draw orc skills for the fifth class
			if (canOrcWarlord == false) {
				// Orc Warlord heads column 430 at row 250. No perk is drawn at row 150 in this
				// column.
				if (GUI.Button (new Rect(430,250,64,64), "", orcWarlordStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canOrcWarlord = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canOrcWarlord == true) {
				GUI.DrawTexture(new Rect(430,250,64,64), orcWarlord);
			}
			if (canSuperFast == false) {
				// Column 430 keeps 100-unit spacing: Super Fast at 350, Ogr Friend at 450, Ogr
				// Connection at 550.
				if (GUI.Button (new Rect(430,350,64,64), "", superFastStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canSuperFast = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canSuperFast == true) {
				GUI.DrawTexture(new Rect(430,350,64,64), superFast);
			}
			if (canOgrFriend == false) {
				if (GUI.Button (new Rect(430,450,64,64), "", ogrFriendStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canOgrFriend = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canOgrFriend == true) {
				GUI.DrawTexture(new Rect(430,450,64,64), ogrFriend);
			}
			if (canOgrConnection == false) {
				if (GUI.Button (new Rect(430,550,64,64), "", ogrConnectionStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canOgrConnection = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canOgrConnection == true) {
				GUI.DrawTexture(new Rect(430,550,64,64), ogrConnection);
			}
			if (canManumentum == false) {
				// Selecting any of these four spends one point like every other perk. The script
				// records no exclusion between them, so Defender and Matender can both be taken.
				if (GUI.Button (new Rect(930,450,64,64), "", manumentumStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canManumentum = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canManumentum == true) {
				GUI.DrawTexture(new Rect(930,450,64,64), manumentum);
			}
			if (canMammonth == false) {
				if (GUI.Button (new Rect(930,550,64,64), "", mammonthStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canMammonth = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canMammonth == true) {
				GUI.DrawTexture(new Rect(930,550,64,64), mammonth);
			}
			if (canDefender == false) {
				if (GUI.Button (new Rect(930,650,64,64), "", defenderStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canDefender = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canDefender == true) {
				GUI.DrawTexture(new Rect(930,650,64,64), defender);
			}
			if (canMatender == false) {
				if (GUI.Button (new Rect(930,750,64,64), "", matenderStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canMatender = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canMatender == true) {
				GUI.DrawTexture(new Rect(930,750,64,64), matender);
			}
			
			// Draw dark skills for the sixt class
			if (canDarkWay == false) {
				// Dark Way heads column 1330 at row 450. Rows 150 to 350 of this column stay
				// empty.
				if (GUI.Button (new Rect(1330,450,64,64), "", darkWayStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canDarkWay = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canDarkWay == true) {
				GUI.DrawTexture(new Rect(1330,450,64,64), darkWay);
			}
			if (canDarkGift == false) {
				if (GUI.Button (new Rect(1330,550,64,64), "", darkGiftStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canDarkGift = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canDarkGift == true) {
				GUI.DrawTexture(new Rect(1330,550,64,64), darkGift);
			}
			if (canDarkWeapon == false) {
				// Dark Weapon at row 650 is the last of the three dark slots.
				if (GUI.Button (new Rect(1330,650,64,64), "", darkWeaponStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canDarkWeapon = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canDarkWeapon == true) {
				GUI.DrawTexture(new Rect(1330,650,64,64), darkWeapon);
			}
			
			// Draw animal skills for the 7th class
			if (canImprovedCow == false) {
				// Improved Cow heads column 1430 at row 250. Each animal perk below it adds 100 to
				// y.
				if (GUI.Button (new Rect(1430,250,64,64), "", improvedCowStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canImprovedCow = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canImprovedCow == true) {
				GUI.DrawTexture(new Rect(1430,250,64,64), improvedCow);
			}
			if (canImprovedChicken == false) {
				if (GUI.Button (new Rect(1430,350,64,64), "", improvedChickenStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canImprovedChicken = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canImprovedChicken == true) {
				GUI.DrawTexture(new Rect(1430,350,64,64), improvedChicken);
			}
			if (canImprovedGoat == false) {
				if (GUI.Button (new Rect(1430,450,64,64), "", improvedGoatStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canImprovedGoat = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canImprovedGoat == true) {
				GUI.DrawTexture(new Rect(1430,450,64,64), improvedGoat);
			}
			if (canImprovedSheep == false) {
				if (GUI.Button (new Rect(1430,550,64,64), "", improvedSheepStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canImprovedSheep = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canImprovedSheep == true) {
				GUI.DrawTexture(new Rect(1430,550,64,64), improvedSheep);
			}
			if (canImprovedPig == false) {
				// Improved Pig at 1430,650 is the last perk button drawn in this pass.
				if (GUI.Button (new Rect(1430,650,64,64), "", improvedPigStyle) && skillsPointCounter < maxSkillPoints) {
					foreach (Touch touch in Input.touches) {
						if (touch.tapCount == 2) {
							canImprovedPig = true;
							skillsPointCounter += 1;
						}
					}
				}
			}
			if (canImprovedPig == true) {
				GUI.DrawTexture(new Rect(1430,650,64,64), improvedPig);
			}
			
			// Draw the icon frames of the skills tree
			GUI.DrawTexture(new Rect(525,145,74,74), icon);
			GUI.DrawTexture(new Rect(525,245,74,74), icon);
			GUI.DrawTexture(new Rect(625,245,74,74), icon);
			GUI.DrawTexture(new Rect(525,345,74,74), icon);
			GUI.DrawTexture(new Rect(525,445,74,74), icon);
			GUI.DrawTexture(new Rect(725,145,74,74), icon);
			GUI.DrawTexture(new Rect(725,245,74,74), icon);
			GUI.DrawTexture(new Rect(725,345,74,74), icon);
			GUI.DrawTexture(new Rect(725,445,74,74), icon);
			GUI.DrawTexture(new Rect(725,545,74,74), icon);
			GUI.DrawTexture(new Rect(725,645,74,74), icon);
			// Frame texture differs by perk kind. World perks get iconWorld, and My Village and
			// the animal perks get iconBuilding.
			GUI.DrawTexture(new Rect(825,245,74,74), iconWorld);
			// Snowing Day's frame at 925,245. My Forest's frame at 1025,645 also uses iconWorld,
			// while My Village's at 1025,245 between them uses iconBuilding.
			GUI.DrawTexture(new Rect(925,245,74,74), iconWorld);
			GUI.DrawTexture(new Rect(1025,245,74,74), iconBuilding);
			GUI.DrawTexture(new Rect(1025,645,74,74), iconWorld);
			
			// These six frames complete column 630 from row 350 to 850. It began with the Berserk
			// frame at 625,245.
			GUI.DrawTexture(new Rect(625,345,74,74), icon);
			GUI.DrawTexture(new Rect(625,445,74,74), icon);
			GUI.DrawTexture(new Rect(625,545,74,74), icon);
			GUI.DrawTexture(new Rect(625,645,74,74), icon);
			GUI.DrawTexture(new Rect(625,745,74,74), icon);
			GUI.DrawTexture(new Rect(625,845,74,74), icon);
			
			// Frames for the four perks in column 1130.
			GUI.DrawTexture(new Rect(1125,145,74,74), icon);
			GUI.DrawTexture(new Rect(1125,245,74,74), icon);
			GUI.DrawTexture(new Rect(1125,345,74,74), icon);
			GUI.DrawTexture(new Rect(1125,445,74,74), icon);
			
			// Frames for column 1230. Swapping charSkillIcon for icon here would make these five
			// look like the rest.
			GUI.DrawTexture(new Rect(1225,145,74,74),charSkillIcon);
			GUI.DrawTexture(new Rect(1225,245,74,74),charSkillIcon);
			GUI.DrawTexture(new Rect(1225,345,74,74),charSkillIcon);
			GUI.DrawTexture(new Rect(1225,445,74,74),charSkillIcon);
			GUI.DrawTexture(new Rect(1225,545,74,74),charSkillIcon);
			
			// Frames for the troll column at 825.
			GUI.DrawTexture(new Rect(825,445,74,74), icon);
			GUI.DrawTexture(new Rect(825,545,74,74), icon);
			GUI.DrawTexture(new Rect(825,645,74,74), icon);
			GUI.DrawTexture(new Rect(825,745,74,74), icon);
			
			// Frames for column 430.
			GUI.DrawTexture(new Rect(425,245,74,74), icon);
			GUI.DrawTexture(new Rect(425,345,74,74), icon);
			GUI.DrawTexture(new Rect(425,445,74,74), icon);
			GUI.DrawTexture(new Rect(425,545,74,74), icon);
			
			// Frames for the four perks in column 930 below Snowing Day.
			GUI.DrawTexture(new Rect(925,445,74,74), icon);
			GUI.DrawTexture(new Rect(925,545,74,74), icon);
			GUI.DrawTexture(new Rect(925,645,74,74), icon);
			GUI.DrawTexture(new Rect(925,745,74,74), icon);
			
			// Frames for the three dark perks.
			GUI.DrawTexture(new Rect(1325,445,74,74), icon);
			GUI.DrawTexture(new Rect(1325,545,74,74), icon);
			GUI.DrawTexture(new Rect(1325,645,74,74), icon);
			
			// Frames for the five animal perks.
			GUI.DrawTexture(new Rect(1425,245,74,74),iconBuilding);
			GUI.DrawTexture(new Rect(1425,345,74,74),iconBuilding);
			GUI.DrawTexture(new Rect(1425,445,74,74),iconBuilding);
			GUI.DrawTexture(new Rect(1425,545,74,74),iconBuilding);
			GUI.DrawTexture(new Rect(1425,645,74,74),iconBuilding);
			
			// Skill Description
			if(showSkillsTree == true) {
				// Any touch with tapCount 1 enables the checks below, wherever that touch is. The
				// position tested is Event.current.mousePosition, not touch.position. With no
				// touches, nothing below runs and no description is shown.
				foreach (Touch touch in Input.touches) {
					// A touch whose tapCount has reached 2 shows no description, so a double tap
					// that selects a perk does not also show its text.
					if (touch.tapCount == 1) {
						// Every description is drawn at the same two label positions, 900,85 for
						// the name and 900,105 for the text. If two hit rectangles overlapped,
						// both pairs would be painted there in order, with the later one on top.
						if (new Rect(525,145,74,74).Contains(Event.current.mousePosition)) {
							// textName and text are assigned before drawing. The two labels below
							// read them, and the values stay after the touch ends.
							textName = "Ogr Champion";
							text = "+100 Health";
							// The name label sits 20 units above the text label. Both are 180x180,
							// so whether long text wraps depends on the wordWrap setting of the
							// style.
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(525,245,74,74).Contains(Event.current.mousePosition)) {
							textName = "Ogr Warlord";
							text = "+1 Defence";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(625,245,74,74).Contains(Event.current.mousePosition)) {
							textName = "Ogr Berserk";
							text = "+5 Damage";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(525,345,74,74).Contains(Event.current.mousePosition)) {
							textName = "Ogr Veteran";
							text = "+1 Attack Distace";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(525,445,74,74).Contains(Event.current.mousePosition)) {
							textName = "Ogr King";
							text = "Every third strike *3 Damage";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						// These two rectangles, at x 1795, sit beyond the 1820-wide background. No
						// button or frame is drawn there.
						if (new Rect(1795,145,74,74).Contains(Event.current.mousePosition)) {
							textName = "Right Time";
							text = "Voice Warning if Forester House is under attack";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1795,345,74,74).Contains(Event.current.mousePosition)) {
							textName = "Perfect Time";
							text = "Voice Warning if Village is under attack";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						// Old archer description areas match the frames at x 725. Each reacts 5
						// units beyond the button on every side.
						if (new Rect(725,145,74,74).Contains(Event.current.mousePosition)) {
							textName = "Mighty Arrow";
							text = "Old Archer: +10 Damage, Fire Arrows";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(725,245,74,74).Contains(Event.current.mousePosition)) {
							textName = "Long Distance";
							text = "Old Archer: + 1 Distance";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(725,345,74,74).Contains(Event.current.mousePosition)) {
							textName = "Who is Old?";
							text = "Old Archer: + 150 Health";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(725,445,74,74).Contains(Event.current.mousePosition)) {
							textName = "Great Distance";
							text = "Old Archer: +2 Distance";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(725,545,74,74).Contains(Event.current.mousePosition)) {
							textName = "Like an Angel";
							text = "Old Archer shoots homing arrow";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(725,645,74,74).Contains(Event.current.mousePosition)) {
							textName = "Smarter then me";
							text = "Old Archer attack first trolls";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						// The world and building descriptions use the same rectangles as the
						// iconWorld and iconBuilding frames above.
						if (new Rect(825,245,74,74).Contains(Event.current.mousePosition)) {
							textName = "Raining day";
							text = "During the rain Ogrs and Orcs recieve + 1 Speed";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(925,245,74,74).Contains(Event.current.mousePosition)) {
							textName = "Snowing day";
							text = "During the rain Dark Torturers and Warlords recieve + 1 Speed";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1025,245,74,74).Contains(Event.current.mousePosition)) {
							textName = "My Village";
							text = "Buildings: +100/+200/+300/+400/+500 Health";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1025,645,74,74).Contains(Event.current.mousePosition)) {
							textName = "My Forest";
							text = "Shamans collect trees much faster";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						// Human descriptions follow column 625, top to bottom, in the same order
						// as the buttons and frames above.
						if (new Rect(625,345,74,74).Contains(Event.current.mousePosition)) {
							textName = "Warrior";
							text = "+2 Damage: Orc, Ogr, Dark Torturer, Warlord, Invisiblus";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(625,445,74,74).Contains(Event.current.mousePosition)) {
							textName = "Surviver";
							text = "+50 Health: all units";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(625,545,74,74).Contains(Event.current.mousePosition)) {
							textName = "Eagle eyes";
							text = "+ 1 Detect range";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(625,645,74,74).Contains(Event.current.mousePosition)) {
							textName = "Unholy Protection";
							text = "+ 1 Defence: Orc, Warlord, Ogr, Dark Torturer, Invisiblus";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(625,745,74,74).Contains(Event.current.mousePosition)) {
							textName = "Magic Defence";
							text = "+ 1 Magic Defence: all units";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(625,845,74,74).Contains(Event.current.mousePosition)) {
							textName = "Never Give Up";
							text = "+ 10 Lost Sight";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						// Descriptions for column 1125 match its four icon frames.
						if (new Rect(1125,145,74,74).Contains(Event.current.mousePosition)) {
							textName = "Health Regeneration";
							text = "+1 Health every 10 sec";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1125,245,74,74).Contains(Event.current.mousePosition)) {
							textName = "Mane Regeneration";
							text = "+1 Mana every 10 sec";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1125,345,74,74).Contains(Event.current.mousePosition)) {
							textName = "Undefeatable";
							text = "+1 Health every 7 sec";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1125,445,74,74).Contains(Event.current.mousePosition)) {
							textName = "Born to be Wizard";
							text = "+1 Mana every 6 sec";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						// Descriptions for column 1225 match the charSkillIcon frames. The texts
						// list countdown reductions; this class only stores the flags.
						if (new Rect(1225,145,74,74).Contains(Event.current.mousePosition)) {
							textName = "Im There";
							text = "-10 sec teleportation countdown";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1225,245,74,74).Contains(Event.current.mousePosition)) {
							textName = "Sweet Home";
							text = "-20 sec home port countdown";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1225,345,74,74).Contains(Event.current.mousePosition)) {
							textName = "Time Stoper";
							text = "-20 sec freeze time countdown";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1225,445,74,74).Contains(Event.current.mousePosition)) {
							textName = "Chicken Mutation";
							text = "-1 min chicken transform countdwown";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1225,545,74,74).Contains(Event.current.mousePosition)) {
							textName = "Tree Mutation";
							text = "-1 min tree transform countdwown";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						// Troll descriptions cover column 825, rows 445 to 745.
						if (new Rect(825,445,74,74).Contains(Event.current.mousePosition)) {
							textName = "Troll Health";
							text = "+80 Troll Health";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(825,545,74,74).Contains(Event.current.mousePosition)) {
							textName = "Troll Defence";
							text = "+1 Troll Defence";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(825,645,74,74).Contains(Event.current.mousePosition)) {
							textName = "Troll Distance";
							text = "+1 Troll Distance";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(825,745,74,74).Contains(Event.current.mousePosition)) {
							textName = "Troll Phantom";
							text = "+3 Troll Magic Defence";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						// Descriptions for column 425.
						if (new Rect(425,245,74,74).Contains(Event.current.mousePosition)) {
							textName = "Orc Warlord";
							text = "+100 Health; - 2 Speed";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(425,345,74,74).Contains(Event.current.mousePosition)) {
							textName = "Super Fast";
							text = "-50 Health;  +1 Speed";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(425,445,74,74).Contains(Event.current.mousePosition)) {
							textName = "Ogr Friend";
							text = "If Ogr House has min. level 5, Orc strikes 20% faster";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(425,545,74,74).Contains(Event.current.mousePosition)) {
							textName = "Ogr Connection";
							text = "If Ogr House has min. level 8, Orc has +15 Damage";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						// These four descriptions cover column 925 below Snowing Day.
						if (new Rect(925,445,74,74).Contains(Event.current.mousePosition)) {
							textName = "Manumentum";
							text = "+200 Warlord Health, -20 Damage";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(925,545,74,74).Contains(Event.current.mousePosition)) {
							textName = "Mammonth";
							text = "+200 Warlord Health, -3 Speed";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(925,645,74,74).Contains(Event.current.mousePosition)) {
							textName = "Defender";
							text = "Warlord: +1 def, -1 mdef";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(925,745,74,74).Contains(Event.current.mousePosition)) {
							textName = "Matender";
							text = "Warlord: +1 mdef, -1 def";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1325,445,74,74).Contains(Event.current.mousePosition)) {
							textName = "Dark Way";
							text = "-2 sec Dark Passenger countdown";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1325,445,74,74).Contains(Event.current.mousePosition)) {
							textName = "Dark Way";
							text = "-2 sec Dark Passenger countdown";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1325,545,74,74).Contains(Event.current.mousePosition)) {
							textName = "Dark Gift";
							text = "-2 sec Dark Wanderer countdown";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1325,645,74,74).Contains(Event.current.mousePosition)) {
							textName = "Dark Weapon";
							text = "Dark Torturer: +10 Damege";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						// Animal descriptions match the iconBuilding frames at x 1425.
						if (new Rect(1425,245,74,74).Contains(Event.current.mousePosition)) {
							textName = "Improved Cow";
							text = "Cow: -1 Wave for incoming";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1425,345,74,74).Contains(Event.current.mousePosition)) {
							textName = "Improved Chicken";
							text = "Chicken: -1 Wave for incoming";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1425,445,74,74).Contains(Event.current.mousePosition)) {
							textName = "Improved Goat";
							text = "Goat: -1 Wave for incoming";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1425,545,74,74).Contains(Event.current.mousePosition)) {
							textName = "Improved Sheep";
							text = "Sheep: -1 Wave for incoming";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
						if (new Rect(1425,645,74,74).Contains(Event.current.mousePosition)) {
							textName = "Improved Pig";
							text = "Pig: -1 Wave for incoming";
							GUI.Label (new Rect (900,85,180,180), textName, nameStyle);
							GUI.Label (new Rect (900,105,180,180), text, textStyle);
						}
					}
				}
				
				// Skill Points Label
				string points = skillsPointCounter.ToString();
				string maxPoints = maxSkillPoints.ToString();
				// At level 5 with two perks chosen this reads "2 / 3 Skill points". At level 1 it
				// reads "0 / -1 Skill points", because the cap is level minus 2.
				GUI.Label (new Rect (550,90,180,180), points + " / " + maxPoints + " Skill points", skillPointsStyle);
				
				// Reset needs at least 10 gold in Status and at least one point spent, so the
				// player never pays for an empty reset. GUI.Button is again evaluated first, so
				// the button is drawn even when the conditions fail.
				if (GUI.Button (new Rect(1600,600,64,32), "Reset", resetSkillButton) && ((Status)GetComponent(typeof(Status))).gold >= 10 && skillsPointCounter >= 1) {
					// Every flag is cleared, including the two voice perks, which have no button
					// here. This keeps the perk state consistent with the counter being set to 0.
					canOgrChampion = false;
					canOgrWarlord = false;
					canOgrBerserk = false;
					canOgrVeteran = false;
					canOgrKing = false;
					canVoiceRightTime = false;
					canVoicePerfectTime = false;
					canOldArcherMightyArrow = false;
					canOldArcherLongDistance = false;
					canOldArcherWhoIsOld = false;
					canOldArcherGreatDistance = false;
					canOldArcherLikeAnAngel = false;
					canOldArcherSmarterThenMe = false;
					canRainingDay = false;
					canSnowingDay = false;
					canMyVillage = false;
					canMyForest = false;
					canWarrior = false;
					canSurviver = false;
					canEagleEyes = false;
					canUnholyProtection = false;
					canMagicDefence = false;
					canNeverGiveUp = false;
					canHealthRegeneration = false;
					canManaRegeneration = false;
					canUndefeatable = false;
					canBornToBeWizard = false;
					canImThere = false;
					canSweetHome = false;
					canTimeStoper = false;
					canChickenMutation = false;
					canTreeMutation = false;
					canTrollHealth = false;
					canTrollDefence = false;
					canTrollDistance = false;
					canTrollPhantom = false;
					canOrcWarlord = false;
					canSuperFast = false;
					canOgrFriend = false;
					canOgrConnection = false;
					canManumentum = false;
					canMammonth = false;
					canDefender = false;
					canMatender = false;
					canDarkWay = false;
					canDarkGift = false;
					canDarkWeapon = false;
					canImprovedCow = false;
					canImprovedChicken = false;
					canImprovedGoat = false;
					canImprovedSheep = false;
					// After this last flag, the counter is set to 0 and 10 gold is taken from
					// Status. With 25 gold a reset leaves 15. At 9 gold the button's condition
					// fails and nothing changes.
					canImprovedPig = false;
					// The counter goes back to 0 rather than being reduced per flag. The cap is
					// unchanged, so all points become available again.
					skillsPointCounter = 0;
					((Status)GetComponent(typeof(Status))).gold -= 10;
				}
				
				// Help box in the lower right. It is drawn after the Reset button at 1600,600, so
				// the two do not overlap.
				GUI.Box(new Rect(1590,690,210,100), "");
				// The three help lines are 30 units apart, starting at y 700 inside the box that
				// spans 690 to 790.
				GUI.Label(new Rect(1600,700,180,180), "Hold On: Skill description ", textStyle);
				GUI.Label(new Rect(1600,730,180,180), "Double Touch: Select skill", textStyle);
				// This 10 is only text. The real cost is the 10 in the Reset condition and in the
				// gold deduction, so changing the cost means changing all three.
				GUI.Label(new Rect(1600,760,180,180), "Reset Skills costs 10 Gold", textStyle);
			}
			
			// The close button works at any level. H, by contrast, only toggles from level 3 up.
			if (GUI.Button (new Rect(1760,25,32,32), "", closeButton)) {
				// Only the flag is cleared. The next OnGUI pass skips the whole tree, and the next
				// H press in Update reopens it when the level allows.
				showSkillsTree = false;
			}
		}
	}
	
	/// <summary>
	/// Empty. Unity creates the component itself and fills the public fields from the serialized
	/// scene or prefab data.
	/// </summary>
	public SkillsTree()
	{
	}
}
