/*
 * Shows a level-up notice in the lower right of the screen for each player level from 2 to 20,
 * reading the level from the Status component on player. Update only advances the fade and hide
 * timers of the level 2 and level 3 notices. OnGUI, which Unity calls after Update in a frame,
 * draws the notice whose level matches exactly and uses those timers for its alpha. Both methods
 * share the per-level show flags: Update clears the level 2 and 3 flags at 15 seconds, and the
 * close button in OnGUI clears any of them. This class never sets a flag back to true, so each
 * notice appears at most once per component.
 */
using System;
using UnityEngine;

[Serializable]
public class NewsDisplay : MonoBehaviour {
    /// <summary>
    /// Must be assigned and carry a Status component, since Update and OnGUI read its level every
    /// frame.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// Each flag only ever goes from true to false. Once a notice is closed or times out, it is not
    /// shown again even if the level matches later.
    /// </summary>
    public bool      showInformationLevel2 = true;
    /// <summary>
    /// Levels 3 to 20 follow the same rule as level 2. OnGUI checks only levels 2 to 20, so
    /// reaching level 1 or any level above 20 shows no notice at all.
    /// </summary>
    public bool      showInformationLevel3 = true;
    public bool      showInformationLevel4 = true;
    public bool      showInformationLevel5 = true;
    public bool      showInformationLevel6 = true;
    public bool      showInformationLevel7 = true;
    public bool      showInformationLevel8 = true;
    public bool      showInformationLevel9 = true;
    public bool      showInformationLevel10 = true;
    public bool      showInformationLevel11 = true;
    public bool      showInformationLevel12 = true;
    public bool      showInformationLevel13 = true;
    public bool      showInformationLevel14 = true;
    public bool      showInformationLevel15 = true;
    public bool      showInformationLevel16 = true;
    public bool      showInformationLevel17 = true;
    public bool      showInformationLevel18 = true;
    public bool      showInformationLevel19 = true;
    public bool      showInformationLevel20 = true;

    /// <summary>
    /// Drawn as the background of every notice and stretched to the rect it is given. That rect is
    /// 320x100 for notices with up to three lines and 320x130 for four-line notices.
    /// </summary>
    public Texture2D informationFrame;

    /// <summary>
    /// The heading line of each notice uses congratulationStyle, and the unlock lines use
    /// buildingsInfoStyle. In OnGUI, spellsInfoStyle appears only on the arena line of level 11.
    /// </summary>
    public GUIStyle  congratulationStyle;
    public GUIStyle  buildingsInfoStyle;
    public GUIStyle  spellsInfoStyle;
    /// <summary>
    /// The close buttons have empty text, so their whole look and hit area come from this style and
    /// their 21x21 rect.
    /// </summary>
    public GUIStyle  closeStyle;

    /// <summary>
    /// Level 2 fade timers. The fade-in counts down from 3 seconds and the fade-out from 0.5
    /// seconds; each delay is the divisor that turns its timer into an alpha.
    /// </summary>
    private float    logoFadeInDelay = 3;
    /// <summary>
    /// Counts down below zero once the fade-in ends, since Update keeps subtracting while the
    /// notice shows. After 3 s the computed fade-in alpha therefore goes above 1.
    /// </summary>
    private float    logoFadeInTimer = 3;
    /// <summary>
    /// Starts counting down only after showTimer passes 10. It reaches 0 at 10.5 s and goes
    /// negative after that, until the reset at 15 s.
    /// </summary>
    private float    logoFadeOutTimer = 0.5f;
    private float    logoFadeOutDelay = 0.5f;

    /// <summary>
    /// Level 3 keeps its own copy so its fade does not depend on level 2's timers.
    /// </summary>
    private float    logoFadeInDelay3 = 3;
    /// <summary>
    /// Same starting values and roles as the level 2 set, used by the level 3 branches of Update
    /// and OnGUI.
    /// </summary>
    private float    logoFadeInTimer3 = 3;
    private float    logoFadeOutTimer3 = 0.5f;
    private float    logoFadeOutDelay3 = 0.5f;

    /// <summary>
    /// Seconds since the level 2 notice started showing; it drives both fades and the hiding at 15
    /// seconds.
    /// </summary>
    public float     showTimer;
    /// <summary>
    /// Plays the same role for the level 3 notice as showTimer does for level 2, and is advanced
    /// and zeroed only in Update.
    /// </summary>
    public float     showTimerLevel3;

    public Texture2D iconTexture;

