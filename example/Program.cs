// The Unity host's part: builds and wires the scene, then plays a frame a line of input.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Builds a solid whose renderer bounds reach alto above and below (x, y), so techo at y 5 with
// alto 0.5 spans 4.5 to 5.5; its AudioSource prints "suena" and the object's name when played.
GameObject Objeto(string nombre, float x, float y, float alto)
{
    var objeto = new GameObject(nombre);
    objeto.transform.position = new Vector3(x, y, 0);
    objeto.AddComponent<Collider2D>();
    objeto.AddComponent<Renderer>().extents = new Vector3(0, alto, 0);
    objeto.AddComponent<AudioSource>();
    return objeto;
}

var paleta = Objeto("paleta", 8, 0, 1);
var techo = Objeto("techo", 0, 5, 0.5f);
var piso = Objeto("piso", 0, -5, 0.5f);
var muro = Objeto("muro", -10, 0, 5);
muro.tag = "MuroIzquierdo";
var derecha = Objeto("derecha", 10, 0, 5);
var pelota = new GameObject("pelota");
// The parent is set before the local offset so that the offset is taken relative to the paddle:
// with the paddle at (8, 0), the ball sits at about (7.97, 0.02).
pelota.transform.parent = paleta.transform;
pelota.transform.localPosition = new Vector3(-0.033605f, 0.0178f, 0);
pelota.AddComponent<Collider2D>();
var cuerpoPelota = pelota.AddComponent<Rigidbody2D>();
var main = new GameObject("main");
var mainScript = main.AddComponent<MainScript>();
var texto1 = new GameObject("texto1").AddComponent<Text>();
var texto2 = new GameObject("texto2").AddComponent<Text>();
texto1.text = texto2.text = "000";
var dispara1 = new GameObject("dispara1").AddComponent<Button>();

var pelotaScript = pelota.AddComponent<PelotaScript>();
pelotaScript.fuerzaGolpe = 5;
pelotaScript.textoPuntaje = texto2;
pelotaScript.dispara1 = dispara1;
var paletaScript = paleta.AddComponent<PaletaScript>();
paletaScript.pelota = cuerpoPelota;
paletaScript.step = 5;
paletaScript.techo = techo.GetComponent<Collider2D>();
paletaScript.piso = piso.GetComponent<Collider2D>();
var derechaScript = derecha.AddComponent<DerechaScript>();
derechaScript.pelota = cuerpoPelota;
derechaScript.paleta = paleta.AddComponent<Rigidbody2D>();
derechaScript.textoPuntaje = texto1;
derechaScript.dispara1 = dispara1;

// Only these objects get Start and Update; Start is sent once, in this order, before any input is
// read.
var escena = new[] { paleta, pelota, derecha, main };
foreach (var objeto in escena)
{
    objeto.SendMessage("Start");
}

string linea;
while ((linea = Console.ReadLine()) != null)
{
    var orden = linea.Split(' ')[0];
    // For "tap 500", orden is "tap" and nombre is "500".
    var nombre = linea.Substring(orden.Length).Trim();
    var clic = orden == "shoot" && dispara1.gameObject.activeSelf;
    // && binds tighter than ||, so the button is down for a tap with a number or for a click; a
    // failed parse leaves altura at 0.
    Input.mouseButton = float.TryParse(nombre, out var altura) && orden == "tap" || clic;
    Input.mousePosition = new Vector3(0, altura, 0);
    Input.vertical = orden == "up" ? 1 : orden == "down" ? -1 : 0;
    // Every input is rewritten on each line, so a key press lasts one frame.
    Input.spaceDown = orden == "space";
    EventSystem.current.pointerOverUI = clic;
    // Dispara runs before this frame's Update pass.
    if (clic)
    {
        pelotaScript.Dispara();
    }
    // Any other name gives null, so the hit is ignored.
    var solido = Array.Find(new[] { paleta, techo, piso, muro }, o => o.name == nombre);
    if (orden == "hit" && solido != null)
    {
        pelota.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = solido });
        solido.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = pelota });
    }
    if (orden == "out")
    {
        derecha.SendMessage("OnTriggerEnter2D", pelota.GetComponent<Collider2D>());
    }
    if (orden == "play")
    {
        mainScript.ClickBoton();
    }
    // Update runs on every line, even for an unknown command.
    foreach (var objeto in escena)
    {
        objeto.SendMessage("Update");
    }
    var posicion = pelota.transform.position;
    var velocidad = cuerpoPelota.velocity;
    Console.WriteLine($"paleta {paleta.transform.position.y:F2} pelota {posicion.x:F2} {posicion.y:F2} v {velocidad.x:F2} {velocidad.y:F2} p1 {texto1.text} p2 {texto2.text} boton {dispara1.gameObject.activeSelf}");
}
