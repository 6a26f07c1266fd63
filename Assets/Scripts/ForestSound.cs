/*
 * Starts soundClip1 looping on this object's AudioSource on the first Update, and uses
 * canPlaySound1 as a one-time guard.
 */
using System;
using UnityEngine;


[System.Serializable]

	public class ForestSound 
	: MonoBehaviour
	{
		public AudioClip soundClip1;
		
        public bool canPlaySound1 = true;
		
        public AudioClip soundClip2;
		
        // use this for initialization
        public virtual void  Start (){
        }
		
        // update is called once per frame
        public virtual void  Update (){
        if (canPlaySound1)
        {
            audio.loop = true;
            audio.clip = soundClip1;
            audio.Play();
            // Clearing the flag keeps later frames from calling Play again, which would restart
            // the clip.
            canPlaySound1 = false;
        }
    }
	}
