/*
 * Menu button handlers load scenes by offset from the active build index (+1 for solo, +2 for
 * multiplayer) or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu_Script : MonoBehaviour
{
    public void Multipalyer()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 2);
    }
    public void Solo()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    public void Desktop()
    {
        Application.Quit();
    }
}
