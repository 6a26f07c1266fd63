/*
 * Runs the in-game pause menu and graphics panel, toggles the extra cameras, and saves player
 * state through PlayerPrefs or a sibling SaveDataInDatabase component. Update reads keys each
 * frame and flips flags that OnGUI reads to decide which panel to draw. OnOffMenu pauses by
 * setting Time.timeScale to 0 and resumes by setting it to 1. Save and Load share PlayerPrefs keys
 * for position, Status stats and tagged walls, and SaveData and LoadData share a larger key set
 * that adds inventory and equipment. A server disconnect sets a flag that Update and OnGUI both
 * act on.
 */
using System;
using UnityEngine;

[Serializable]
public class SaveLoad : MonoBehaviour {
    /// <summary>
    /// Set only by OnDisconnectedFromServer and never cleared, so the notice stays up until Update
    /// quits the application.
    /// </summary>
    public bool isDisconnected;
    public GameObject player;
    public bool menu;
    /// <summary>
    /// Scratch vector that Load and LoadData fill from the PlayerX/Y/Z keys.
    /// </summary>
    private Vector3 lastPosition;
    private Transform mainCam;
    public Texture2D connectionLosed;
    public GameObject oldPlayer;
    public Transform projectile;
    public float initialSpeed = 30f;
    public Texture2D quitIcon;
    public Texture2D restartIcon;
    public Texture2D mainMapIcon;
    public Texture2D playIcon;
    public Texture2D playAgainIcon;
    public Texture2D optionsIcon;
    public Texture2D graphicIcon;
    public GUIStyle quitStyle;
    public GUIStyle mainMapStyle;
    public GUIStyle playStyle;
    public GUIStyle backStyle;
    public GUIStyle optionsStyle;
    public GUIStyle graphicStyle;
    public GUIStyle restartStyle;
    public GUIStyle saveGameStyle;
    public GUIStyle loadGameStyle;
    public Texture2D fastIcon;
    public Texture2D fastestIcon;
    public Texture2D normalIcon;
    public Texture2D goodIcon;
    public Texture2D beautifulIcon;
    public Texture2D fantasticIcon;
    public GUIStyle fastStyle;
    public GUIStyle fastestStyle;
    public GUIStyle normalStyle;
    public GUIStyle goodStyle;
    public GUIStyle beautifulStyle;
    public GUIStyle fantasticStyle;
    public Texture2D backIcon;
    public Texture2D enableIcon;
    public Texture2D enableIconFalse;
    public GUIStyle iconsStyle;
    public bool canSeeGraphic;
    public bool canSeeOptions;
    public GUIStyle graphickOptionsTextStyle;
    public Texture2D separator;
    public GameObject miniCamera;
    public GameObject portretCamera;
    public GameObject mainCamera;
    public GameObject FPS;
    public bool isMiniCamera;
    public bool isPortretCamera;
    public bool isFPS = true;
    public bool isVignetting;
    public bool isBloomAndLensFlares;
    public bool isAntialiasingAsPostEffect;
    public Vignetting vignetting;
    public BloomAndLensFlares bloomAndLensFlares;
    public AntialiasingAsPostEffect antialiasingAsPostEffect;
    public GUIStyle vignettingStyle;
    public GUIStyle bloomAndLensFlaresStyle;
    public GUIStyle antialiasingAsPostEffectStyle;
    /// <summary>
    /// Start looks this name up with GameObject.Find when no player is assigned in the inspector.
    /// </summary>
    public string alliancePlayerName = "Player";
    public GameObject[] walls;
    public GameObject[] wallsToDestroy;
    public int wallsNumber;
    /// <summary>
    /// Running index into the TreesX/Y/Z keys during Load; Save uses wallsNumber for the same keys.
    /// </summary>
    public int wallsNumberLoad;
    public bool isFillScreen = true;
    public GUIStyle fullScreenOnStyle;
    public GUIStyle fullScreenOffStyle;
    private Vector3 treePosition;
    private float disconnectTime;

