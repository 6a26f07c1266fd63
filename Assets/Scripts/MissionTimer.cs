using UnityEngine;

/// <summary>
/// Counts mission time in seconds and, on ForestKeeper, shows it as minutes and seconds.
/// </summary>
public class MissionTimer : MonoBehaviour {
	
	public float missionEndCountdown;
	public GUIStyle textStyle;
	int minCounter;

	public bool canShowMissionInfo;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

			// The count uses scaled time, so it stops while the time scale is 0.
			missionEndCountdown += Time.deltaTime;

		if(Application.loadedLevelName.Equals("ForestKeeper")){
			// The game pauses once the accumulated count reaches 600. OnGUI splits the count into
			// minutes and seconds for display only.
			if(missionEndCountdown>=600){
				Time.timeScale=0;
			}
		}
		
	}

	void OnGUI(){
		
		float x = 1920;
		float y = 1080;
		float ow = (Screen.width / x);
		float oy = (Screen.height / y);
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(ow, oy, 1));


		if(canShowMissionInfo){
			if(Application.loadedLevelName.Equals("ForestKeeper")){
			

			// Example: a count of 75.4 floors to 75, which shows as 1 minute and 15 seconds.
			// The count itself keeps running.
			int mCounter = Mathf.FloorToInt(missionEndCountdown);

			minCounter = mCounter / 60;
			mCounter = mCounter % 60;

			// After the first minute the label shows minutes then seconds, for example "1:5.s".
			if(minCounter>=1)
				GUI.Label(new Rect( 1840, 130 , 50, 50), minCounter+":"+mCounter+".s" , textStyle);
			else
				GUI.Label(new Rect( 1840, 130 , 50, 50), mCounter+".s" , textStyle);
			}
		}
	}
}
