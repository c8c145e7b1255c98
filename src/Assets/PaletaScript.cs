/*
 * Each frame the paddle moves vertically, from the keyboard axis or from a click in the upper or
 * lower half of the screen, and is then clamped between the ceiling and the floor. Paddle
 * collisions play its sound only while the ball is in play, which it reads from the ball's
 * prepared flag.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PaletaScript : MonoBehaviour
{
    public Rigidbody2D pelota;
    public float step;
    public Collider2D techo;
    public Collider2D piso;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        float Move = Input.GetAxisRaw("Vertical") * step;

        // Clicks over UI elements, such as the fire button, are ignored so they don't also move
        // the paddle.
        if (Input.GetMouseButton(0) && !EventSystem.current.IsPointerOverGameObject())
        {
            Vector3 mousePos = Input.mousePosition;
            // A click overrides the keyboard: the upper half moves up at full step, the lower half
            // moves down.
            if (mousePos.y > Screen.height / 2)
            {
                Move = step;
            }
            else
            {
                Move = -step;
            }
        }


        // step is in units per second, scaled by the frame time.
        transform.Translate(0, Move * Time.deltaTime, 0);

        float PosYPaleta = transform.position.y;
        float PosXPaleta = transform.position.x;

        float colliderTechoAltoTotal = techo.GetComponent<Collider2D>().GetComponent<Renderer>().bounds.min.y;
        float colliderPaletaAltoParcial = GetComponent<Collider2D>().GetComponent<Renderer>().bounds.max.y;
        // The limit keeps the paddle's top edge at the ceiling's bottom edge. For example, with
        // the ceiling bottom at 4, the paddle top at 1.5 and the paddle position at 1, the gap is
        // 0.5 and the limit is 3.5.
        float distanciaMitadPaletaArribaPaleta = colliderPaletaAltoParcial - PosYPaleta;
        float limiteSuperior = colliderTechoAltoTotal - distanciaMitadPaletaArribaPaleta;


        float colliderPisoAltoTotal = piso.GetComponent<Collider2D>().GetComponent<Renderer>().bounds.max.y;
        float colliderPaletaBajoParcial = GetComponent<Collider2D>().GetComponent<Renderer>().bounds.min.y;
        float distanciaMitadPaletaAbajoPaleta = PosYPaleta - colliderPaletaBajoParcial;
        float limiteInferior = colliderPisoAltoTotal + distanciaMitadPaletaAbajoPaleta;

        // Clamping happens after the move, so an overshoot in one frame is pulled back before
        // rendering.
        if (PosYPaleta > limiteSuperior)
        {

            transform.position = new Vector3(PosXPaleta, limiteSuperior, 0);

        }
        else if (PosYPaleta < limiteInferior)
        {

            transform.position = new Vector3(PosXPaleta, limiteInferior, 0);

        }

    }

    void FixedUpdate()
    {

    }

    void OnCollisionEnter2D(Collision2D collisionInfo)
    {

        PelotaScript pelotaScript = pelota.GetComponent<PelotaScript>();

        // A prepared ball is parked on the paddle, so contact in that state stays silent.
        if (!pelotaScript.prepared)
        {
            GetComponent<AudioSource>().Play();
        }
    }
}
