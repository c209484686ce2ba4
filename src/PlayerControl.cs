/*
 * Plays the player's shot animation and sound, and runs a dodge window for incoming fire. Shoot,
 * Danger and Dodge are called from outside and only set flags, which Update reads. After Danger, a
 * millisecond timer counts down. If Dodge has not been called when it expires, the death animation
 * plays and MainScript.GameOver is set; otherwise the window shrinks for the next shot.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour 
{
    public GameObject MAIN;
    private bool button_clicked;
    private bool DANGER;
    private bool Dodged;
    private Animator animate;
    public AudioSource Revolver_Audio;
    /// <summary>
    /// Starting window length in milliseconds, reduced by 150 after each dodge.
    /// </summary>
    private float timerINIT = 1000;
    private float timer = 1000;

	void Start () 
	{
        animate = GetComponent<Animator>();
    }

	void Update ()
    {
        if(button_clicked)
        {
            animate.Play("ShootingPl");
            Revolver_Audio.Play();
            button_clicked = false;
        }
        if(DANGER)
        {
            if(timer > 0)
            {
                // deltaTime is in seconds, so multiplying by 1000 counts milliseconds.
                timer -= 1000 * Time.deltaTime;
            }
            else if(timer <= 0)
            {
                if (!Dodged)
                {
                    // DANGER stays true, so this repeats every frame once the window has expired.
                    animate.Play("KilledPl");
                    MAIN.GetComponent<MainScript>().GameOver = true;
                }
                if (Dodged)
                {
                    DANGER = false;
                    Dodged = false;
                    // Windows run 1000, 850, 700, 550, 400, then stay at 400 because timerINIT
                    // stops changing once it reaches 400.
                    if(timerINIT > 400)
                    {
                        timerINIT -= 150;
                        timer = timerINIT;
                    }
                    else if (timerINIT <= 400)
                    {
                        timer = 400;
                    }
                }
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

    public void Dodge()
    {
        Dodged = true;
    }
}
