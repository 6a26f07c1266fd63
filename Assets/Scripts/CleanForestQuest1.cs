/*
 * Drives a step-by-step tutorial for the early game by polling components on the player object
 * every frame and drawing speech bubbles on screen. Update clears one flag per tutorial step as
 * its condition is met, and OnGUI uses those flags to pick which bubble to draw. Once the player
 * reaches level 2, Update grants an experience bonus and destroys this object. If the player is
 * already level 3 or higher at start, the object removes itself without giving the bonus.
 */
using System;
[System.Serializable]
public class CleanForestQuest1 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUIStyle bubble1Style;
    public UnityEngine.Texture2D bubble1;
    public UnityEngine.GameObject player;
    /// <summary>
    /// Each flag starts true, meaning its message is still pending; a flag only ever goes from true
    /// to false.
    /// </summary>
    public bool firstTutorialMessage = true;
    public bool secondTutorialMessage = true;
    public bool thirdTutorialMessage = true;
    public bool fourthTutorialMessage = true;
    public bool fifthTutorialMessage = true;
    public bool sixTutorialMessage = true;
    /// <summary>
    /// Seconds counted only while the MissionAdmin keeperCounter equals 1. It gates steps two and
    /// three, so a counter that moves past 1 too early stops the timer.
    /// </summary>
    public float timeToRotate;
    public virtual new void Start()
    {
        // Falls back to a scene lookup by the name "Player" when no player is assigned in the
        // Inspector.
        if (!player)
            player = (UnityEngine.GameObject)UnityEngine.GameObject.Find("Player");
        if (((Status)player.GetComponent(typeof(Status))).level >= 3) {
            enabled = false;
            UnityEngine.Object.Destroy(gameObject);
        }
    }
    public virtual new void Update()
    {
        // If the counter stays at 1 for 20 seconds, timeToRotate reaches 20. Step two can then
        // clear once canRotate is set, while step three still needs the timer to pass 30.
        if (((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).keeperCounter == 1) {
            firstTutorialMessage = false;
            timeToRotate += UnityEngine.Time.deltaTime;
        }
        if (((RotateBuildings)player.GetComponent(typeof(RotateBuildings))).canRotate) {
            if (!(timeToRotate <= 15))
                secondTutorialMessage = false;
        }
        if (((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).canSelect) {
            if (!(timeToRotate <= 30))
                thirdTutorialMessage = false;
        }
        if (((HealthBar)player.GetComponent(typeof(HealthBar))).canCastSpell)
            fourthTutorialMessage = false;
        if (((Status)player.GetComponent(typeof(Status))).exp >= 40)
            fifthTutorialMessage = false;
        if (((Status)player.GetComponent(typeof(Status))).level == 2)
            sixTutorialMessage = false;
        // Object.Destroy takes effect after the current frame, so the +30 bonus is applied in this
        // one Update call.
        if (((Status)player.GetComponent(typeof(Status))).level >= 2) {
            ((Status)player.GetComponent(typeof(Status))).exp = ((Status)player.GetComponent(typeof(Status))).exp + 30;
            UnityEngine.Object.Destroy(gameObject);
        }
    }
    public virtual new void OnGUI()
    {
        float defaultWidth = 1920;
        float defaultHeight = 1080;
        // Screen.width is an int but dividing by a float gives a fractional scale. At 1280×720 the
        // scale is about 0.667, so a rect at x 500 is drawn near x 333.
        float widthScale = UnityEngine.Screen.width / defaultWidth;
        float heightScale = UnityEngine.Screen.height / defaultHeight;
        // Scales all GUI drawn after this line so the fixed 1920×1080 layout below fits any
        // resolution.
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity, new UnityEngine.Vector3(widthScale, heightScale, 1));
        if (firstTutorialMessage) {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(500, 0, 200, 50), bubble1);
            UnityEngine.GUI.Label(new UnityEngine.Rect(510, 10, 50, 50), "Buy one more Ogr!", bubble1Style);
        }
        // A bubble shows while its own flag is set and the flag before it is cleared. Flags are
        // cleared independently in Update, so more than one bubble can be drawn at this same spot.
        if (secondTutorialMessage && !firstTutorialMessage) {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(500, 0, 200, 100), bubble1);
            UnityEngine.GUI.Label(new UnityEngine.Rect(510, 10, 50, 50), "Click on rotate object", bubble1Style);
            UnityEngine.GUI.Label(new UnityEngine.Rect(510, 40, 50, 50), "and move Ogr around", bubble1Style);
        }
        if (thirdTutorialMessage && !secondTutorialMessage) {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(500, 0, 200, 100), bubble1);
            UnityEngine.GUI.Label(new UnityEngine.Rect(510, 10, 50, 50), "Click on upgrade object", bubble1Style);
            UnityEngine.GUI.Label(new UnityEngine.Rect(510, 40, 50, 50), "and read Ogr Information", bubble1Style);
            UnityEngine.GUI.Label(new UnityEngine.Rect(510, 70, 50, 50), "later can update", bubble1Style);
        }
        if (fourthTutorialMessage && !thirdTutorialMessage) {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(500, 0, 200, 100), bubble1);
            UnityEngine.GUI.Label(new UnityEngine.Rect(510, 10, 50, 50), "switch between offencive ", bubble1Style);
            UnityEngine.GUI.Label(new UnityEngine.Rect(510, 40, 50, 50), "and strategy mode, always", bubble1Style);
            UnityEngine.GUI.Label(new UnityEngine.Rect(510, 70, 50, 50), "click spell (1) number", bubble1Style);
        }
        if (fifthTutorialMessage && !fourthTutorialMessage) {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(500, 0, 200, 100), bubble1);
            UnityEngine.GUI.Label(new UnityEngine.Rect(510, 10, 50, 50), "Lock to Ogrs two wild", bubble1Style);
            UnityEngine.GUI.Label(new UnityEngine.Rect(510, 40, 50, 50), "animals and kill them", bubble1Style);
        }
        if (sixTutorialMessage && !fifthTutorialMessage) {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(500, 0, 200, 100), bubble1);
            UnityEngine.GUI.Label(new UnityEngine.Rect(510, 10, 50, 50), "Kill more wild animals", bubble1Style);
            UnityEngine.GUI.Label(new UnityEngine.Rect(510, 40, 50, 50), "and reach level 2!", bubble1Style);
            UnityEngine.GUI.Label(new UnityEngine.Rect(510, 70, 50, 50), "Bonus: +30 exp.", bubble1Style);
        }
    }
    public virtual void Main()
    {
    }
}
