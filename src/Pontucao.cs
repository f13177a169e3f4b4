/*
 * Keeps distance and score in statics shared by all instances, and saves a new high score to
 * PlayerPrefs. Every tenth of a second, distance grows by a third of the game speed, truncated.
 * Each time distance passes a doubling threshold, game speed rises by one. Pontos and ZerarMetros
 * are static, so Player can change the score without holding a reference.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Instances share statics. The one tagged Metros supplies the distance text and counts the
/// distance, and the one tagged Pontos the score text.
/// </summary>
public class Pontucao : MonoBehaviour
{

    private static Text texto = null;
    private static Text textoScore;
    private static int score = 0;
    private static int recordePontos;
    private static int metros = 0;
    private float tempoPonto = 0;
    private int lvl = 100;
    private int qntParaAumentarDificuldade = 1000;



    void Start()
    {
        // Read only here, so the saved best is not refreshed during the run.
        recordePontos = PlayerPrefs.GetInt("Recorde");

        if (gameObject.CompareTag("Metros"))
        {
            texto = GetComponent<Text>();
        }

        if (gameObject.CompareTag("Pontos"))
        {
            textoScore = GetComponent<Text>();
        }
        
    }

    void FixedUpdate()
    {
        AtualizarRecorde();

        // AtualizarRecorde runs first, so a higher score is still saved after game over and by
        // instances of either tag.
        if (GerenciarVariavel.isGameOver || !gameObject.CompareTag("Metros")) {
            return;
        }

        tempoPonto += Time.deltaTime;

        if (tempoPonto > 0.1f) {

            tempoPonto = 0;
            // At speed 14, (int)(14/3f) adds 4 per tick, and at speed 0 it adds nothing.
            metros +=  (int) (GerenciarVariavel.velocidadeJogo/ 3f);
        }

        AumentarDificuldade();

        texto.text = "Distance: " + metros;
    }

    public static void Pontos(int pontos)
    {
        score += pontos;
        // textoScore must already be set by the Start of the instance tagged Pontos.
        textoScore.text = string.Empty + score;

    }

    public void AumentarDificuldade()
    {
        // Thresholds go 1000, 2000, 4000 and so on, at most 100 times, and each one adds 1 to game
        // speed.
        if (metros > qntParaAumentarDificuldade && lvl > 0)
        {
            GerenciarVariavel.AumentarDificuldade(1);
            qntParaAumentarDificuldade *= 2;
            lvl--;
        }
    }

    public static void ZerarMetros(int zerar, int zerarPontos)
    {
        metros = zerar;
        score = zerarPontos;
    }

    public void AtualizarRecorde()
    {
        // Because recordePontos is not updated here, the write repeats every step while the score
        // stays above it.
        if (score > recordePontos){
            PlayerPrefs.SetInt("Recorde",score);
            PlayerPrefs.Save();
        }
    }
}
