using UnityEngine;

/// <summary>
/// Canvas buttons of the one-player duel; the computer shoots back by itself, 3 s after the start,
/// then every 2 to 4 s. GameOver locks both while paused and after the duel.
/// </summary>
public class ButtonsControlWithBot : MonoBehaviour
{
    public GameObject Player;
    public GameObject Bot;
    public bool GameOver;
    private float timer = 3;

    void Update()
    {
        if (!GameOver)
        {
            timer -= Time.deltaTime;
            if (timer <= 0)
            {
                Bot.GetComponent<RealBotControl>().Shoot();
                Player.GetComponent<PlayerControl>().Danger();
                timer = Random.Range(2f, 4f);
            }
        }
    }

    public void PlayerShoot()
    {
        if (!GameOver)
        {
            Player.GetComponent<PlayerControl>().Shoot();
            Bot.GetComponent<RealBotControl>().Danger();
        }
    }

    public void PlayerDodge()
    {
        if (!GameOver)
        {
            Player.GetComponent<PlayerControl>().Dodge();
        }
    }
}
