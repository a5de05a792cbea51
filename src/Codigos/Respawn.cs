/*
 * Moves the PlayerS object to the Reaparecer position whenever anything tagged Player enters this
 * trigger.
 */
using UnityEngine;

public class Respawn : MonoBehaviour
{
    public GameObject Reaparecer;
    public GameObject PlayerS;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.tag == "Player")
        {
            PlayerS.transform.position = Reaparecer.transform.position;

           
        }
    }
}