    public Texture2D fences;
    public Texture2D hayBall;

    /// <summary>
    /// Does nothing. All starting state comes from the field initializers and from values set in
    /// the inspector.
    /// </summary>
    public virtual void Start() {
    }

    /// <summary>
    /// Advances timers and draws nothing. Because it runs before OnGUI in a frame, OnGUI always
    /// draws with timers that already include the current frame's deltaTime.
    /// </summary>
    public virtual void Update() {
        // Only an exact match counts, so a level that is skipped never gets its notice.
        if( player.GetComponent<Status>().level == 2 ) {
            // When the close button has cleared this flag, the branch is skipped. The timers then
            // freeze where they were and are not reset.
            if( showInformationLevel2 ) {
                // Timeline for level 2: fade in over 0 to 3 s, full opacity until 10 s, fade out
                // from 10 to 10.5 s, hidden at 15 s.
                showTimer += Time.deltaTime;
                // Starts at 3 and reaches 0 when showTimer reaches 3. At that point the fade-in
                // alpha in OnGUI reaches 1.
                logoFadeInTimer -= Time.deltaTime;
                // Strictly greater, so the fade-out timer first moves in the first frame after
                // showTimer passes 10. OnGUI switches to its fade-out branch at that same point.
                if(showTimer > 10) {
                    logoFadeOutTimer -= Time.deltaTime;
                }
                // Puts the timers back to their starting values as well as hiding the notice.
                if( showTimer > 15 ) {
                    // Both delays get the same values they were initialized with, because nothing
                    // else in this class writes them. Only the timers actually change here.
                    logoFadeInDelay         = 3;
                    logoFadeInTimer         = 3;
                    logoFadeOutTimer        = 0.5f;
                    logoFadeOutDelay        = 0.5f;
                    // Zeroing showTimer matters only if the flag is later set true again from
                    // outside this class, since this method skips the block once the flag is
                    // false.
                    showTimer               = 0;
                    // From here on, the level 2 branch in OnGUI stops drawing. The notice is
                    // therefore gone in the same frame it timed out.
                    showInformationLevel2   = false;
                }
            }
        }

        // The level can hold only one value, so at most one of the two timed blocks runs in a
        // frame. A player who passes level 2 before 15 s leaves its timers frozen part way.
        if( player.GetComponent<Status>().level == 3 ) {
            if(showInformationLevel3) {
                // Same timeline as level 2, but the level 3 fade timers are not put back when the
                // notice hides.
                showTimerLevel3 += Time.deltaTime;
                // Advances only while the level is exactly 3 and its flag is set. Time spent at
                // other levels does not count toward the 15 s.
                logoFadeInTimer3 -= Time.deltaTime;
                if(showTimerLevel3 > 10) {
                    logoFadeOutTimer3 -= Time.deltaTime;
                }
                // Only the show timer and the flag are set here. The level 3 fade timers keep
                // whatever values they had reached.
                if(showTimerLevel3 > 15) {
                    showTimerLevel3         = 0;
                    showInformationLevel3   = false;
                }
            }
        }
    }

