/*
 * Runs scene-level flow: menu buttons load scenes, Pause toggles Time.timeScale, Muted toggles
 * AudioListener.volume, and a GameOver flag shows the game-over text. PlayerControl and
 * RealBotControl set GameOver to true from outside. Every frame Update maps the scene name to
 * SceneNum and, while GameOver holds, pushes it into the GameOver field of ButtonsControl or
 * ButtonsControlWithBot on Canvas. Pause writes that same button-component flag, to true on pause
 * and false on resume.
 */
using UnityEngine;

public class MainScript : MonoBehaviour
{
    public bool GameOver;
    public GameObject Text_GameOver;
    public GameObject Text_Paused;
    public GameObject Canvas;
    public GameObject PauseMenu;
    public GameObject HowToPlay;
    /// <summary>
    /// Hides the game-over text while the pause menu is open.
    /// </summary>
    private bool Paused;
    private string CurrentScene;
    public GameObject MuteTrue;
    public GameObject MuteFalse;
    /// <summary>
    /// Mirrors AudioListener.volume so Muted knows which way to flip.
    /// </summary>
    bool SoundOn = true;
    /// <summary>
    /// 1 in "1Player", 2 in "2Player", and 0 until Update first runs or in any other scene, where
    /// Pause touches no button component.
    /// </summary>
    int SceneNum;

    void Start()
    {
        // Time.timeScale carries across scene loads, so a Replay or EndGame pressed while paused
        // would otherwise start the next scene frozen at 0.
        Time.timeScale = 1;
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        Text_GameOver.SetActive(false);
        Text_Paused.SetActive(false);
        PauseMenu.SetActive(false);
        // Only an exact 1 or 0 is handled; any other volume leaves both mute icons as authored and
        // SoundOn true.
        if (AudioListener.volume == 1)
        {
            MuteTrue.SetActive(false);
            MuteFalse.SetActive(true);
        }
        else if (AudioListener.volume == 0)
        {
            MuteTrue.SetActive(true);
            MuteFalse.SetActive(false);
            SoundOn = false;
        }
    }

    void Update()
    {
        CurrentScene = Application.loadedLevelName;
        if (CurrentScene.Equals("2Player"))
        {
            SceneNum = 2;
        }
        else if (CurrentScene.Equals("1Player"))
        {
            SceneNum = 1;
        }
        if(GameOver)
        {
            if (!Paused)
            {
                Text_GameOver.SetActive(true);
            }
            if(Paused)
            {
                Text_GameOver.SetActive(false);
            }
            // Re-applied every frame while GameOver is true.
            if (CurrentScene.Equals("2Player"))
            {
                Canvas.GetComponent<ButtonsControl>().GameOver = true;
            }
            else if(CurrentScene.Equals("1Player"))
            {
                Canvas.GetComponent<ButtonsControlWithBot>().GameOver = true;
            }
        }
    }

    public void TwoPlayer()
    {
        Application.LoadLevel("2Player");
    }

    public void OnePlayer()
    {
        Application.LoadLevel("1Player");
    }

    public void Exit()
    {
        Application.Quit();
    }

    public void Pause()
    {
        // Only exact 1 or 0 toggle; any other time scale makes Pause do nothing.
        if(Time.timeScale == 1)
        {
            Time.timeScale = 0;
            PauseMenu.SetActive(true);
            Text_Paused.SetActive(true);
            Paused = true;
            if(SceneNum == 1)
            {
                Canvas.GetComponent<ButtonsControlWithBot>().GameOver = true;
            }
            else if(SceneNum == 2)
            {
                Canvas.GetComponent<ButtonsControl>().GameOver = true;
            }
        }
        else if(Time.timeScale == 0)
        {
            Time.timeScale = 1;
            PauseMenu.SetActive(false);
            Text_Paused.SetActive(false);
            Paused = false;
            // Resuming clears the button flag even after a real game over, but Update sets it back
            // to true on the next frame because GameOver stays true.
            if (SceneNum == 1)
            {
                Canvas.GetComponent<ButtonsControlWithBot>().GameOver = false;
            }
            else if (SceneNum == 2)
            {
                Canvas.GetComponent<ButtonsControl>().GameOver = false;
            }
        }
    }

    public void Replay()
    {
        // Reloads the current scene by index, which resets all its script state.
        Application.LoadLevel(Application.loadedLevel);
    }

    public void Muted()
    {
        if (!SoundOn)
        {
            AudioListener.volume = 1;
            MuteTrue.SetActive(false);
            MuteFalse.SetActive(true);
            SoundOn = true;
        }
        else if(SoundOn)
        {
            AudioListener.volume = 0;
            MuteTrue.SetActive(true);
            MuteFalse.SetActive(false);
            SoundOn = false;
        }
    }

    public void EndGame()
    {
        Application.LoadLevel("MainMenu");
    }

    public void HowToPlayin()
    {
        // Only hides the panel; nothing here shows it again.
        HowToPlay.SetActive(false);
    }
}
