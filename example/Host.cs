// The example: a console host that does Unity's part for the game. It builds each scene's
// objects (Cenas), runs the frames, takes typed commands and prints what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for the game on the console: each command line runs one or more frames of
/// PlayerLoop, then the screen is printed.
/// </summary>
public class Host
{
    /// <summary>
    /// Set by the buildScene callback whenever a scene is built; Executar clears it before each
    /// command, then runs one extra frame if it was set.
    /// </summary>
    static bool cenaNova;
    const string Comandos = "commands: click OBJECT METHOD | key LEFT|RIGHT|UP|DOWN | swipe DX DY | answer RATED|REMIND|DECLINED|FINISHED|SKIPPED | wait SECONDS";

    public static void Main()
    {
        Host host = new Host();
        string linha;
        while (!Application.quitRequested && (linha = Console.ReadLine()) != null)
        {
            host.Executar(linha);
        }
        Application.Quit();
    }

    /// <summary>
    /// Starts the program at scene 0.
    /// </summary>
    public Host()
    {
        // Reset comes first so no time, scene or service state of an earlier Host carries over,
        // and buildScene must be set before LoadScene(0), which calls it.
        PlayerLoop.Reset();
        PlayerLoop.buildScene = cena =>
        {
            Cenas.Construir(cena);
            cenaNova = true;
        };
        PlayerLoop.LoadScene(0);
        Mostrar();
    }

    public void Executar(string linha)
    {
        // A blank line leaves partes empty, so partes[0] throws IndexOutOfRangeException, which
        // the catch turns into the command list.
        string[] partes = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        cenaNova = false;
        try
        {
            switch (partes[0])
            {
                case "click":
                    // The tap runs inside one frame, after new behaviours' Start and before
                    // FixedUpdate and Update.
                    PlayerLoop.Frame(() => Clicar(partes[1], partes[2]));
                    break;
                case "key":
                    // "key left" becomes "leftArrow", parsed ignoring case to KeyCode.LeftArrow;
                    // the frame clears keyDown at its end, so the key lasts one frame.
                    Input.keyDown = Enum.Parse<KeyCode>(partes[1] + "Arrow", true);
                    PlayerLoop.Frame();
                    break;
                case "swipe":
                    Arrastar(Numero(partes[1]), Numero(partes[2]));
                    break;
                case "answer":
                    // Ad results are tried first, ignoring case; otherwise the word must match an
                    // MNDialogResult name exactly, so "rated" throws ArgumentException and prints
                    // the command list. With no pop-up open the answer is dropped.
                    if (Enum.TryParse(partes[1], true, out ShowResult resultado))
                    {
                        Advertisement.Answer(resultado);
                    }
                    else
                    {
                        MobileNativeRateUs.open?.Answer(Enum.Parse<MNDialogResult>(partes[1]));
                    }
                    break;
                case "wait":
                    // Frames are 0.02 s, so "wait 1" runs 50 frames, while "wait 0.01" gives 0.5,
                    // which Math.Round takes to 0, so no frame runs.
                    for (int i = 0; i < Math.Round(Numero(partes[1]) / 0.02f); i++)
                    {
                        PlayerLoop.Frame();
                    }
                    break;
                default:
                    Console.WriteLine(Comandos);
                    return;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
        {
            Console.WriteLine(Comandos);
            return;
        }
        if (cenaNova)
        {
            // A new scene shows once its first frame has run.
            PlayerLoop.Frame();
        }
        Mostrar();
    }

    static float Numero(string texto)
    {
        return float.Parse(texto, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A tap on a UI button: that public method of the object's component.
    /// </summary>
    static void Clicar(string objeto, string metodo)
    {
        GameObject alvo = GameObject.Find(objeto);
        // Find sees only active objects of the scene, and a missing object gives the message.
        // GetMethod without flags finds public methods only, and the first behaviour having one is
        // used.
        MonoBehaviour componente = alvo?.GetComponents<MonoBehaviour>().FirstOrDefault(c => c.GetType().GetMethod(metodo) != null);
        if (componente == null)
        {
            Console.WriteLine("no button " + objeto + " with " + metodo);
            return;
        }
        // The method is called with no arguments, and DoNotWrapExceptions lets an exception from
        // game code surface as it is, not wrapped in TargetInvocationException.
        componente.GetType().GetMethod(metodo).Invoke(componente, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    /// <summary>
    /// A finger drag from the screen's centre by dx, dy pixels over a few frames.
    /// </summary>
    static void Arrastar(float dx, float dy)
    {
        // Six frames in all: a press at the centre, four moves each a quarter of the way ("swipe
        // 100 0" reaches x offsets 25, 50, 75, 100), then a release.
        Vector3 centro = new Vector3(Screen.width / 2, Screen.height / 2, 0);
        Input.mousePosition = centro;
        Input.mouseButtonDown = true;
        PlayerLoop.Frame();
        for (int i = 1; i <= 4; i++)
        {
            Input.mousePosition = centro + new Vector3(dx * i / 4, dy * i / 4, 0);
            PlayerLoop.Frame();
        }
        Input.mouseButtonUp = true;
        PlayerLoop.Frame();
    }

    /// <summary>
    /// The scene's number and a line for each active object that shows something; spawned copies
    /// are counted by name, with the position of the oldest.
    /// </summary>
    static void Mostrar()
    {
        Console.WriteLine("scene " + PlayerLoop.scene);
        // GroupBy keeps the scene list's order, so First is the earliest added. Objects with no
        // enabled Text, Image, Renderer, AudioSource or Button, such as the bare Chao, are not
        // printed.
        foreach (var grupo in PlayerLoop.ActiveObjects().GroupBy(o => o.name))
        {
            GameObject objeto = grupo.First();
            Text texto = objeto.GetComponent<Text>();
            Image imagem = objeto.GetComponent<Image>();
            Renderer renderer = objeto.GetComponent<Renderer>();
            AudioSource som = objeto.GetComponent<AudioSource>();
            bool mostra = (texto != null && texto.enabled) || imagem != null || renderer != null || som != null || objeto.GetComponent<Button>() != null;
            string linha = "  " + objeto.name + (grupo.Count() > 1 ? " x" + grupo.Count() : "") + " " + objeto.transform.position;
            if (texto != null && texto.enabled)
            {
                linha += " text \"" + texto.text + "\"";
            }
            if (imagem != null)
            {
                linha += " sprite " + imagem.sprite?.name;
            }
            if (renderer != null)
            {
                linha += " colour " + renderer.material.color + (renderer.material.mainTextureOffset.y != 0 ? " offset " + renderer.material.mainTextureOffset : "");
            }
            if (som != null)
            {
                linha += " sound " + (som.clip == null ? "" : som.clip.name + " ") + som.state;
            }
            if (mostra)
            {
                Console.WriteLine(linha);
            }
        }
    }
}
