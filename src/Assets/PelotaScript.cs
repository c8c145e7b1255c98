/*
 * The ball's prepared flag is shared with the paddle and right-wall scripts. Dispara launches the
 * ball and clears the flag. In-play collisions play the struck object's sound and score player 2
 * on the left wall.
 */
using UnityEngine;
using UnityEngine.UI;

public class PelotaScript : MonoBehaviour
{
    /// <summary>
    /// This is true while the ball waits on the paddle. DerechaScript sets it again after a miss.
    /// </summary>
    public bool prepared;
    public float fuerzaGolpe;

    //PUNTAJE
    int player2Score;
    public Text textoPuntaje;

    //BOTON de DISPARO
    public Button dispara1;

    // Use this for initialization
    void Start()
    {
        prepared = true;
        player2Score = 0;
    }

    public void Dispara()
    {
        //Desactivar Boton
        dispara1.gameObject.SetActive(false);

        //Balon ya no sera hijo de paleta
        transform.parent = transform.parent.parent;

        // With a positive fuerzaGolpe, the push points left and down at 45 degrees, with a
        // magnitude of fuerzaGolpe times √2.
        GetComponent<Rigidbody2D>().AddForce(new Vector2(-fuerzaGolpe, -fuerzaGolpe));
        prepared = false;
    }

    // Update is called once per frame
    void Update()
    {

        // Space fires only while prepared, so each serve launches once.
        if (prepared && Input.GetKeyDown(KeyCode.Space))
        {
            Dispara();
        }
    }

    void OnCollisionEnter2D(Collision2D collisionInfo)
    {
        if (!prepared)
        {
            // The struck object needs its own AudioSource.
            collisionInfo.gameObject.GetComponent<AudioSource>().Play();

            if (collisionInfo.gameObject.CompareTag("MuroIzquierdo"))
            {
                player2Score++;
                if (player2Score < 10)
                {
                    textoPuntaje.text = "00" + player2Score.ToString();
                }
                else if (player2Score < 100)
                {
                    textoPuntaje.text = "0" + player2Score.ToString();
                }
                else
                {
                    textoPuntaje.text = player2Score.ToString();
                }

            }

        }
    }




}
