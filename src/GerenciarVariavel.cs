/*
 * Static game state shared by spawners, movers and scoring: speed, spawn intervals and the
 * game-over flag. Inicio restores the starting values.
 */
using UnityEngine;

public static class GerenciarVariavel
{
    public static bool isGameOver;
    public static float velocidadeJogo = 14;
    public static float tempoGerarChao = 1.1f;
    public static float tempoGerarItem = 0.3f;


    public static void Inicio()
    {
        velocidadeJogo = 14f;
        tempoGerarChao = 1.1f;
        tempoGerarItem = 0.3f;
        isGameOver = false;
    }

    public static void AumentarDificuldade(int vel)
    {
        // This keeps ground spacing constant as speed rises. At speed 14 and 1.1 s, adding 1 gives
        // 14*1.1/15 ≈ 1.027 s, so speed times interval stays 15.4. It must run before the speed is
        // changed.
        tempoGerarChao = (velocidadeJogo * tempoGerarChao) / (velocidadeJogo + vel);
        velocidadeJogo += vel;
    }

    public static void GameOver()
    {
        velocidadeJogo = 0;
        isGameOver = true;
    }
}
