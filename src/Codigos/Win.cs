/*
 * Shows YouWin when a Player-tagged collider enters this trigger, then reloads the scene at build
 * index 0 two seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Win : MonoBehaviour
{
    public GameObject YouWin;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.tag == "Player")
        {
            YouWin.SetActive(true);
            Invoke("Restart", 2f);

        }
    }
    private void Restart()
    {
        SceneManager.LoadScene(0);
    }
}
