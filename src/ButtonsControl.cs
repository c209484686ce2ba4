/*
 * Routes the duel's shoot and dodge buttons to both fighters; a shot also calls Danger on the
 * opponent, while a dodge affects only the dodger.
 */
using UnityEngine;

/// <summary>
/// Canvas buttons of the two-player duel; GameOver locks them while paused and after the duel.
/// </summary>
public class ButtonsControl : MonoBehaviour
{
    /// <summary>
    /// Player needs a PlayerControl and Bot a BotControl component, looked up on every press.
    /// </summary>
    public GameObject Player;
    public GameObject Bot;
    public bool GameOver;

    public void PlayerShoot()
    {
        if (!GameOver)
        {
            Player.GetComponent<PlayerControl>().Shoot();
            Bot.GetComponent<BotControl>().Danger();
        }
    }

    public void BotShoot()
    {
        if (!GameOver)
        {
            Bot.GetComponent<BotControl>().Shoot();
            Player.GetComponent<PlayerControl>().Danger();
        }
    }

    public void PlayerDodge()
    {
        if (!GameOver)
        {
            Player.GetComponent<PlayerControl>().Dodge();
        }
    }

    public void BotDodge()
    {
        if (!GameOver)
        {
            Bot.GetComponent<BotControl>().Dodge();
        }
    }
}