    /// <summary>
    /// Unity can call this several times per frame, once for each GUI event such as layout, repaint
    /// or input. GUI.Button returns true only in the pass that handles the click, so the flag is
    /// cleared once.
    /// </summary>
    public virtual void OnGUI() {
        // Reference resolution. All rects below are in this space, and the matrix scales them to
        // the real screen.
        float w = 1920;
        float h = 1080;
        // Screen.width is an int divided by a float, so the division is done in floating point. On
        // a 1024x768 screen rx is 0.533 and ry is 0.711, so the notice stretches taller than it is
        // wide.
        float rx = Screen.width / w;
        float ry = Screen.height / h;
        // Example: on a 1280x720 screen rx = ry = 0.667, so the frame at x 1519 lands near x 1013.
        GUI.matrix = Matrix4x4.TRS( new Vector3( 0, 0, 0 ), Quaternion.identity, new Vector3( rx, ry, 1 ) );

        // Reads the same level Update read earlier in the frame. The timed branch below therefore
        // sees timers that match that level's state.
        if( player.GetComponent<Status>().level == 2 ) {
            if( showInformationLevel2 ) {
                // Fade-in phase. Example: 1.5 s in, the timer is 1.5, so alpha = 1 - 1.5 / 3 =
                // 0.5.
                if(showTimer < 10) {
                    GUI.color = new Color (1, 1, 1, 1 - logoFadeInTimer / logoFadeInDelay);
                    // The frame covers x 1519 to 1839 and y 860 to 960 in reference space. All
                    // three-line notices below reuse this exact rect.
                    GUI.DrawTexture( new Rect( 1519, 860, 320, 100 ), informationFrame );
                    // Text lines start 20 to the right of the frame's left edge and are spaced 30
                    // apart, at y 870, 900 and 930.
                    GUI.Label( new Rect( 1539, 870, 50, 50 ), "Congratulation to level 2!", congratulationStyle );
                    GUI.Label( new Rect( 1539, 900, 50, 50 ), "Enjoy the game!", buildingsInfoStyle );
                    GUI.Label( new Rect( 1539, 930, 50, 50 ), "", buildingsInfoStyle );

                    // Closing clears the flag, which also stops Update from advancing this
                    // notice's timers.
                    if( GUI.Button( new Rect( 1800, 870, 21, 21 ), "", closeStyle ) ) {
                        showInformationLevel2   = false;
                    }
                } else {
                    // Fade-out phase, which also switches the text to the unlock lines. Example:
                    // timer 0.25 gives alpha 0.25 / 0.5 = 0.5, and alpha reaches 0 at 10.5 s.
                    GUI.color = new Color (1, 1, 1, logoFadeOutTimer / logoFadeOutDelay);
                    GUI.DrawTexture( new Rect( 1519, 860, 320, 100 ), informationFrame );
                    GUI.Label( new Rect( 1539, 870, 50, 50 ), "Congratulation to level 2!", congratulationStyle );
                    // The lines in this branch differ from the fade-in branch. The unlock lines
                    // therefore appear only once the notice starts to fade out.
                    GUI.Label( new Rect( 1539, 900, 50, 50 ), "You can build Fences!", buildingsInfoStyle );
                    GUI.Label( new Rect( 1539, 930, 50, 50 ), "You can call Fire Hay!", buildingsInfoStyle );

                    if( GUI.Button( new Rect( 1800, 870, 21, 21 ), "", closeStyle ) ) {
                        showInformationLevel2   = false;
                    }
                }
            }
        }

        if( player.GetComponent<Status>().level == 3 ) {
            if(showInformationLevel3) {
                // At exactly 10 s this test fails, and the fade-out branch draws. Update starts
                // moving the fade-out timer only after 10 s, so that frame shows full alpha.
                if(showTimerLevel3 < 10) {
                    // Same formula as level 2, using the level 3 timers. For example, at 2 s the
                    // timer is 1, so alpha is 1 - 1 / 3 = 0.667.
                    GUI.color = new Color (1, 1, 1, 1 - logoFadeInTimer3 / logoFadeInDelay3);
                    GUI.DrawTexture( new Rect( 1519, 860, 320, 100 ), informationFrame );
                    GUI.Label( new Rect( 1539, 870, 50, 50 ), "Congratulation to level 3!", congratulationStyle );
                    // Only two lines are drawn, yet the frame keeps the 100-unit height used for
                    // three lines.
                    GUI.Label( new Rect( 1539, 900, 50, 50 ), "You can buy Chicken!", buildingsInfoStyle );

                    // This is the only close button for level 3. Once the fade-out phase begins,
                    // the notice can end only by timing out in Update.
                    if( GUI.Button( new Rect( 1800, 870, 21, 21 ), "", closeStyle ) ) {
                        showInformationLevel3   = false;
                    }
                } else {
                    // Draws the same text as the fade-in branch, so only the alpha changes between
                    // the two phases.
                    GUI.color = new Color (1, 1, 1, logoFadeOutTimer3 / logoFadeOutDelay3);
                    GUI.DrawTexture( new Rect( 1519, 860, 320, 100 ), informationFrame );
                    GUI.Label( new Rect( 1539, 870, 50, 50 ), "Congratulation to level 3!", congratulationStyle );
                    GUI.Label( new Rect( 1539, 900, 50, 50 ), "You can buy Chicken!", buildingsInfoStyle );
                }
            }
        }

        // From level 4 on, notices have no fade or timeout and stay until the close button is
        // pressed.
        if( player.GetComponent<Status>().level == 4 ) {
            if(showInformationLevel4) {
                // These notices draw with whatever GUI.color was last set. Only the level 2 and 3
                // branches set it, and those branches never run at the same level as this one.
                GUI.DrawTexture( new Rect( 1519, 860, 320, 100 ), informationFrame );
                GUI.Label( new Rect( 1539, 870, 50, 50 ), "Congratulation to level 4!", congratulationStyle );
                GUI.Label( new Rect( 1539, 900, 50, 50 ), "Upgrade Ogr- and Forester", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 930, 50, 50 ), "House! You can buy Shaman!", buildingsInfoStyle );

                // The close button comes after the labels, so it is drawn on top of them where
                // they overlap.
                if( GUI.Button( new Rect( 1800, 870, 21, 21 ), "", closeStyle ) ) {
                    showInformationLevel4   = false;
                }
            }
        }

