/*
 * Counts ball hits on a target and, at ten hits, unlocks and loads the next level. Collisions
 * raise score and update the rhombus countdown. Update then closes the curtain once and counts
 * time down before loading the level named in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class TargetController : MonoBehaviour
{
    public int score;
    public GameObject rhombus;
    public Animation curtain;
    public string nameNextLevel;
    private float time;

    public virtual void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Ball")
        {
            if (PlayerPrefs.GetInt("SoundBoolean") == 0)
                ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).Play();
            score += 1;
            // Shows the hits remaining, so after the third hit the label reads "7". A label that
            // already reads "0" is left unchanged.
            if (((TextMesh)rhombus.transform.GetChild(0).GetComponent(typeof(TextMesh))).text != "0")
                ((TextMesh)rhombus.transform.GetChild(0).GetComponent(typeof(TextMesh))).text = (10 - score).ToString();
            ((Animation)rhombus.GetComponent(typeof(Animation))).Play();
        }
    }

    public virtual void Start()
    {
        curtain = (Animation)GameObject.Find("Curtain").GetComponent(typeof(Animation));
        // Level scenes are named by number, so scene "7" leads to "8", and scene "100" leads back
        // to "Menu".
        if (Application.loadedLevelName != "100")
            nameNextLevel = (int.Parse(Application.loadedLevelName) + 1).ToString();
        else
            nameNextLevel = "Menu";
    }

    public virtual void Update()
    {
        if (score >= 10 && score < 20)
        {
            PlayerPrefs.SetInt(nameNextLevel, 1);
            if (PlayerPrefs.GetInt("SoundBoolean") == 0)
                ((AudioSource)rhombus.GetComponent(typeof(AudioSource))).Play();
            ((TextMesh)rhombus.transform.GetChild(0).GetComponent(typeof(TextMesh))).color = new Color(0.44f, 0.69f, 0.11f, 1);
            curtain.Play("CurtainClosure");
            time = 1;
            // Setting score to 20 takes it out of the 10–19 range, so this block runs once. Time
            // then drops by 0.02 per frame, and the level loads after about 50 frames.
            score = 20;
        }

        if (time > 0)
            time -= 0.02f;
        if (time < 0)
            Application.LoadLevel(nameNextLevel);
    }
}
