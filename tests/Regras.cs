/*
 * These tests check the edge cases of the game's rules by typing commands through Sessao.Digitar
 * and then reading back positions, texts, PlayerPrefs and the game's statics. Most tests wait 6 s
 * to get past the splash into the menu and then click Play, so later commands act on a running
 * track. A few call game methods such as GerenciarVariavel.AumentarDificuldade or
 * Pontucao.ZerarMetros directly to force a state. Each test begins from the launch state that
 * Sessao's constructor sets.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class Regras : Sessao
{
    [Fact]
    public void Gestos_dao_as_quatro_direcoes_e_nada_quando_curtos_a_45_graus_ou_em_pausa()
    {
        Digitar("wait 6", "click Play OpenGame", "swipe 200 10", "wait 0.4");
        Assert.Equal(1, Posicao("Pinguim").x);
        // A swipe that is too short and one that is exactly diagonal both leave the penguin where
        // it was, at x 1 and ground height 0.5.
        Digitar("swipe -40 0", "swipe -100 100", "wait 0.4");
        Assert.Equal(new Vector3(1, 0.5f, -60), Posicao("Pinguim"));
        // A swipe made between the two pause clicks is dropped and does not take effect when play
        // resumes.
        Digitar("click Pausa Pausar", "swipe -200 0", "click Pausa Pausar", "wait 0.4");
        Assert.Equal(1, Posicao("Pinguim").x);
        Digitar("swipe -10 200", "wait 0.2");
        Assert.True(Posicao("Pinguim").y > 0.5f);
        Digitar("swipe 0 -200");
        Assert.True(GameObject.Find("Pinguim").GetComponent<Animator>().GetBool("Deslizar"));
        // Once the slide has had a second, a left swipe returns the penguin to the middle lane, x
        // 0.
        Digitar("wait 1", "swipe -200 0", "wait 0.4");
        Assert.Equal(0, Posicao("Pinguim").x);
    }

    [Fact]
    public void Faixas_param_nas_bordas_e_nao_ha_segundo_pulo_no_ar()
    {
        // The third RIGHT press does nothing, so from the middle lane the penguin stops at x 1.
        Digitar("wait 6", "click Play OpenGame", "key RIGHT", "key RIGHT", "wait 0.5", "key RIGHT", "wait 0.5");
        Assert.Equal(1, Posicao("Pinguim").x);
        Digitar("key UP", "wait 0.2", "key UP", "wait 1.2");
        Assert.Equal(0.5f, Posicao("Pinguim").y);
    }

    [Fact]
    public void Anuncio_nao_pronto_nao_da_peixes()
    {
        // Loads the menu scene directly, skipping the splash. The watched-ad test shows that fish
        // are added to Recorde, so Recorde staying 0 means no reward was given.
        PlayerLoop.LoadScene(1);
        GameObject.Find("Ads").GetComponent<AdsGetCoins>().ShowAd();
        Assert.False(Advertisement.IsReady());
        Assert.Equal(0, PlayerPrefs.GetInt("Recorde"));
    }

    [Fact]
    public void Skins_abrem_nos_limiares_e_fecham_abaixo_deles()
    {
        PlayerPrefs.SetInt("Recorde", 100);
        string menu = Digitar("wait 6");
        Assert.Contains("Skin1 (0, 0, 0) text \"Select\"", menu);
        Assert.Contains("Skin2 (0, 0, 0) text \"Blocked\"", menu);
        PlayerPrefs.SetInt("Recorde", 99);
        // The label is read again on the next frame, so dropping to 99 blocks Skin1 at once.
        // Clicking it then leaves the player on the menu, scene 1.
        Assert.Contains("Skin1 (0, 0, 0) text \"Blocked\"", Digitar("wait 0.1"));
        Assert.Contains("scene 1", Digitar("click Selecao ClickSelect1"));
    }

    [Fact]
    public void Dificuldade_sobe_a_velocidade_e_mantem_o_espaco_entre_chaos()
    {
        GerenciarVariavel.AumentarDificuldade(1);
        Assert.Equal(15, GerenciarVariavel.velocidadeJogo);
        // Speed goes from 14 to 15. The interval shrinks so that interval times speed stays at 14
        // × 1.1 = 15.4 units, which keeps the gap between ground pieces the same.
        Assert.Equal(14 * 1.1f / 15, GerenciarVariavel.tempoGerarChao, 5);
    }

    [Fact]
    public void Velocidade_sobe_so_ao_passar_cada_limiar_dobrado()
    {
        Digitar("wait 6", "click Play OpenGame");
        Pontucao.ZerarMetros(1001, 0);
        Digitar("wait 0.1");
        float velocidade = GerenciarVariavel.velocidadeJogo;
        Assert.Equal(15, velocidade);
        // After 1001 m gives 15, 1900 m is still below the next threshold of 2000 m, so the speed
        // holds until 2001 m gives 16.
        Pontucao.ZerarMetros(1900, 0);
        Digitar("wait 0.1");
        Assert.Equal(velocidade, GerenciarVariavel.velocidadeJogo);
        Pontucao.ZerarMetros(2001, 0);
        Digitar("wait 0.1");
        Assert.Equal(16, GerenciarVariavel.velocidadeJogo);
    }

    [Fact]
    public void Recorde_so_e_salvo_quando_batido()
    {
        PlayerPrefs.SetInt("Recorde", 100);
        Digitar("wait 6", "click Play OpenGame");
        Pontucao.Pontos(95);
        Digitar("wait 0.1");
        Assert.Equal(100, PlayerPrefs.GetInt("Recorde"));
        // Points add up: 95 does not beat the record of 100, but 95 + 10 = 105 does, so 105 is
        // saved.
        Pontucao.Pontos(10);
        Digitar("wait 0.1");
        Assert.Equal(105, PlayerPrefs.GetInt("Recorde"));
    }

    [Fact]
    public void Recusar_a_avaliacao_nao_abre_a_loja_mas_agradece()
    {
        string resposta = Digitar("wait 6", "click Google Configuracoes", "click Configuracoes AvaliarApp", "answer DECLINED");
        Assert.DoesNotContain("[URL opened]", resposta);
        Assert.Contains("[Message] Obrigado! DECLINED", resposta);
    }
}
