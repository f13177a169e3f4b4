// The game's four scenes, built in code with the Inspector values that the scripts read, as the
// scene files would hold them; sprites and sounds are blank placeholders.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds one scene's objects in code; the host's buildScene callback calls Construir after
/// LoadScene has emptied the previous scene, so each object made here with new GameObject joins the
/// new scene.
/// </summary>
public static class Cenas
{
    /// <summary>
    /// Scenes 0 to 3 are handled, and any other number leaves the new scene empty. The cena values
    /// given to scripts below are numbers of these cases.
    /// </summary>
    public static void Construir(int cena)
    {
        switch (cena)
        {
            case 0:
                Imagem(Novo("Splash"), "Logo").gameObject.AddComponent<TimerScene>().cena = 1;
                break;
            case 1:
                Menu();
                break;
            case 2:
                Jogo();
                break;
            case 3:
                Botao("Configuracoes").AddComponent<Configuracoes>().cena = 1;
                Botao("LimparDados").AddComponent<LimparDados>();
                break;
        }
    }

    static void Menu()
    {
        GameObject camera = Novo("Main Camera");
        Som(camera, "MusicaMenu").Play();
        camera.AddComponent<SistemaSom>();
        Texto("Recorde", "").gameObject.AddComponent<Recorde>();
        Botao("Ads").AddComponent<AdsGetCoins>();
        Botao("Google").AddComponent<GoogleServices>().cena = 3;
        Botao("Play").AddComponent<BotaoMenu>().cena = 2;
        Botao("Quit").AddComponent<BotaoMenu>();
        GameObject som = Botao("Som");
        AudioMenu audioMenu = som.AddComponent<AudioMenu>();
        // audioOn is the very sprite the Som button shows at first, while audioOff belongs to no
        // Image and is held only by AudioMenu.
        audioMenu.audioOn = Imagem(som, "SomLigado").sprite;
        audioMenu.audioOff = new Sprite("SomDesligado");
        SistemasSelecao selecao = Novo("Selecao").AddComponent<SistemasSelecao>();
        selecao.texto1 = Texto("Skin1", "");
        selecao.texto2 = Texto("Skin2", "");
        selecao.texto3 = Texto("Skin3", "");
        selecao.texto4 = Texto("Skin4", "");
        selecao.texto5 = Texto("Skin5", "");
    }

