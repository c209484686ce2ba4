/*
 * Runs the bot's reactions: Shoot, Danger and Dodge only set flags, and Update acts on them each
 * frame, playing the shot once or counting down a danger window that ends with the Killed
 * animation and GameOver unless Dodge was called before it ran out.
 */
using UnityEngine;

public class BotControl : MonoBehaviour
{
    public GameObject MAIN;

    bool button_clicked;
    bool DANGER;
    bool Dodged;

    private float timerINIT = 1000f;
    private float timer = 1000f;
    private Animator anim;


    public AudioSource Revolver_Audio;

    void Start()
    {
        anim = GetComponent<Animator>();
    }

    void Update()
    {
        if (button_clicked == true)
        {
            anim.Play("Shooting");
            Revolver_Audio.Play();
            button_clicked = false;
        }

        if (DANGER == true)
        {
            if (timer > 0)
            {
                // Drains 1000 units per second, so a timer of 1000 lasts one second.
                timer -= 1000f * Time.deltaTime;
            }
            else if (timer <= 0)
            {
                if (Dodged == false)
                {
                    anim.Play("Killed");
                    MAIN.GetComponent<MainScript>().GameOver = true;
                }
                if (Dodged == true)
                {
                    DANGER = false;
                    Dodged = false;
                    if(timerINIT > 400f)
                    {
                        // Each survived window shortens the next by 150: 1000, 850, 700, 550, 400,
                        // after which it stays at 400.
                        timerINIT -= 150f;
                        timer = timerINIT;
                    }
                    else if (timerINIT <= 400f)
                    {
                        timer = 400f;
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