    /// <summary>
    /// Caches the object named "MainCamera" and its three post-effect components, and hides both
    /// extra cameras so they start inactive with their flags false. If no object has that name,
    /// mainCamera is null and the GetComponent calls throw.
    /// </summary>
    public virtual void Start() {
        mainCamera = GameObject.Find("MainCamera");
        miniCamera.SetActive(false);
        portretCamera.SetActive(false);
        if (!player) {
            player = GameObject.Find(alliancePlayerName);
        }
        vignetting = (Vignetting)mainCamera.GetComponent(typeof(Vignetting));
        bloomAndLensFlares = (BloomAndLensFlares)mainCamera.GetComponent(typeof(BloomAndLensFlares));
        antialiasingAsPostEffect = (AntialiasingAsPostEffect)mainCamera.GetComponent(typeof(AntialiasingAsPostEffect));
    }

    public virtual void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            OnOffMenu();
        }
        // The flag is set true when the camera is made inactive and false when it is activated.
        // Start leaves the camera inactive with the flag false, so the first press of m keeps the
        // camera off and sets the flag, and the second press turns it on.
        if (Input.GetKeyDown("m") && !isMiniCamera) {
            miniCamera.SetActive(false);
            isMiniCamera = true;
        } else if (Input.GetKeyDown("m") && isMiniCamera) {
            miniCamera.SetActive(true);
            isMiniCamera = false;
        }
        // The p key follows the same pattern for the portrait camera.
        if (Input.GetKeyDown("p") && !isPortretCamera) {
            portretCamera.SetActive(false);
            isPortretCamera = true;
        } else if (Input.GetKeyDown("p") && isPortretCamera) {
            portretCamera.SetActive(true);
            isPortretCamera = false;
        }
        // disconnectTime accumulates across frames, so the game quits about 5 seconds after the
        // disconnect; the notice itself is drawn in OnGUI.
        if (isDisconnected) {
            disconnectTime += Time.deltaTime;
            if (disconnectTime > 5) Application.Quit();
        }
    }

    /// <summary>
    /// The menu opens only while timeScale is nonzero, so it stays shut if time is already frozen;
    /// closing it restores timeScale to 1. Both branches leave the cursor unlocked.
    /// </summary>
    public virtual void OnOffMenu() {
        if (!menu && Time.timeScale != 0) {
            menu = true;
            Time.timeScale = 0;
            Screen.lockCursor = false;
        } else if (menu) {
            menu = false;
            Time.timeScale = 1;
            Screen.lockCursor = false;
        }
    }

    public virtual void OnGUI() {
        // All layout rectangles below are in a 1920x1080 design space, and the GUI matrix scales
        // them to the real screen. For a 1280x720 window rx and ry are both about 0.667, so the
        // play button at x 770 lands near pixel 513.
        var nativeWidth = 1920f;
        var nativeHeight = 1080f;
        float rx = Screen.width / nativeWidth;
        float ry = Screen.height / nativeHeight;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
        if (isDisconnected) {
            GUI.DrawTexture(new Rect(400, 200, 1045, 143), connectionLosed);
        }
        if (menu) {
            // The box has an empty label and only draws a background strip behind the buttons.
            GUI.Box(new Rect(0, 210, nativeWidth, 200), string.Empty);
            if (GUI.Button(new Rect(770, 260, 137, 87), playIcon, playStyle)) OnOffMenu();
            if (GUI.Button(new Rect(1260, 260, 128, 87), quitIcon, quitStyle)) Application.Quit();
            // Restart and load both set timeScale back to 1 before reloading MWFT2, because the
            // open menu holds it at 0 and the value carries into the new scene.
            if (GUI.Button(new Rect(1110, 260, 128, 87), restartIcon, restartStyle)) {
                GetComponent<SaveDataInDatabase>().SaveFakeData();
                GetComponent<SaveDataInDatabase>().SaveFakeSecundaryData();
                Time.timeScale = 1;
                Application.LoadLevel("MWFT2");
            }
            // Switches to the graphics panel without touching timeScale, so the game stays paused
            // until the panel's play button sets it to 1.
            if (GUI.Button(new Rect(920, 260, 173, 87), graphicIcon, graphicStyle)) {
                menu = false;
                canSeeGraphic = true;
            }
            if (GUI.Button(new Rect(1410, 260, 128, 87), string.Empty, saveGameStyle)) {
                SaveSession();
            }
            if (GUI.Button(new Rect(1560, 260, 128, 87), string.Empty, loadGameStyle)) {
                Time.timeScale = 1;
                Application.LoadLevel("MWFT2");
            }
        }
        if (canSeeGraphic) {
            GUI.Box(new Rect(760, 140, 600, 600), string.Empty);
            // The resolution buttons pass isFillScreen as the fullscreen flag, while the quality
            // buttons below always force 1920x1080 fullscreen.
            if (GUI.Button(new Rect(1070, 355, 48, 48), string.Empty, fullScreenOnStyle)) {
                Screen.SetResolution(1024, 768, isFillScreen);
            }
            GUI.Label(new Rect(960, 365, 100, 40), "1024 * 768", graphickOptionsTextStyle);
            if (GUI.Button(new Rect(1070, 415, 48, 48), string.Empty, fullScreenOnStyle)) {
                Screen.SetResolution(1366, 768, isFillScreen);
            }
            GUI.Label(new Rect(960, 425, 100, 40), "1366 * 768", graphickOptionsTextStyle);
            if (GUI.Button(new Rect(1070, 475, 48, 48), string.Empty, fullScreenOnStyle)) {
                Screen.SetResolution(1920, 1080, isFillScreen);
            }
            GUI.Label(new Rect(960, 485, 100, 40), "1920 * 1080", graphickOptionsTextStyle);
            if (GUI.Button(new Rect(820, 240, 90, 40), string.Empty, fastestStyle)) {
                // Each quality preset also sets the main camera's rendering path: Simple uses
                // VertexLit and the other two use Forward.
                QualitySettings.currentLevel = QualityLevel.Fastest;
                Screen.SetResolution(1920, 1080, true);
                mainCamera.GetComponent<Camera>().renderingPath = RenderingPath.Forward;
            }
            if (GUI.Button(new Rect(820, 300, 90, 40), string.Empty, normalStyle)) {
                QualitySettings.currentLevel = QualityLevel.Simple;
                Screen.SetResolution(1920, 1080, true);
                mainCamera.GetComponent<Camera>().renderingPath = RenderingPath.VertexLit;
            }
            if (GUI.Button(new Rect(820, 360, 90, 40), string.Empty, goodStyle)) {
                QualitySettings.currentLevel = QualityLevel.Good;
                Screen.SetResolution(1920, 1080, true);
                mainCamera.GetComponent<Camera>().renderingPath = RenderingPath.Forward;
            }
            // The icon follows isFPS. When it is true, the enableIconFalse button shows and a
            // click activates the FPS object and clears the flag. When it is false, a click
            // deactivates the object and sets the flag.
            if (FPS != null) {
                if (!isFPS) {
                    if (GUI.Button(new Rect(1140, 640, 32, 32), enableIcon, iconsStyle)) {
                        FPS.SetActive(false);
                        isFPS = true;
                    }
                } else if (isFPS) {
                    if (GUI.Button(new Rect(1140, 640, 32, 32), enableIconFalse, iconsStyle)) {
                        FPS.SetActive(true);
                        isFPS = false;
                    }
                }
            }
            GUI.Label(new Rect(1180, 645, 405, 40), "Frame per second", graphickOptionsTextStyle);
            GUI.DrawTexture(new Rect(780, 530, 550, 3), separator);
            GUI.DrawTexture(new Rect(780, 690, 550, 3), separator);
            // Back returns to the pause menu with time still stopped, while the play button beside
            // it closes both panels and resumes at timeScale 1.
            if (GUI.Button(new Rect(890, 700, 90, 40), string.Empty, backStyle)) {
                canSeeGraphic = false;
                menu = true;
            }
            if (GUI.Button(new Rect(780, 700, 90, 40), string.Empty, playStyle)) {
                canSeeGraphic = false;
                menu = false;
                Time.timeScale = 1;
                Screen.lockCursor = false;
            }
        }
    }

    /// <summary>
    /// Writes position, Status stats and the position of each Wall-tagged object, but only in the
    /// MWFT2 level; PlayerPrefs.Save flushes in any level. The player must have a Status component.
    /// </summary>
    public virtual void Save() {
        if (Application.loadedLevelName.Equals("MWFT2")) {
            PlayerPrefs.SetFloat("PlayerX", player.transform.position.x);
            PlayerPrefs.SetFloat("PlayerZ", player.transform.position.z);
            PlayerPrefs.SetFloat("PlayerY", player.transform.position.y);
            PlayerPrefs.SetFloat("PlayerY", player.transform.position.y);
            PlayerPrefs.SetFloat("PlayerZ", player.transform.position.z);
            PlayerPrefs.SetInt("PlayerLevel", player.GetComponent<Status>().level);
            PlayerPrefs.SetInt("PlayerATK", player.GetComponent<Status>().atk);
            PlayerPrefs.SetInt("PlayerDEF", player.GetComponent<Status>().def);
            PlayerPrefs.SetInt("PlayerMATK", player.GetComponent<Status>().matk);
            PlayerPrefs.SetInt("PlayerMDEF", player.GetComponent<Status>().mdef);
            PlayerPrefs.SetInt("PlayerEXP", player.GetComponent<Status>().exp);
            PlayerPrefs.SetInt("PlayerMaxEXP", player.GetComponent<Status>().maxExp);
            PlayerPrefs.SetInt("PlayerMaxHP", player.GetComponent<Status>().maxHealth);
            PlayerPrefs.SetInt("PlayerHP", player.GetComponent<Status>().health);
            PlayerPrefs.SetInt("PlayerMaxMP", player.GetComponent<Status>().maxMana);
            PlayerPrefs.SetInt("PlayerMP", player.GetComponent<Status>().mana);
            // Wall keys are numbered from wallsNumber, which is reset here so every Save writes
            // from index 0.
            walls = GameObject.FindGameObjectsWithTag("Wall");
            wallsNumber = 0;
            // Keys follow the order of FindGameObjectsWithTag, so three walls write TreesX0
            // through TreesZ2. Keys left by an earlier save with more walls stay in place.
            foreach (GameObject wall in walls) {
                PlayerPrefs.SetFloat("TreesX" + wallsNumber, wall.transform.position.x);
                PlayerPrefs.SetFloat("TreesY" + wallsNumber, wall.transform.position.y);
                PlayerPrefs.SetFloat("TreesZ" + wallsNumber, wall.transform.position.z);
                wallsNumber++;
            }
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Restores what Save wrote, and any key missing from PlayerPrefs reads back as 0. Position is
    /// copied one axis at a time through a temporary, because Transform.position returns a copy
    /// whose fields cannot be assigned directly.
    /// </summary>
    public virtual void Load() {
        if (Application.loadedLevelName.Equals("MWFT2")) {
            lastPosition.x = PlayerPrefs.GetFloat("PlayerX");
            lastPosition.z = PlayerPrefs.GetFloat("PlayerZ");
            lastPosition.y = PlayerPrefs.GetFloat("PlayerY");
            Vector3 position = player.transform.position;
            position.x = lastPosition.x;
            player.transform.position = position;
            position = player.transform.position;
            position.y = lastPosition.y;
            player.transform.position = position;
            position = player.transform.position;
            position.z = lastPosition.z;
            player.transform.position = position;
            // Each stat is written into the existing Status. Health and mana end at their maximum
            // values, because the later lines read PlayerMaxHP and PlayerMaxMP.
            player.GetComponent<Status>().level = PlayerPrefs.GetInt("PlayerLevel");
            player.GetComponent<Status>().atk = PlayerPrefs.GetInt("PlayerATK");
            player.GetComponent<Status>().def = PlayerPrefs.GetInt("PlayerDEF");
            player.GetComponent<Status>().matk = PlayerPrefs.GetInt("PlayerMATK");
            player.GetComponent<Status>().mdef = PlayerPrefs.GetInt("PlayerMDEF");
            player.GetComponent<Status>().mdef = PlayerPrefs.GetInt("PlayerMDEF");
            player.GetComponent<Status>().exp = PlayerPrefs.GetInt("PlayerEXP");
            player.GetComponent<Status>().maxExp = PlayerPrefs.GetInt("PlayerMaxEXP");
            player.GetComponent<Status>().maxHealth = PlayerPrefs.GetInt("PlayerMaxHP");
            player.GetComponent<Status>().health = PlayerPrefs.GetInt("PlayerHP");
            player.GetComponent<Status>().health = PlayerPrefs.GetInt("PlayerMaxHP");
            player.GetComponent<Status>().maxMana = PlayerPrefs.GetInt("PlayerMaxMP");
            player.GetComponent<Status>().mana = PlayerPrefs.GetInt("PlayerMaxMP");
            // The loops below walk wallsToDestroy, the walls currently in the scene.
            wallsToDestroy = GameObject.FindGameObjectsWithTag("Wall");
            wallsNumberLoad = 0;
            // Destroy is deferred to the end of the frame, so the walls queued here still exist
            // and serve as templates for Instantiate in the next loop.
            foreach (GameObject wall in wallsToDestroy) {
                Destroy(wall);
            }
            // The number of walls rebuilt equals the number found in the scene, not the number
            // saved. Each copy takes this object's rotation and its position from the TreesX/Y/Z
            // keys at the running index.
            foreach (GameObject wall in wallsToDestroy) {
                treePosition.x = PlayerPrefs.GetFloat("TreesX" + wallsNumberLoad);
                treePosition.z = PlayerPrefs.GetFloat("TreesZ" + wallsNumberLoad);
                treePosition.y = PlayerPrefs.GetFloat("TreesY" + wallsNumberLoad);
                Instantiate(wall, treePosition, transform.rotation);
                // wallsNumberLoad is reset at the start of each Load, so reading starts at index 0.
                wallsNumberLoad++;
            }
        }
    }

    /// <summary>
    /// Writes a PreviousSave marker of 10, the position, Status stats including statusPoint, cash,
    /// the Inventory item, quantity and equipment arrays, and the equipped weapon and armor ids.
    /// PlayerPrefs.Save is not called here.
    /// </summary>
    public virtual void SaveData() {
        PlayerPrefs.SetInt("PreviousSave", 10);
        PlayerPrefs.SetFloat("PlayerX", player.transform.position.x);
        PlayerPrefs.SetFloat("PlayerY", player.transform.position.y);
        PlayerPrefs.SetFloat("PlayerZ", player.transform.position.z);
        PlayerPrefs.SetInt("PlayerLevel", player.GetComponent<Status>().level);
        PlayerPrefs.SetInt("PlayerATK", player.GetComponent<Status>().atk);
        PlayerPrefs.SetInt("PlayerDEF", player.GetComponent<Status>().def);
        PlayerPrefs.SetInt("PlayerMATK", player.GetComponent<Status>().matk);
        PlayerPrefs.SetInt("PlayerMDEF", player.GetComponent<Status>().mdef);
        PlayerPrefs.SetInt("PlayerEXP", player.GetComponent<Status>().exp);
        PlayerPrefs.SetInt("PlayerMaxEXP", player.GetComponent<Status>().maxExp);
        PlayerPrefs.SetInt("PlayerMaxHP", player.GetComponent<Status>().maxHealth);
        PlayerPrefs.SetInt("PlayerHP", player.GetComponent<Status>().health);
        PlayerPrefs.SetInt("PlayerMaxMP", player.GetComponent<Status>().maxMana);
        PlayerPrefs.SetInt("PlayerMP", player.GetComponent<Status>().mana);
        PlayerPrefs.SetInt("PlayerSTP", player.GetComponent<Status>().statusPoint);
        PlayerPrefs.SetInt("Cash", player.GetComponent<Inventory>().cash);
        // Keys follow slot order, so an itemSlot of length 3 writes Item0 to Item2 and ItemQty0 to
        // ItemQty2. itemQuantity must be at least as long as itemSlot or the indexer throws.
        var itemCount = player.GetComponent<Inventory>().itemSlot.Length;
        var itemIndex = 0;
        if (itemCount > 0) {
            for (; itemIndex < itemCount; itemIndex++) {
                PlayerPrefs.SetInt("Item" + itemIndex, player.GetComponent<Inventory>().itemSlot[itemIndex]);
                PlayerPrefs.SetInt("ItemQty" + itemIndex, player.GetComponent<Inventory>().itemQuantity[itemIndex]);
            }
        }
        var equipmentCount = player.GetComponent<Inventory>().equipment.Length;
        var equipmentIndex = 0;
        if (equipmentCount > 0) {
            for (; equipmentIndex < equipmentCount; equipmentIndex++) PlayerPrefs.SetInt("Equipm" + equipmentIndex, player.GetComponent<Inventory>().equipment[equipmentIndex]);
        }
        PlayerPrefs.SetInt("WeaEquip", player.GetComponent<Inventory>().weaponEquip);
        PlayerPrefs.SetInt("ArmoEquip", player.GetComponent<Inventory>().armorEquip);
        print("Saved");
    }

    public virtual void LoadData() {
        oldPlayer = GameObject.FindWithTag("Player");
        lastPosition.x = PlayerPrefs.GetFloat("PlayerX");
        lastPosition.y = PlayerPrefs.GetFloat("PlayerY");
        lastPosition.z = PlayerPrefs.GetFloat("PlayerZ");
        // Spawns a new copy of player at the saved position instead of moving the existing one. It
        // then points the camera, the enemies and this component's player field at the new copy.
        GameObject newPlayer = (GameObject)Instantiate(player, lastPosition, transform.rotation);
        newPlayer.GetComponent<Status>().level = PlayerPrefs.GetInt("PlayerLevel");
        newPlayer.GetComponent<Status>().atk = PlayerPrefs.GetInt("PlayerATK");
        newPlayer.GetComponent<Status>().def = PlayerPrefs.GetInt("PlayerDEF");
        newPlayer.GetComponent<Status>().matk = PlayerPrefs.GetInt("PlayerMATK");
        newPlayer.GetComponent<Status>().mdef = PlayerPrefs.GetInt("PlayerMDEF");
        newPlayer.GetComponent<Status>().mdef = PlayerPrefs.GetInt("PlayerMDEF");
        newPlayer.GetComponent<Status>().exp = PlayerPrefs.GetInt("PlayerEXP");
        newPlayer.GetComponent<Status>().maxExp = PlayerPrefs.GetInt("PlayerMaxEXP");
        newPlayer.GetComponent<Status>().maxHealth = PlayerPrefs.GetInt("PlayerMaxHP");
        newPlayer.GetComponent<Status>().health = PlayerPrefs.GetInt("PlayerHP");
        newPlayer.GetComponent<Status>().health = PlayerPrefs.GetInt("PlayerMaxHP");
        newPlayer.GetComponent<Status>().maxMana = PlayerPrefs.GetInt("PlayerMaxMP");
        newPlayer.GetComponent<Status>().mana = PlayerPrefs.GetInt("PlayerMaxMP");
        newPlayer.GetComponent<Status>().statusPoint = PlayerPrefs.GetInt("PlayerSTP");
        mainCam = GameObject.FindWithTag("MainCamera").transform;
        // The MainCamera-tagged object must have an ARPGcamera component, which is set to follow
        // the new instance.
        mainCam.GetComponent<ARPGcamera>().target = newPlayer.transform;
        newPlayer.GetComponent<Inventory>().cash = PlayerPrefs.GetInt("Cash");
        // Lengths come from the player template, and the loop writes into newPlayer's arrays at
        // the same indices.
        var itemCount = player.GetComponent<Inventory>().itemSlot.Length;
        var itemIndex = 0;
        if (itemCount > 0) {
            for (; itemIndex < itemCount; itemIndex++) {
                newPlayer.GetComponent<Inventory>().itemSlot[itemIndex] = PlayerPrefs.GetInt("Item" + itemIndex);
                newPlayer.GetComponent<Inventory>().itemQuantity[itemIndex] = PlayerPrefs.GetInt("ItemQty" + itemIndex);
            }
        }
        var equipmentCount = player.GetComponent<Inventory>().equipment.Length;
        var equipmentIndex = 0;
        if (equipmentCount > 0) {
            for (; equipmentIndex < equipmentCount; equipmentIndex++) newPlayer.GetComponent<Inventory>().equipment[equipmentIndex] = PlayerPrefs.GetInt("Equipm" + equipmentIndex);
        }
        // weaponEquip starts at 0. A saved id of 0 removes the weapon mesh; any other id goes to
        // EquipItem, with the equipment length plus 5 as the second argument.
        newPlayer.GetComponent<Inventory>().weaponEquip = 0;
        newPlayer.GetComponent<Inventory>().armorEquip = PlayerPrefs.GetInt("ArmoEquip");
        if (PlayerPrefs.GetInt("WeaEquip") == 0) newPlayer.GetComponent<Inventory>().RemoveWeaponMesh(); else {
            newPlayer.GetComponent<Inventory>().EquipItem(PlayerPrefs.GetInt("WeaEquip"), newPlayer.GetComponent<Inventory>().equipment.Length + 5);
        }
        Screen.lockCursor = true;
        GameObject [] enemys = null;
        // Every Enemy-tagged object needs an AIset component, and its followTarget is set to the
        // new player.
        enemys = GameObject.FindGameObjectsWithTag("Enemy");
        foreach (GameObject enemy in enemys) if (enemy) enemy.GetComponent<AIset>().followTarget = newPlayer.transform;
        // If a Player-tagged object existed before the spawn, this destroys the GameObject this
        // script sits on. player is then set to whatever FindWithTag returns.
        if (oldPlayer) Destroy(gameObject);
        player = GameObject.FindWithTag("Player");
    }

    public virtual void SaveBeforeChangeMap() {
        // The scene needs an object named WorldManagement with a SaveJS component, or GetComponent
        // is called on null and throws.
        var worldManagement = GameObject.Find("WorldManagement");
        worldManagement.GetComponent<SaveJS>().SaveGame();
    }

    /// <summary>
    /// In MWFT2 the full game is saved, and elsewhere only player data. Both paths then save
    /// secondary skills and weapon data through the same sibling component.
    /// </summary>
    public virtual void SaveSession() {
        if (Application.loadedLevelName.Equals("MWFT2")) {
            GetComponent<SaveDataInDatabase>().SaveGame();
            GetComponent<SaveDataInDatabase>().SavePlayerSecundarySkillsData();
            GetComponent<SaveDataInDatabase>().SavePlayerWeaponData();
        } else {
            GetComponent<SaveDataInDatabase>().SaveOnlyPlayerData();
            GetComponent<SaveDataInDatabase>().SavePlayerSecundarySkillsData();
            GetComponent<SaveDataInDatabase>().SavePlayerWeaponData();
        }
    }

    /// <summary>
    /// Unity's legacy networking callback for a lost server connection; it only raises the flag
    /// that Update and OnGUI act on.
    /// </summary>
    public virtual void OnDisconnectedFromServer(NetworkDisconnection info) {
        isDisconnected = true;
    }
}
