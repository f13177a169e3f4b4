using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example anew, as a new launch: no saved data, the game's statics as at
/// launch, and a fixed seed so that the track is the same each run.
/// </summary>
public abstract class Sessao
{
    readonly Host host;

    protected Sessao()
    {
        Console.SetError(TextWriter.Null);
        Console.SetOut(TextWriter.Null);
        PlayerPrefs.DeleteAll();
        GerenciarVariavel.Inicio();
        Pontucao.ZerarMetros(0, 0);
        SistemaDeSkin.AtribuirSkin(0);
        SistemaSom.DesativarSom(false);
        Player.isPulando = false;
        UnityEngine.Random.InitState(7);
        host = new Host();
    }

    /// <summary>
    /// Types the commands; returns what the last one printed.
    /// </summary>
    protected string Digitar(params string[] comandos)
    {
        StringWriter saida = new StringWriter();
        foreach (string comando in comandos)
        {
            saida = new StringWriter();
            Console.SetOut(saida);
            host.Executar(comando);
        }
        return saida.ToString();
    }

    protected static Vector3 Posicao(string nome)
    {
        return GameObject.Find(nome).transform.position;
    }

    protected static string Texto(string nome)
    {
        return GameObject.Find(nome).GetComponent<Text>().text;
    }
}
