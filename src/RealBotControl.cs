/*
 * Gives the bot opponent the same shot animation and sound as the player, plus automatic dodging.
 * Each Danger call is dodged at once until a random stock of dodges runs out. After that, a 400 ms
 * timer counts down, then the death animation plays and MainScript.GameOver is set.
 */
using System;
using UnityEngine;

public class RealBotControl : MonoBehaviour
{
    public GameObject MAIN;
    private bool button_clicked;
    private bool DANGER;
    private bool Dodged;
    private Animator anim;
    private float timer = 400;
    public AudioSource Revolver_Audio;
    double DodgeClicks;

    void Start() 
	{
        // The int overload of Range excludes its max, so the stock is 2, 3 or 4 dodges.
        DodgeClicks = UnityEngine.Random.Range(2, 5);
        anim = GetComponent<Animator>();
    }

	void Update ()
    {
        if (button_clicked)
        {
            anim.Play("Shooting");
            Revolver_Audio.Play();
            button_clicked = false;
        }
        if (DANGER)
        {
            // A dodge is spent in the same frame Danger is seen, so the bot never waits.
            if (DodgeClicks > 0)
            {
                Dodged = true;
                DodgeClicks--;
            }
            else if (DodgeClicks <= 0)
            {
                Dodged = false;
            }

            if (!Dodged)
            {
                if (timer > 0)
                {
                    timer -= 1000 * Time.deltaTime;
                }
                else if (timer <= 0)
                {
                    // Repeats every frame after expiry because DANGER is never cleared on this
                    // path.
                    anim.Play("Killed");
                    MAIN.GetComponent<MainScript>().GameOver = true;
                }
            }
            if(Dodged)
            {
                DANGER = false;
                Dodged = false;
            }
        }
    }

    public void Shoot()
    {
        button_clicked = true;
    }

    public void Danger()
    {
        DANGER = true;
    }
}
