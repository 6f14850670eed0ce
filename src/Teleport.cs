/*
 * Moves a ball that enters this trigger to the paired teleport's position. It plays both
 * teleports' animations and, when SoundBoolean is 0, a sound.
 */
using System;
using UnityEngine;

[Serializable]
public class Teleport : MonoBehaviour
{
    public GameObject otherTeleport;

    public virtual void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "Ball")
        {
            if (PlayerPrefs.GetInt("SoundBoolean") == 0)
                ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).Play();
            ((Animation)gameObject.GetComponent(typeof(Animation))).Play();
            ((Animation)otherTeleport.GetComponent(typeof(Animation))).Play();
            collider.transform.position = otherTeleport.transform.position;
            // Retagging stops the paired teleport from sending the ball back.
            collider.gameObject.tag = "Untagged";
        }
    }
}
