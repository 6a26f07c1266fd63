/*
 * Pressing Z runs FreezeTime, which slows the whole game through Time.timeScale in four steps,
 * spawns up to three copies of timeFreezeEffect at this object's pose, then restores speed 1 and
 * destroys the copies. Time.timeScale is global, so every scaled system slows, not just this
 * object.
 */
using System.Runtime;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using UnityScript.TypeSystem;
using Boo;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Steps;


[Serializable]
public class MatrixLesson : MonoBehaviour
{
    public GameObject timeFreezeEffect;

    public MatrixLesson()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown("z"))
        {
            // A second Z press during a run starts another coroutine that sets timeScale alongside
            // the first and spawns its own copies.
            StartCoroutine("FreezeTime");
        }
    }

    public virtual IEnumerator FreezeTime()
    {
        GameObject cloneEffect = null;
        GameObject cloneEffect1 = null;
        GameObject cloneEffect2 = null;
        Time.timeScale = 0.5f;
        if (timeFreezeEffect)
        {
            cloneEffect = (GameObject)UnityEngine.Object.Instantiate(this.timeFreezeEffect, this.transform.position, this.transform.rotation);
        }
        // WaitForSeconds counts scaled time, so at 0.5 this pause lasts about 2 real seconds and
        // at 0.3 the next two last about 3.3 each, roughly 10.7 s in all.
        yield return new WaitForSeconds(1);
        Time.timeScale = 0.3f;
        if (timeFreezeEffect)
        {
            cloneEffect1 = (GameObject)UnityEngine.Object.Instantiate(this.timeFreezeEffect, this.transform.position, this.transform.rotation);
        }
        yield return new WaitForSeconds(1);
        Time.timeScale = 0.3f;
        if (timeFreezeEffect)
        {
            cloneEffect2 = (GameObject)UnityEngine.Object.Instantiate(this.timeFreezeEffect, this.transform.position, this.transform.rotation);
        }
        yield return new WaitForSeconds(1);
        Time.timeScale = 0.5f;
        yield return new WaitForSeconds(1);
        Time.timeScale = 1.0f;
        UnityEngine.Object.Destroy(cloneEffect);
        UnityEngine.Object.Destroy(cloneEffect1);
        UnityEngine.Object.Destroy(cloneEffect2);
    }

    public virtual void Main()
    {
    }
}