        // The same three-line layout and close-button position repeat through level 10, with only
        // the text changing.
        if( player.GetComponent<Status>().level == 5 ) {
            if(showInformationLevel5) {
                GUI.DrawTexture( new Rect( 1519, 860, 320, 100 ), informationFrame );
                GUI.Label( new Rect( 1539, 870, 50, 50 ), "Congratulation to level 5!", congratulationStyle );
                GUI.Label( new Rect( 1539, 900, 50, 50 ), "You can buy Old Archer!", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 930, 50, 50 ), "You can cast Lightning!", buildingsInfoStyle );

                if( GUI.Button( new Rect( 1800, 870, 21, 21 ), "", closeStyle ) ) {
                    showInformationLevel5   = false;
                }
            }
        }

        if( player.GetComponent<Status>().level == 6 ) {
            if(showInformationLevel6) {
                GUI.DrawTexture( new Rect( 1519, 860, 320, 100 ), informationFrame );
                GUI.Label( new Rect( 1539, 870, 50, 50 ), "Congratulation to level 6!", congratulationStyle );
                GUI.Label( new Rect( 1539, 900, 50, 50 ), "You can buy Animal Traps!", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 930, 50, 50 ), "Upgrade Forester House", buildingsInfoStyle );

                if( GUI.Button( new Rect( 1800, 870, 21, 21 ), "", closeStyle ) ) {
                    showInformationLevel6   = false;
                }
            }
        }

        if( player.GetComponent<Status>().level == 7 ) {
            if(showInformationLevel7) {
                GUI.DrawTexture( new Rect( 1519, 860, 320, 100 ), informationFrame );
                GUI.Label( new Rect( 1539, 870, 50, 50 ), "Congratulation to level 7!", congratulationStyle );
                GUI.Label( new Rect( 1539, 900, 50, 50 ), "You can build Well and Tower!", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 930, 50, 50 ), "You can update Ogr House!", buildingsInfoStyle );

                if( GUI.Button( new Rect( 1800, 870, 21, 21 ), "", closeStyle ) ) {
                    showInformationLevel7   = false;
                }
            }
        }

        if( player.GetComponent<Status>().level == 8 ) {
            if(showInformationLevel8) {
                GUI.DrawTexture( new Rect( 1519, 860, 320, 100 ), informationFrame );
                GUI.Label( new Rect( 1539, 870, 50, 50 ), "Congratulation to level 8!", congratulationStyle );
                GUI.Label( new Rect( 1539, 900, 50, 50 ), "You can build Fountain!", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 930, 50, 50 ), "Upgrade Forester House", buildingsInfoStyle );

                if( GUI.Button( new Rect( 1800, 870, 21, 21 ), "", closeStyle ) ) {
                    showInformationLevel8   = false;
                }
            }
        }

        // The two labels form one sentence split across lines, because each line is drawn as a
        // separate label.
        if( player.GetComponent<Status>().level == 9 ) {
            if(showInformationLevel9) {
                GUI.DrawTexture( new Rect( 1519, 860, 320, 100 ), informationFrame );
                GUI.Label( new Rect( 1539, 870, 50, 50 ), "Congratulation to level 9!", congratulationStyle );
                GUI.Label( new Rect( 1539, 900, 50, 50 ), "You can buy Orc, upgrade", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 930, 50, 50 ), "Tower and cast Earchquake!", buildingsInfoStyle );
                
                if( GUI.Button( new Rect( 1800, 870, 21, 21 ), "", closeStyle ) ) {
                    showInformationLevel9   = false;
                }
            }
        }

        if( player.GetComponent<Status>().level == 10 ) {
            if(showInformationLevel10) {
                GUI.DrawTexture( new Rect( 1519, 860, 320, 100 ), informationFrame );
                GUI.Label( new Rect( 1539, 870, 50, 50 ),  "Congratulation to level 10!", congratulationStyle );
                GUI.Label( new Rect( 1539, 900, 50, 50 ), "You can upgrade Tower!", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 930, 50, 50 ), "You can cast Tree Transform!", buildingsInfoStyle );

                if( GUI.Button( new Rect( 1800, 870, 21, 21 ), "", closeStyle ) ) {
                    showInformationLevel10  = false;
                }
            }
        }

        // Level 11 is the first notice with four lines. The taller frame is also used at levels
        // 12, 14, 16 and 20.
        if( player.GetComponent<Status>().level == 11 ) {
            if(showInformationLevel11) {
                // Four-line notices use a frame 30 taller that starts 30 higher, so the bottom
                // edge stays at 960 (830 + 130 = 860 + 100).
                GUI.DrawTexture( new Rect( 1519, 830, 320, 130 ), informationFrame );
                GUI.Label( new Rect( 1539, 840, 50, 50 ), "Congratulation to level 11!", congratulationStyle );
                GUI.Label( new Rect( 1539, 870, 50, 50 ), "You can upgrade Ogr House!", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 900, 50, 50 ), "You can buy Goat!", buildingsInfoStyle );
                // This is the only line in OnGUI drawn with spellsInfoStyle, so it can look
                // different from the other unlock lines.
                GUI.Label( new Rect( 1539, 930, 50, 50 ), "Arena AZAZEL is available!", spellsInfoStyle );

                // The close button moves up with the frame's top edge.
                if( GUI.Button( new Rect( 1800, 840, 21, 21 ), "", closeStyle ) ) {
                    showInformationLevel11  = false;
                }
            }
        }

        if( player.GetComponent<Status>().level == 12 ) {
            if(showInformationLevel12) {
                // Uses the same tall-frame geometry as level 11: text at y 840 to 930 and the
                // close button at y 840.
                GUI.DrawTexture( new Rect( 1519, 830, 320, 130 ), informationFrame );
                GUI.Label( new Rect( 1539, 840, 50, 50 ), "Congratulation to level 12!", congratulationStyle );
                GUI.Label( new Rect( 1539, 870, 50, 50 ), "You can upgrade Forester House!", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 900, 50, 50 ), "You can upgrade Animal Trap!", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 930, 50, 50 ), "You can buy Fire, Lightning Trap!", buildingsInfoStyle );

                if( GUI.Button( new Rect( 1800, 840, 21, 21 ), "", closeStyle ) ) {
                    showInformationLevel12  = false;
                }
            }
        }

        // Level 13 goes back to the shorter 100-unit frame with two lines, like level 3.
        if( player.GetComponent<Status>().level == 13 ) {
            if(showInformationLevel13) {
                GUI.DrawTexture( new Rect( 1519, 860, 320, 100 ), informationFrame );
                GUI.Label( new Rect( 1539, 870, 50, 50 ), "Congratulation to level 13!", congratulationStyle );
                GUI.Label( new Rect( 1539, 900, 50, 50 ), "You can upgrade Tower!", buildingsInfoStyle );

                if( GUI.Button( new Rect( 1800, 870, 21, 21 ), "", closeStyle ) ) {
                    showInformationLevel13  = false;
                }
            }
        }

        if( player.GetComponent<Status>().level == 14 ) {
            if(showInformationLevel14) {
                // The frame height follows the line count, not the level. Notices at levels 13 and
                // 15 use the short frame, and those at levels 14 and 16 use the tall one.
                GUI.DrawTexture( new Rect( 1519, 830, 320, 130 ), informationFrame );
                GUI.Label( new Rect( 1539, 840, 50, 50 ), "Congratulation to level 14!", congratulationStyle );
                GUI.Label( new Rect( 1539, 870, 50, 50 ), "You can upgrade Ogr House!", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 900, 50, 50 ), "You can upgrade Fountain!", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 930, 50, 50 ), "You can buy Troll!", buildingsInfoStyle );

                if( GUI.Button( new Rect( 1800, 840, 21, 21 ), "", closeStyle ) ) {
                    showInformationLevel14  = false;
                }
            }
        }

        // Two-line notice that keeps the close button at y 870, matching the shorter frame's top
        // edge of 860.
        if( player.GetComponent<Status>().level == 15 ) {
            if(showInformationLevel15) {
                GUI.DrawTexture( new Rect( 1519, 860, 320, 100 ), informationFrame );
                GUI.Label( new Rect( 1539, 870, 50, 50 ), "Congratulation to level 15!", congratulationStyle );
                GUI.Label( new Rect( 1539, 900, 50, 50 ), "You can upgrade Animal Trap!", buildingsInfoStyle );

                if( GUI.Button( new Rect( 1800, 870, 21, 21 ), "", closeStyle ) ) {
                    showInformationLevel15  = false;
                }
            }
        }

        if( player.GetComponent<Status>().level == 16 ) {
            if(showInformationLevel16) {
                GUI.DrawTexture( new Rect( 1519, 830, 320, 130 ), informationFrame );
                GUI.Label( new Rect( 1539, 840, 50, 50 ), "Congratulation to level 16!", congratulationStyle );
                GUI.Label( new Rect( 1539, 870, 50, 50 ), "You can upgrade Tower!", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 900, 50, 50 ), "You can upgrade Fence!", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 930, 50, 50 ), "You can cast Poison Spirit!", buildingsInfoStyle );

                if( GUI.Button( new Rect( 1800, 840, 21, 21 ), "", closeStyle ) ) {
                    showInformationLevel16  = false;
                }
            }
        }

        // Like level 4, this notice splits one sentence across two labels.
        if( player.GetComponent<Status>().level == 17 ) {
            if(showInformationLevel17) {
                GUI.DrawTexture( new Rect( 1519, 860, 320, 100 ), informationFrame );
                GUI.Label( new Rect( 1539, 870, 50, 50 ), "Congratulation to level 17!", congratulationStyle );
                GUI.Label( new Rect( 1539, 900, 50, 50 ), "Upgrade Ogr and Forester!", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 930, 50, 50 ), "House. You can buy Sheep!", buildingsInfoStyle );

                if( GUI.Button( new Rect( 1800, 870, 21, 21 ), "", closeStyle ) ) {
                    showInformationLevel17  = false;
                }
            }
        }

        if( player.GetComponent<Status>().level == 18 ) {
            if(showInformationLevel18) {
                GUI.DrawTexture( new Rect( 1519, 860, 320, 100 ), informationFrame );
                GUI.Label( new Rect( 1539, 870, 50, 50 ), "Congratulation to level 18!", congratulationStyle );
                GUI.Label( new Rect( 1539, 900, 50, 50 ), "You can upgrade Forester House!", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 930, 50, 50 ), "You can buy Forester Trap!", buildingsInfoStyle );

                if( GUI.Button( new Rect( 1800, 870, 21, 21 ), "", closeStyle ) ) {
                    showInformationLevel18  = false;
                }
            }
        }

        if( player.GetComponent<Status>().level == 19 ) {
            if(showInformationLevel19) {
                GUI.DrawTexture( new Rect( 1519, 860, 320, 100 ), informationFrame );
                GUI.Label( new Rect( 1539, 870, 50, 50 ), "Congratulation to level 19!", congratulationStyle );
                GUI.Label( new Rect( 1539, 900, 50, 50 ), "You can upgrade Tower!", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 930, 50, 50 ), "You can cast Chicken Transform!", buildingsInfoStyle );

                if( GUI.Button( new Rect( 1800, 870, 21, 21 ), "", closeStyle ) ) {
                    showInformationLevel19  = false;
                }
            }
        }

        // Level 20 is the highest level checked here. Any level beyond it matches no branch and
        // draws nothing.
        if( player.GetComponent<Status>().level == 20 ) {
            if(showInformationLevel20) {
                GUI.DrawTexture( new Rect( 1519, 830, 320, 130 ), informationFrame );
                GUI.Label( new Rect( 1539, 840, 50, 50 ), "Congratulation to level 20!", congratulationStyle );
                GUI.Label( new Rect( 1539, 870, 50, 50 ), "Upgrade Ogr House!", buildingsInfoStyle );
                GUI.Label( new Rect( 1539, 900, 50, 50 ), "Specials are available!", buildingsInfoStyle );
                // This is the last line drawn at y 930, near the bottom edge of the frame at 960,
                // like the last line of every other notice.
                GUI.Label( new Rect( 1539, 930, 50, 50 ), "Buy CowTrap, Prison and Gallow", buildingsInfoStyle );

                if( GUI.Button( new Rect( 1800, 840, 21, 21 ), "", closeStyle ) ) {
                    showInformationLevel20  = false;
                }
            }
        }
    }

    /// <summary>
    /// Empty, and nothing in this class calls it.
    /// </summary>
    public virtual void Main() {
    }
}