    static void Jogo()
    {
        // The camera starts 6 units behind the penguin (z -66 against -60) and 2.5 units higher (y
        // 3 against 0.5), and CameraScript gets the penguin's transform as its target.
        GameObject pinguim = Novo("Pinguim", 0, 0.5f, -60);
        GameObject camera = Novo("Main Camera", 0, 3, -66);
        CameraScript cameraScript = camera.AddComponent<CameraScript>();
        cameraScript.smoothTime = 0.1f;
        cameraScript.target = pinguim.transform;
        // This one AudioSource goes to Player.somCenario and SistemaPause.somCamera, so both
        // scripts act on the same music source.
        AudioSource musica = Som(camera, "MusicaJogo");
        musica.Play();
        camera.AddComponent<SistemaSom>();

        Player player = pinguim.AddComponent<Player>();
        player.gameOver = Texto("GameOver", "Game Over");
        player.menu = Botao("Menu").GetComponent<Button>();
        // Menu's BotaoMenu gets scene 1 (the menu) and Voltar's gets scene 2 (this game scene).
        player.menu.gameObject.AddComponent<BotaoMenu>().cena = 1;
        player.voltar = Botao("Voltar").GetComponent<Button>();
        player.voltar.gameObject.AddComponent<BotaoMenu>().cena = 2;
        player.audioClip = new AudioClip("Peixe");
        player.pulo = new AudioClip("Pulo");
        player.somBatendo = new AudioClip("Batida");
        player.somCenario = musica;
        pinguim.AddComponent<DirecaoToque>();
        pinguim.AddComponent<Animator>();
        AudioSource somPinguim = Som(pinguim, null);
        pinguim.AddComponent<Renderer>();
        SistemaDeSkin skin = pinguim.AddComponent<SistemaDeSkin>();
        skin.azul = new Color(0, 0, 1);
        skin.rosa = new Color(1, 0.5f, 0.75f);
        skin.amarelo = new Color(1, 1, 0);
        skin.verde = new Color(0, 1, 0);
        // A 0.6 x 1 x 0.6 box around the penguin's position at y 0.5 spans y 0 to 1.
        Caixa(pinguim, new Vector3(0.6f, 1, 0.6f));

        GameObject tubarao = Novo("Tubarao", 6, 0.5f, -63);
        TubaraoScript tubaraoScript = tubarao.AddComponent<TubaraoScript>();
        tubaraoScript.anim = tubarao.AddComponent<Animator>();
        // Once the Morder trigger is first set, the Animator sends TocarSom 0.5 s later and
        // PinguimMorrer 1.5 s later, each once, to every behaviour on the shark object.
        tubaraoScript.anim.AddEvent("Morder", 0.5f, "TocarSom");
        tubaraoScript.anim.AddEvent("Morder", 1.5f, "PinguimMorrer");
        tubaraoScript.player = pinguim;
        tubaraoScript.somTubarao = new AudioClip("Mordida");
        AudioSource somTubarao = Som(tubarao, "Tubarao");
        somTubarao.Play();

        // Chao and Itens carry only a Transform, so Mostrar never prints them, though
        // GameObject.Find can still reach them by name.
        Novo("Chao");
        Novo("Itens");
        // Ground pieces 1 to 4 carry an obstacle: its box stands in a lane (x) of the piece.
        string[] nomes = { "Chao", "ObstaculoMeio", "ObstaculoEsquerda", "ObstaculoMeio", "ObstaculoDireita" };
        // faixas[i] is the x offset of piece i's obstacle box, and index 0 is never read. For i =
        // 2 (ObstaculoEsquerda) the box centre is x -1, y 0.5.
        float[] faixas = { 0, 0, -1, 0, 1 };
        GameObject[] chaos = new GameObject[5];
        for (int i = 0; i < chaos.Length; i++)
        {
            // Prefab objects are outside the scene, so these pieces get no messages and Find
            // doesn't see them; only copies made with Instantiate join the scene.
            chaos[i] = GameObject.Prefab(nomes[i]);
            chaos[i].AddComponent<Renderer>();
            chaos[i].AddComponent<ChaoMovimento>();
            Collider caixa = Caixa(chaos[i], new Vector3(0.8f, 1, 0.5f));
            if (i == 0)
            {
                // The plain piece's box is sunk one unit, spanning y -1.5 to -0.5 around the
                // piece's position, and the piece stays Untagged.
                caixa.center = new Vector3(0, -1, 0);
            }
            else
            {
                // An obstacle box spans y 0 to 1 above the piece's position, in lane x -1, 0 or 1.
                caixa.center = new Vector3(faixas[i], 0.5f, 0);
                chaos[i].tag = "Obstaculo";
            }
        }
        Novo("ChaoSpawn", 0, 0, -20).AddComponent<ChaoSpawn>().preFab = chaos;
        GameObject peixe = GameObject.Prefab("Peixe");
        peixe.tag = "PeixeItem";
        peixe.AddComponent<Renderer>();
        peixe.AddComponent<ItemMovimento>();
        Caixa(peixe, new Vector3(0.5f, 0.5f, 0.5f));
        Novo("ItemSpawn").AddComponent<ItemSpawn>().prefabItemPeixe = peixe;

        GameObject agua = Novo("Agua", 0, -1, -30);
        agua.AddComponent<Renderer>();
        agua.AddComponent<Walter>().speedOffset = 0.5f;
        // The loop runs for z -60 and z -30 only, giving two walls on each side: layer 15 at x 3
        // and layer 16 at x -3.
        for (int z = -60; z < 0; z += 30)
        {
            Parede(3, z, 15);
            Parede(-3, z, 16);
        }
        Novo("EspalnerDireita", 3, 0, 0).tag = "Direita";
        Novo("EspalnerEsquerda", -3, 0, 0).tag = "Esquerda";
        GameObject destruir = Novo("DestruirObject", 0, 0, -70);
        destruir.AddComponent<DestruirObject>();
        // A 20 x 20 x 1 box at z -70, ten units behind the penguin, spans x and y from -10 to 10
        // across the track.
        Caixa(destruir, new Vector3(20, 20, 1));

        foreach (Text placar in new[] { Texto("Metros", ""), Texto("Pontos", "0") })
        {
            // Each score text's tag equals its name, Metros or Pontos, so FindGameObjectWithTag
            // with that name finds it.
            placar.gameObject.tag = placar.gameObject.name;
            placar.gameObject.AddComponent<Pontucao>();
        }
        GameObject pausa = Novo("Pausa");
        SistemaPause sistemaPause = pausa.AddComponent<SistemaPause>();
        sistemaPause.imagePause = Imagem(pausa, "Pausar").sprite;
        sistemaPause.imagePlay = new Sprite("Continuar");
        sistemaPause.somCamera = musica;
        sistemaPause.somPenguin = somPinguim;
        sistemaPause.somShark = somTubarao;
    }

    static GameObject Novo(string nome, float x = 0, float y = 0, float z = 0)
    {
        GameObject objeto = new GameObject(nome);
        objeto.transform.position = new Vector3(x, y, z);
        return objeto;
    }

    static GameObject Botao(string nome)
    {
        GameObject botao = Novo(nome);
        botao.AddComponent<Button>();
        return botao;
    }

    static Text Texto(string nome, string texto)
    {
        Text componente = Novo(nome).AddComponent<Text>();
        componente.text = texto;
        return componente;
    }

    static Image Imagem(GameObject objeto, string sprite)
    {
        Image imagem = objeto.AddComponent<Image>();
        imagem.sprite = new Sprite(sprite);
        return imagem;
    }

    static AudioSource Som(GameObject objeto, string clip)
    {
        AudioSource som = objeto.AddComponent<AudioSource>();
        som.clip = clip == null ? null : new AudioClip(clip);
        return som;
    }

    static Collider Caixa(GameObject objeto, Vector3 tamanho)
    {
        Collider caixa = objeto.AddComponent<Collider>();
        caixa.size = tamanho;
        return caixa;
    }

    static void Parede(float x, float z, int layer)
    {
        GameObject parede = Novo("ParedeGelo", x, 0, z);
        parede.layer = layer;
        parede.AddComponent<Renderer>();
        parede.AddComponent<ParedeGeloMovimento>();
        Caixa(parede, new Vector3(1, 2, 1));
    }
}
