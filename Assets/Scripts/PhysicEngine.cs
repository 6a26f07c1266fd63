/*
 * Gives a destructible object its physics and its death. Rigidbodies that the character controller
 * bumps into get pushed, and each frame the Status component's health is checked against several
 * thresholds. A drop in health spawns a damage effect, and low health spawns fire twice. Below
 * timeToNoGravity, an Alliance-tagged object goes non-kinematic, lowers the player's unit buffs
 * according to its name and marks itself for destruction. DestroyObj then waits, lowers the
 * player's BuildingManagement and MissionAdmin counters by name and destroys the object. Update
 * relies on the player and baseline health that Start stores.
 */
using System;
using System.Collections;

[Serializable]
public class PhysicEngine : UnityEngine.MonoBehaviour
{
    public float pushPower = 2.0f;
    public object position;
    public UnityEngine.GameObject projectileFire;
    public UnityEngine.GameObject underDamageEfect;
    public bool canBurn = true;
    /// <summary>
    /// This field and timeToSecondBurn and timeToNoGravity are health thresholds that Update
    /// compares with Status.health, not times. Fire spawns below 300 and again below 100, and
    /// physics takes over below 170.
    /// </summary>
    public int timeToFirstBurn = 300;
    public bool canBurnTwice = true;
    public int timeToSecondBurn = 100;
    public int timeToNoGravity = 170;
    /// <summary>
    /// Seconds DestroyObj waits, widened to float for WaitForSeconds; with the default 3, the
    /// counters change three seconds after the object is marked.
    /// </summary>
    public int timeToWaitBeforDie = 3;
    /// <summary>
    /// Last health value recorded from Status; Update compares against it to detect damage.
    /// </summary>
    public int healthOfObject;
    /// <summary>
    /// Public, so true set in the inspector starts DestroyObj on the first Update without any
    /// damage.
    /// </summary>
    public bool canBeDestroyed;
    public UnityEngine.GameObject player;
    public UnityEngine.GameObject deadBody;
    public string alliancePlayerName = "Player";
    /// <summary>
    /// Keeps DestroyObj from being started more than once.
    /// </summary>
    private bool destroyStarted;

    public void Start ()
    {
        this.position = this.transform.position;
        // Needs a Status component on this object; without one, reading health throws.
        this.healthOfObject = ((Status)this.GetComponent (typeof(Status))).health;
        this.player = UnityEngine.GameObject.Find (this.alliancePlayerName);
    }
    
    public void OnControllerColliderHit (UnityEngine.ControllerColliderHit hit)
    {
        UnityEngine.Rigidbody body = hit.collider.attachedRigidbody;
        // Only dynamic rigidbodies are pushed; static colliders and kinematic bodies are left
        // alone.
        if (body == null || body.isKinematic) {
            return;
        }
        // A move direction pointing mostly down (y below -0.3) means the controller is landing or
        // standing on the body, so the body is not pushed.
        if (hit.moveDirection.y < -0.3f) {
            return;
        }
        {
            float pushX = hit.moveDirection.x;
            float pushY = 0;
            UnityEngine.Vector3 moveDirection = hit.moveDirection;
            // The body's velocity is replaced, not added to, and y is zeroed: a move direction of
            // (0.6, -0.2, 0.8) with pushPower 2 gives (1.2, 0, 1.6).
            body.velocity = new UnityEngine.Vector3(pushX, pushY, moveDirection.z) * this.pushPower;
        }
    }
    
