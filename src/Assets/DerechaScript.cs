/*
 * When any collider enters this object's trigger, it plays this object's sound, stops the ball and
 * parks it on the paddle at a fixed local offset. It then marks the ball prepared for relaunch,
 * raises player 1's score and shows the fire button again.
 */
using UnityEngine;
using UnityEngine.UI;

public class DerechaScript : MonoBehaviour
{
    public Rigidbody2D pelota;
    public Rigidbody2D paleta;

    //PUNTAJE
    public Text textoPuntaje;
    int player1Score;

    //BOTON de DISPARO
    public Button dispara1;

    // Use this for initialization
    void Start()
    {
        player1Score = 0;
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter2D(Collider2D colliderPelota)
    {
        print("y fuera");
        //Suena
        GetComponent<AudioSource>().Play();

        //Quita velocidad
        Vector2 velocidadPelota = pelota.velocity;
        // Both components are zeroed so the ball stops before it is attached to the paddle.
        velocidadPelota.x = 0f;
        velocidadPelota.y = 0f;
        pelota.velocity = velocidadPelota;

        //Balon sera hijo de paleta

        pelota.transform.parent = paleta.transform;

        float posXChild = -0.033605f;
        float posYChild = 0.0178f;

        // The offset is in the paddle's local space, so the parked ball follows the paddle as it
        // moves.
        pelota.transform.localPosition = new Vector3(posXChild, posYChild, 0f);
        PelotaScript pelotaScript = pelota.GetComponent<PelotaScript>();

        //Pelota se reinicia
        pelotaScript.prepared = true;

        //Contador

        player1Score++;
        // Scores are padded to three digits: 7 shows "007", 42 shows "042", and from 100 on there
        // is no padding.
        if (player1Score < 10)
        {
            textoPuntaje.text = "00" + player1Score.ToString();
        }
        else if (player1Score < 100)
        {
            textoPuntaje.text = "0" + player1Score.ToString();
        }
        else
        {
            textoPuntaje.text = player1Score.ToString();
        }


        //Activar Boton
        dispara1.gameObject.SetActive(true);
    }

}
