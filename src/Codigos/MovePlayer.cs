/*
 * Moves a 2D character each frame: Space jumps a limited number of times between ground contacts,
 * A or D drives the run animation, the horizontal axis sets sideways speed, and the sprite is
 * mirrored through its x scale. The ground flag is refreshed after the jump logic, so each frame's
 * refill and jump checks use the previous frame's ground result.
 */
using UnityEngine;

public class MovePlayer : MonoBehaviour
{
    private Rigidbody2D rb;
    public float velocidad;
    public float fuerzaSalto;
    public float pisandoSuelo;
    private float movimiento;
    public Transform tocandoElSuelo;
    public LayerMask elSuelo;
    public Animator anim;
    public int cantidadSalto;
    private int saltosRestantes;
    // Start is called before the first frame update
    void Start()
    {
        saltosRestantes = cantidadSalto;
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }

    public bool mirarD = true;

    public  bool suelo = true;

    // Update is called once per frame
    void Update()
    {
        // Salto 

        if (suelo)
        {
            // The count refills while grounded, so jumps are only used up once the overlap circle
            // loses the floor.
            saltosRestantes = cantidadSalto;
        }

        /*velocidad*/
        
        if (Input.GetKeyDown(KeyCode.Space) && saltosRestantes > 0)
        {
            rb.velocity = Vector2.up * fuerzaSalto;
            saltosRestantes--;
        }
        else if (Input.GetKeyDown(KeyCode.Space) && saltosRestantes == 0 && suelo == true)
        {
            // This branch is reached only when cantidadSalto is 0, because a grounded frame has
            // already refilled the count; it allows a ground jump that uses nothing up.
            rb.velocity = Vector2.up * fuerzaSalto;
        }

        /*Animacion*/

        if (Input.GetKey(KeyCode.A))
        {
            anim.SetBool("Run", true);
        }
        else if (Input.GetKey(KeyCode.D))
        {
            anim.SetBool("Run", true);
        }
        else
        {
            anim.SetBool("Run", false);

        }

        if (Input.GetKeyDown(KeyCode.Space))
        {
            anim.SetBool("Jump", true);
        }
        else
        {
            anim.SetBool("Jump", false);
        }

        suelo = Physics2D.OverlapCircle(tocandoElSuelo.position, pisandoSuelo, elSuelo);

        /* Moviento*/

        movimiento = Input.GetAxis("Horizontal");
        // Keeping the current vertical velocity lets a jump set above survive, while the x of zero
        // left by the jump is replaced.
        rb.velocity = new Vector2(movimiento * velocidad, rb.velocity.y);
        Debug.Log("Fiu...");

        if (mirarD == false && movimiento > 0)
        {
            FlipDerecha();
        }
        else if (mirarD == true && movimiento < 0)
        {

            FlipIzquierda();
        }

        


    }

    /*Flipear o reflejar el sprite*/

    private void FlipDerecha()
    {
        mirarD = !mirarD;
        Vector3 Escala = transform.localScale;
        Escala.x = 1f;
        transform.localScale = Escala;
    }
    private void FlipIzquierda()
    {
        mirarD = !mirarD;
        Vector3 Escala = transform.localScale;
        Escala.x = -1f;
        transform.localScale = Escala;
    }
}