    public void Update ()
    {
        // Only a fall below the stored value counts, and the value is refreshed right after, so
        // one hit spawns one effect. A rise in health is not stored, so damage registers only once
        // health falls below the old value.
        if (this.healthOfObject > ((Status)this.GetComponent (typeof(Status))).health) {
            this.gameObject.rigidbody.drag = 1;
            UnityEngine.Object.Instantiate (this.underDamageEfect, this.transform.position, this.transform.rotation);
            this.healthOfObject = ((Status)this.GetComponent (typeof(Status))).health;
        }
        // Each burn fires once, guarded by its flag. A single hit taking health from above 300 to
        // below 100 spawns both fires in the same frame.
        if (((Status)this.gameObject.GetComponent (typeof(Status))).health < this.timeToFirstBurn && this.canBurn == true) {
            this.canBurn = false;
            UnityEngine.Object.Instantiate (this.projectileFire, this.transform.position, this.transform.rotation);
        }
        if (((Status)this.gameObject.GetComponent (typeof(Status))).health < this.timeToSecondBurn && this.canBurnTwice == true) {
            this.canBurnTwice = false;
            UnityEngine.Object.Instantiate (this.projectileFire, this.transform.position, this.transform.rotation);
        }
        // Runs every frame while health stays under the threshold, so the bonus subtraction below
        // repeats each frame until the object is gone; the forester house kills the player on the first only.
        if (((Status)this.gameObject.GetComponent (typeof(Status))).health < this.timeToNoGravity && this.tag.Equals ("Alliance")) {
            // Hands the object to physics so it can fall.
            this.gameObject.rigidbody.isKinematic = false;
            // Branches are tried in order and the first name match wins; a WhichHouseLevelIs3
            // house, for example, lowers trollHealthBuff by 30 on each pass.
            if (this.gameObject.name.Contains ("WhichHouseLevelIs1") && this.player.tag.Equals ("Alliance")) {
                ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).trollHealthBuff = ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).trollHealthBuff - 10;
            } else if (this.gameObject.name.Contains ("WhichHouseLevelIs2") && this.player.tag.Equals ("Alliance")) {
                ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).trollHealthBuff = ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).trollHealthBuff - 20;
            } else if (this.gameObject.name.Contains ("WhichHouseLevelIs3") && this.player.tag.Equals ("Alliance")) {
                ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).trollHealthBuff = ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).trollHealthBuff - 30;
            } else if ((this.gameObject.name.Contains ("WhichHouseLevelIs4") || this.gameObject.name.Contains ("WhichHouseLevelIs5") || this.gameObject.name.Contains ("WhichHouseLevelIs6")) && this.player.tag.Equals ("Alliance")) {
                ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).trollHealthBuff = ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).trollHealthBuff - 40;
            } else if (this.gameObject.name.Contains ("OgrHouseLevelIs1")) {
                ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).ogrHealthBuff = ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).ogrHealthBuff - 20;
                // Destroy takes effect at the end of the frame, so the rest of this Update still
                // runs and starts DestroyObj. Unlike its neighbours, this branch does not check
                // the player's tag.
                UnityEngine.Object.Destroy (this.gameObject);
            } else if (this.gameObject.name.Contains ("OgrHouseLevelIs2") && this.player.tag.Equals ("Alliance")) {
                ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).ogrHealthBuff = ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).ogrHealthBuff - 40;
                UnityEngine.Object.Destroy (this.gameObject);
            } else if ((this.gameObject.name.Contains ("OgrHouseLevelIs3") || this.gameObject.name.Contains ("OgrHouseLevelIs4")) && this.player.tag.Equals ("Alliance")) {
                ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).ogrHealthBuff = ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).ogrHealthBuff - 60;
                UnityEngine.Object.Destroy (this.gameObject);
            } else if ((this.gameObject.name.Contains ("OgrHouseLevelIs5") || this.gameObject.name.Contains ("OgrHouseLevelIs6")) && this.player.tag.Equals ("Alliance")) {
                ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).ogrHealthBuff = ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).ogrHealthBuff - 80;
                UnityEngine.Object.Destroy (this.gameObject);
            } else if ((this.gameObject.name.Contains ("OgrHouseLevelIs7") || this.gameObject.name.Contains ("OgrHouseLevelIs8") || this.gameObject.name.Contains ("OgrHouseLevelIs9")) && this.player.tag.Equals ("Alliance")) {
                ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).ogrHealthBuff = ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).ogrHealthBuff - 100;
                UnityEngine.Object.Destroy (this.gameObject);
            } else if (this.gameObject.name.Contains ("OgrHouseLevelIsTen") && this.player.tag.Equals ("Alliance")) {
                ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).ogrHealthBuff = ((UnitsManagement)this.player.GetComponent (typeof(UnitsManagement))).ogrHealthBuff - 120;
                UnityEngine.Object.Destroy (this.gameObject);
            } else if (this.gameObject.name.Contains ("ForesterHouse") && this.player.tag.Equals ("Alliance") && !this.canBeDestroyed) {
                ((Status)this.player.GetComponent (typeof(Status))).health = 0;
            }
            // Once set, Update starts DestroyObj, once.
            this.canBeDestroyed = true;
        }
        if (this.canBeDestroyed && !this.destroyStarted) {
            this.destroyStarted = true;
            this.StartCoroutine (this.DestroyObj ());
        }
    }
    
    public System.Collections.IEnumerator  DestroyObj ()
    {
        yield return new UnityEngine.WaitForSeconds (this.timeToWaitBeforDie);
        // Name and tag decide which player counters drop. Both well levels lower wellsCounter and
        // buildingsCounter by 1, a level-2 well cuts maxKeepers by 2, and a level-1 well or a
        // fountain cuts it by 1.
        if (this.gameObject.name.Contains ("WellLevel1") && this.tag.Equals ("Alliance")) {
            ((BuildingManagement)this.player.GetComponent (typeof(BuildingManagement))).wellsCounter = ((BuildingManagement)this.player.GetComponent (typeof(BuildingManagement))).wellsCounter - 1;
            ((MissionAdmin)this.player.GetComponent (typeof(MissionAdmin))).maxKeepers = ((MissionAdmin)this.player.GetComponent (typeof(MissionAdmin))).maxKeepers - 1;
            ((MissionAdmin)this.player.GetComponent (typeof(MissionAdmin))).buildingsCounter = ((MissionAdmin)this.player.GetComponent (typeof(MissionAdmin))).buildingsCounter - 1;
            UnityEngine.Object.Destroy (this.gameObject);
        } else if (this.gameObject.name.Contains ("WellLevel2") && this.tag.Equals ("Alliance")) {
            ((BuildingManagement)this.player.GetComponent (typeof(BuildingManagement))).wellsCounter = ((BuildingManagement)this.player.GetComponent (typeof(BuildingManagement))).wellsCounter - 1;
            ((MissionAdmin)this.player.GetComponent (typeof(MissionAdmin))).maxKeepers = ((MissionAdmin)this.player.GetComponent (typeof(MissionAdmin))).maxKeepers - 2;
            ((MissionAdmin)this.player.GetComponent (typeof(MissionAdmin))).buildingsCounter = ((MissionAdmin)this.player.GetComponent (typeof(MissionAdmin))).buildingsCounter - 1;
            UnityEngine.Object.Destroy (this.gameObject);
        } else if (this.gameObject.name.Contains ("FountainLevel1") && this.tag.Equals ("Alliance")) {
            ((MissionAdmin)this.player.GetComponent (typeof(MissionAdmin))).maxKeepers = ((MissionAdmin)this.player.GetComponent (typeof(MissionAdmin))).maxKeepers - 1;
        } else if (this.gameObject.name.Contains ("Fence") && this.tag.Equals ("Alliance")) {
            ((MissionAdmin)this.player.GetComponent (typeof(MissionAdmin))).fencesCounter = ((MissionAdmin)this.player.GetComponent (typeof(MissionAdmin))).fencesCounter - 1;
        }
        // Alliance ogr houses are also taken off buildingsCounter.
        if ((this.tag.Equals ("Alliance") && !this.gameObject.name.Contains ("Fence")) && this.gameObject.name.Contains ("OgrHouseLevel")) {
            ((MissionAdmin)this.player.GetComponent (typeof(MissionAdmin))).buildingsCounter = ((MissionAdmin)this.player.GetComponent (typeof(MissionAdmin))).buildingsCounter - 1;
        }
        // Destroy is deferred to the end of the frame, so the transform can still be read to spawn
        // the dead body at the same position and rotation.
        if (this.deadBody != null && this.name.Contains ("WhichHouseLevel")) {
            UnityEngine.Object.Destroy (this.gameObject);
            UnityEngine.Object.Instantiate (this.deadBody, this.transform.position, this.transform.rotation);
        }
        // Destroys the object whichever branch matched above, including names that no branch
        // recognises.
        UnityEngine.Object.Destroy (this.gameObject);
    }
    
    public void Main ()
    {
    }
    
    /// <summary>
    /// Repeats the field initializers; inspector-saved values are applied after construction and
    /// override these.
    /// </summary>
    public PhysicEngine ()
    {
        this.pushPower = 2.0f;
        this.canBurn = true;
        this.timeToFirstBurn = 300;
        this.canBurnTwice = true;
        this.timeToSecondBurn = 100;
        this.timeToNoGravity = 170;
        this.timeToWaitBeforDie = 3;
        this.alliancePlayerName = "Player";
    }
}
