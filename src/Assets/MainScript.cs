using UnityEngine;
using UnityEngine.UI;

public class MainScript : MonoBehaviour
{
    public RectTransform pie1;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// This only prints a message and changes no game state.
    /// </summary>
    public void ClickBoton()
    {
        print("lets go");
    }

}
