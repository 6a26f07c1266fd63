/*
 * When created, credits the object named Player with expGain, goldGain, gainMoney and gainWood
 * through its Status component, then removes itself after 15 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class GainEXP
    : MonoBehaviour
{
    public int expGain;
    public int goldGain;
    public int gainMoney, gainWood;
    private GameObject player;
    public GameObject deadBodyObject;
    private GameObject hitEffect;
    public float bodyTimer;

    public virtual void Start()
    {
        // player is private and starts null, so the lookup by name always runs here, and a Player
        // without a Status makes the calls below fail.
        if (!player) {
            player = GameObject.Find("Player");
        }
        ((Status)player.GetComponent(typeof(Status))).gainEXP(expGain);
        ((Status)player.GetComponent(typeof(Status))).gainGold(goldGain);
        ((Status)player.GetComponent(typeof(Status))).gainMoney(gainMoney);
        ((Status)player.GetComponent(typeof(Status))).gainWood(gainWood);

        if (hitEffect) {
            Instantiate(hitEffect, transform.position, transform.rotation);
        }
    }

    public virtual void Update()
    {
        // bodyTimer is public, so a starting value set on the object shortens the 15-second
        // lifetime.
        bodyTimer += Time.deltaTime;

        if (bodyTimer > 15) {
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }

}
