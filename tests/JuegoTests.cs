/*
 * Runs the Example program's entry point with scripted console input and checks the frame lines it
 * prints. Jugar swaps the console's input and output for in-memory ones before each run, so each
 * test reads only its own output, and Veces builds repeated input lines.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class JuegoTests
{
    static string Jugar(string entrada)
    {
        var salida = new StringWriter();
        Console.SetIn(new StringReader(entrada));
        Console.SetOut(salida);
        // A top-level program's entry point takes string[] args, so an empty array goes inside the
        // argument array.
        Assembly.Load("Example").EntryPoint.Invoke(null, new[] { new string[0] });
        return salida.ToString();
    }

    /// <summary>
    /// Puts linea in place of each of veces newlines: Veces(2, "up\n") gives "up\nup\n".
    /// </summary>
    static string Veces(int veces, string linea) => new string('\n', veces).Replace("\n", linea);

    [Fact]
    public void TecladoMuevePaletaEntreTechoYPiso()
    {
        var salida = Jugar(Veces(8, "up\n") + Veces(16, "down\n"));
        // 3.50 is techo's lower edge, 4.5, minus the paddle's half-height of 1, and -3.50 is the
        // mirror case at piso.
        Assert.Matches("paleta 3.50 pelota 7.97 3.52(?s).*paleta -3.50", salida);
        Assert.DoesNotContain("4.00", salida);
    }

    [Fact]
    public void RatonMuevePaleta()
    {
        Assert.Matches("^paleta 0.50 .*\npaleta 0.00 ", Jugar("tap 500\ntap 100"));
    }

    [Fact]
    public void EspacioSacaSoloSiPreparada()
    {
        // The -5.00 velocities match the fuerzaGolpe of 5 set by the host.
        Assert.EndsWith("1.00 pelota 7.97 0.52 v -5.00 -5.00 p1 000 p2 000 boton False\n", Jugar("up\nspace\nup\nspace"));
    }

    [Fact]
    public void BotonSacaSinMoverPaletaYOcultoNoSeClica()
    {
        Assert.EndsWith("0.00 pelota 7.97 0.02 v -5.00 -5.00 p1 000 p2 000 boton False\n", Jugar("shoot\nshoot"));
    }

    [Fact]
    public void SuenaSoloEnJuego()
    {
        Assert.Matches("^paleta.*\n.*\nsuena paleta\nsuena paleta\n.*\nsuena techo\n", Jugar("hit paleta\nspace\nhit paleta\nhit techo"));
    }

    [Fact]
    public void Jugador2PuntuaEnMuroIzquierdo()
    {
        var salida = Jugar("hit muro\nspace\n" + Veces(100, "hit muro\n"));
        Assert.Contains("p2 001 ", salida);
        Assert.Contains("p2 010 ", salida);
        Assert.EndsWith("p2 100 boton False\n", salida);
    }

    [Fact]
    public void FueraDevuelvePelotaAPaletaYPuntuaJugador1()
    {
        var salida = Jugar("space\nup\nout\nspace\n" + Veces(99, "out\n"));
        Assert.Matches("y fuera\nsuena derecha\npaleta 0.50 pelota 7.97 0.52 v 0.00 0.00 p1 001 p2 000 boton True\n.* -5.00 -5.00 p1 001 ", salida);
        Assert.Contains("p1 010 ", salida);
        Assert.EndsWith("p1 100 p2 000 boton True\n", salida);
    }

    [Fact]
    public void BotonPrincipalDiceLetsGo()
    {
        Assert.StartsWith("lets go\n", Jugar("play"));
    }
}
