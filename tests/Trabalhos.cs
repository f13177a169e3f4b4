/*
 * Each test covers one job of the game and types its commands as a player would, through
 * Sessao.Digitar. Assertions read the printed output of the last command, the scene numbers, the
 * positions and texts of objects, PlayerPrefs, and the game's statics. Callbacks from ads and
 * pop-ups are answered with "answer" commands.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of shared/DESIGN.md, typed into the example as a player would.
/// </summary>
public class Trabalhos : Sessao
{
    [Fact]
    public void Splash_entra_no_Play_Games_e_abre_o_menu_apos_5_s()
    {
        // Sign-in happens at launch, and the splash is still scene 0 at 4.9 s. By 5.1 s the menu,
        // scene 1, has loaded.
        string splash = Digitar("wait 4.9");
        Assert.Contains("[Play Games] signed in", splash);
        Assert.Contains("scene 0", splash);
        Assert.True(Social.localUser.authenticated);
        Assert.Contains("scene 1", Digitar("wait 0.2"));
    }

    [Fact]
    public void Menu_mostra_o_Recorde_salvo_e_segue_suas_mudancas()
    {
        // The Recorde label follows a change to PlayerPrefs within one 0.1 s frame, so it is read
        // every frame and not only on load.
        PlayerPrefs.SetInt("Recorde", 120);
        Assert.Contains("Recorde (0, 0, 0) text \"120\"", Digitar("wait 6"));
        PlayerPrefs.SetInt("Recorde", 130);
        Assert.Contains("Recorde (0, 0, 0) text \"130\"", Digitar("wait 0.1"));
    }

    [Fact]
    public void Anuncio_assistido_da_50_peixes_e_pulado_nenhum()
    {
        Assert.Contains("[Ad shown]", Digitar("wait 6", "click Ads ShowAd"));
        // A FINISHED answer adds 50 fish to Recorde and the label shows it at once. A SKIPPED
        // answer adds nothing.
        Assert.Contains("Recorde (0, 0, 0) text \"50\"", Digitar("answer FINISHED"));
        Assert.Equal(50, PlayerPrefs.GetInt("Recorde"));
        Digitar("click Ads ShowAd", "answer SKIPPED");
        Assert.Equal(50, PlayerPrefs.GetInt("Recorde"));
    }

    [Fact]
    public void Menu_relata_recorde_e_niveis_e_mostra_um_anuncio()
    {
        PlayerPrefs.SetInt("Recorde", 350);
        // The two waits are joined so that the count covers the first 7 s, during which exactly
        // one ad must appear.
        string entrada = Digitar("wait 6") + Digitar("wait 1");
        Assert.Single(Regex.Matches(entrada, @"\[Ad shown\]"));
        Assert.Contains("[Leaderboard] YOUR_LEADERBOARD_ID: 350", Digitar("click Google TopPlayers"));
        string conquistas = Digitar("click Google Conquista");
        // With Recorde 350, achievements 1 and 3 are reported complete, and achievement 4 is not
        // reported at all.
        Assert.Contains("[Achievements] YOUR_ACHIEVEMENT_ID_1: 100%, 1 steps", conquistas);
        Assert.Contains("[Achievements] YOUR_ACHIEVEMENT_ID_3: 100%, 3 steps", conquistas);
        Assert.DoesNotContain("YOUR_ACHIEVEMENT_ID_4", conquistas);
    }

    [Fact]
    public void Configuracoes_abrem_os_links_e_voltam_ao_menu()
    {
        // Settings is scene 3. Each link button prints the address it opens, and VoltarMenu
        // returns to scene 1.
        Assert.Contains("scene 3", Digitar("wait 6", "click Google Configuracoes"));
        Assert.Contains("[URL opened] https://www.facebook.com/calvemex/", Digitar("click Configuracoes Facebook"));
        Assert.Contains("[URL opened] http://dravinex.tk/", Digitar("click Configuracoes Site"));
        Assert.Contains("scene 1", Digitar("click Configuracoes VoltarMenu"));
    }

    [Fact]
    public void Avaliar_o_jogo_mostra_o_pop_up_e_agradece_com_a_resposta()
    {
        Assert.Contains("[Pop-up] Gostou deste game?", Digitar("wait 6", "click Google Configuracoes", "click Configuracoes AvaliarApp"));
        string resposta = Digitar("answer RATED");
        // A RATED answer opens the store page and thanks the player with that answer.
        Assert.Contains("[URL opened] market://details?id=com.google.earth", resposta);
        Assert.Contains("[Message] Obrigado! RATED", resposta);
    }

    [Fact]
    public void Limpar_dados_zera_o_Recorde_e_bloqueia_as_skins()
    {
        PlayerPrefs.SetInt("Recorde", 500);
        // The output of the last click is the menu, which already shows Recorde 0 and Skin1 locked
        // after the clear.
        string menu = Digitar("wait 6", "click Google Configuracoes", "click LimparDados LimpezaDosDados", "click Configuracoes VoltarMenu");
        Assert.Contains("Recorde (0, 0, 0) text \"0\"", menu);
        Assert.Contains("Skin1 (0, 0, 0) text \"Blocked\"", menu);
    }

    [Fact]
    public void Som_desliga_e_liga_a_musica()
    {
        string desligado = Digitar("wait 6", "click Som LigarEDesligarSom");
        Assert.Contains("Som (0, 0, 0) sprite SomDesligado", desligado);
        Assert.Contains("MusicaMenu paused", desligado);
        string ligado = Digitar("click Som LigarEDesligarSom");
        Assert.Contains("Som (0, 0, 0) sprite SomLigado", ligado);
        Assert.Contains("MusicaMenu playing", ligado);
    }

    [Fact]
    public void Skin_liberada_pelo_Recorde_abre_o_jogo_na_sua_cor()
    {
        // Recorde 250 unlocks Skin2 but not Skin3. Clicking the locked Skin3 keeps the menu, and
        // Skin2 opens the game with the penguin coloured (1, 1, 0).
        PlayerPrefs.SetInt("Recorde", 250);
        string menu = Digitar("wait 6");
        Assert.Contains("Skin2 (0, 0, 0) text \"Select\"", menu);
        Assert.Contains("Skin3 (0, 0, 0) text \"Blocked\"", menu);
        Assert.Contains("scene 1", Digitar("click Selecao ClickSelect3"));
        Assert.Contains("Pinguim (0, 0.5, -60) colour (1, 1, 0)", Digitar("click Selecao ClickSelect2"));
    }

    [Fact]
    public void Play_abre_uma_corrida_nova_e_Quit_encerra_o_programa()
    {
        // Play must reset the game-over flag and the speed (back to 14) that GameOver left behind.
        GerenciarVariavel.GameOver();
        string jogo = Digitar("wait 6", "click Play OpenGame");
        Assert.Contains("scene 2", jogo);
        Assert.Contains("Pinguim (0, 0.5, -60)", jogo);
        Assert.False(GerenciarVariavel.isGameOver);
        Assert.Equal(14, GerenciarVariavel.velocidadeJogo);

        StringWriter saida = new StringWriter();
        Console.SetOut(saida);
        // Host.Main reads these commands from standard input. After QuitGame sets quitRequested,
        // the Play click that follows must not reach scene 2.
        Console.SetIn(new StringReader("wait 6\nclick Quit QuitGame\nclick Play OpenGame\n"));
        Host.Main();
        Assert.True(Application.quitRequested);
        Assert.DoesNotContain("scene 2", saida.ToString());
    }

    [Fact]
    public void Teclas_mudam_de_faixa_pulam_e_deslizam()
    {
        Digitar("wait 6", "click Play OpenGame", "key RIGHT", "wait 0.4");
        Assert.Equal(1, Posicao("Pinguim").x);
        Digitar("key LEFT", "wait 0.4");
        Assert.Equal(0, Posicao("Pinguim").x);
        // A jump started in the right lane rises above 1 within 0.3 s and is back at ground height
        // 0.5 one second later.
        Digitar("key RIGHT", "wait 0.4", "key UP", "wait 0.3");
        Assert.True(Posicao("Pinguim").y > 1);
        Digitar("wait 1");
        Assert.Equal(0.5f, Posicao("Pinguim").y);
        Digitar("key DOWN");
        Assert.True(GameObject.Find("Pinguim").GetComponent<Animator>().GetBool("Deslizar"));
    }

    [Fact]
    public void Pista_rola_na_velocidade_do_jogo_e_recicla_o_que_passa()
    {
        Digitar("wait 6", "click Play OpenGame", "key LEFT", "wait 1");
        // The camera and the shark follow the penguin into the left lane.
        Assert.True(Posicao("Main Camera").x < -0.9f);
        Assert.True(Posicao("Tubarao").x < 0);
        GameObject chao = PlayerLoop.ActiveObjects().First(o => o.GetComponent<ChaoMovimento>() != null);
        GameObject peixe = GameObject.Find("Peixe(Clone)");
        float z = chao.transform.position.z;
        string antes = Digitar("key RIGHT", "key RIGHT", "wait 0.5");
        // After 0.5 s of waiting, the ground piece is expected about 14 × 0.54 = 7.56 units
        // nearer, checked to one decimal.
        Assert.Equal(z - 14 * 0.54f, chao.transform.position.z, 1);
        Assert.Contains(PlayerLoop.ActiveObjects(), o => o.name == "ParedeGelo" && o.transform.position.z > -20);
        string depois = Digitar("wait 6");
        // A destroyed object tests as false, so by now both the ground piece and the fish have
        // been removed.
        Assert.False(chao);
        Assert.False(peixe);
        // The printed texture offset changes between the two outputs, so the track surface
        // scrolls.
        Assert.NotEqual(Regex.Match(antes, "offset .*").Value, Regex.Match(depois, "offset .*").Value);
    }

    [Fact]
    public void Distancia_cresce_peixe_vale_5_e_recorde_batido_e_salvo()
    {
        Digitar("wait 6", "click Play OpenGame", "key RIGHT", "wait 1");
        int metros = int.Parse(Texto("Metros").Replace("Distance: ", ""));
        // Speed 14 adds 4 about every 0.1 s.
        Assert.InRange(metros, 4 * 8, 4 * 10);
        Digitar("wait 10");
        Assert.True(int.Parse(Texto("Metros").Replace("Distance: ", "")) > metros);
        int pontos = int.Parse(Texto("Pontos"));
        Assert.True(pontos > 0);
        // Each fish is worth 5, so the points are a multiple of 5. Because Recorde started at 0,
        // every score beats it and is saved.
        Assert.Equal(0, pontos % 5);
        Assert.Equal(pontos, PlayerPrefs.GetInt("Recorde"));
    }

    [Fact]
    public void Batida_para_o_mundo_mostra_game_over_anuncio_e_mordida()
    {
        // With no input, the penguin hits an obstacle within 3 s of play.
        string batida = Digitar("wait 6", "click Play OpenGame", "wait 3");
        Assert.Contains("GameOver (0, 0, 0) text \"Game Over\"", batida);
        Assert.Contains("Menu (0, 0, 0)", batida);
        Assert.Contains("Voltar (0, 0, 0)", batida);
        Assert.Contains("MusicaJogo stopped", batida);
        Assert.Contains("Batida playing", batida);
        Assert.NotEqual(3, Posicao("Main Camera").y);
        Vector3 parede = Posicao("ParedeGelo");
        Assert.Contains("[Ad shown]", Digitar("wait 1.2"));
        // The ice wall has not moved while the ad was shown, so the world stays stopped after the
        // crash.
        Assert.Equal(parede, Posicao("ParedeGelo"));
        string mordida = Digitar("wait 1");
        Assert.Contains("Mordida playing", mordida);
        Assert.DoesNotContain("Pinguim", mordida);

        string outra = Digitar("click Voltar OpenGame");
        Assert.Contains("Pinguim (0, 0.5, -60)", outra);
        Assert.DoesNotContain("Game Over", outra);
        // Waits up to 30 s for the new run to end before its Menu button is clicked.
        for (int i = 0; i < 60 && !GerenciarVariavel.isGameOver; i++)
        {
            Digitar("wait 0.5");
        }
        Assert.Contains("scene 1", Digitar("click Menu OpenGame"));
    }

    [Fact]
    public void Pausa_para_o_tempo_e_os_tres_sons()
    {
        string pausa = Digitar("wait 6", "click Play OpenGame", "key UP", "click Pausa Pausar");
        Assert.Contains("Pausa (0, 0, 0) sprite Continuar", pausa);
        Assert.Contains("MusicaJogo paused", pausa);
        Assert.Contains("Pulo paused", pausa);
        Assert.Contains("Tubarao paused", pausa);
        Vector3 parede = Posicao("ParedeGelo");
        Digitar("wait 1");
        // The ice wall does not move during a second of pause, and it moves again within 0.1 s of
        // unpausing.
        Assert.Equal(parede, Posicao("ParedeGelo"));
        string volta = Digitar("click Pausa Pausar", "wait 0.1");
        Assert.Contains("Pausa (0, 0, 0) sprite Pausar", volta);
        Assert.Contains("MusicaJogo playing", volta);
        Assert.Contains("Pulo playing", volta);
        Assert.Contains("Tubarao playing", volta);
        Assert.NotEqual(parede, Posicao("ParedeGelo"));
    }
}
