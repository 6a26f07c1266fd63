/*
 * Each frame places the hpBarEnemy GUITexture over this object in viewport space and sets its
 * width to the health percentage read from this object's Status.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyBar
    : MonoBehaviour
{
	public GUITexture hpBarEnemy;

    GameObject myhb;

    public virtual void Update()
    {
		hpBarEnemy.transform.position = Camera.main.WorldToViewportPoint(transform.position);
		// Shifts the bar 0.07 left and, through the double minus, 0.22 up in viewport units.
		hpBarEnemy.transform.position = new Vector3(hpBarEnemy.transform.position.x-0.07f, hpBarEnemy.transform.position.y - -0.22f, hpBarEnemy.transform.position.z);
		hpBarEnemy.transform.localScale = Vector3.zero;
		// With health 30 and maxHealth 60, the width becomes 30 * 100 / 60 = 50 pixels.
		var health = ((Status)GetComponent(typeof(Status))).health * 100 / ((Status)GetComponent(typeof(Status))).maxHealth;
        var health2 = hpBarEnemy.guiTexture.pixelInset;
        health2.width = health;
        hpBarEnemy.guiTexture.pixelInset = health2;
    }

    public virtual void Main()
    {
    }
}
