/*
 * Loads the scene one build index below the active one when called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Canvas_Script : MonoBehaviour
{
    public void Quit()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
    }
}
