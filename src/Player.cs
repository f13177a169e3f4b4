/*
 * Player controller for a three-lane runner. Arrow keys or swipes from DirecaoToque move a target
 * position one unit left or right, within x -1 to 1. They can also raise the target two units for
 * a jump or trigger a slide, and Mover eases the transform toward the target each frame. Touching
 * a fish adds score. Touching an obstacle shakes the camera, ends the game through
 * GerenciarVariavel, shows the game-over UI and, once an ad is ready, shows it a second later. The
 * static isPulando flag blocks a second jump until Mover sees the landing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Collections;

public class Player : MonoBehaviour
{

    public static bool isPulando;
    public static bool isDeslizando;
    public Text gameOver;
    public Button menu;
    public Button voltar;
    public AudioClip audioClip;
    public AudioClip pulo;
    public AudioClip somBatendo;
    public AudioSource somCenario;
    private DirecaoToque direcaoToque;
    private Animator animator;
    private CameraScript cameraScript;
    private Vector3 targetPosition;
    private float yInicial;
    private AudioSource audio;

    void Start()
    {

        cameraScript = GameObject.Find("Main Camera").GetComponent<CameraScript>();
        direcaoToque = GetComponent<DirecaoToque>();
        animator = GetComponent<Animator>();
        targetPosition = transform.position;
        yInicial = transform.position.y;
        gameOver.enabled = false;
        menu.gameObject.SetActive(false);
        voltar.gameObject.SetActive(false);
        audio = GetComponent<AudioSource>();

    }

    void Update()
    {

        Mover();

        if (GerenciarVariavel.isGameOver)
        {
            // While the game is over, distance and score are reset every frame and input is
            // ignored.
            Pontucao.ZerarMetros(0,0);
        }
        else
        {
            DirecaoMovimento();
        }

    }

    void DirecaoMovimento()
    {
        // Read every frame, so a swipe is used up even when pause or lane limits stop it from
        // acting.
        DirecaoToque.DirecaoToqueEnum dir = direcaoToque.GetSwipeDirection();

        // Neither the arrow key nor the swipe moves the penguin while paused.
        if ((Input.GetKeyDown(KeyCode.RightArrow) || dir == DirecaoToque.DirecaoToqueEnum.Direita) && !SistemaPause.isPause)
        {
            animator.SetBool("AndarDir", true);
            // Both the current x and the target x are checked. From x 0 the target becomes 1, and
            // a second press during that move is refused because the target is no longer below 1.
            if (transform.position.x < 1 && targetPosition.x < 1)
                targetPosition += Vector3.right;
        }
        else if ((Input.GetKeyDown(KeyCode.LeftArrow) || dir == DirecaoToque.DirecaoToqueEnum.Esquerda) && !SistemaPause.isPause)
        {
            animator.SetBool("AndarEsq", true);
            if (transform.position.x > -1 && targetPosition.x > -1)
                targetPosition += Vector3.left;
        }
        if (Input.GetKeyDown(KeyCode.UpArrow) || dir == DirecaoToque.DirecaoToqueEnum.Cima)
        {
            if (!isPulando && !SistemaPause.isPause)
            {
                animator.SetBool("Pulo", true);
                // Two units up. Mover sends the target back down once the peak is reached exactly.
                targetPosition += Vector3.up + Vector3.up;
                isPulando = true;
                audio.clip = pulo;
                audio.Play();

            }
        }
        if ((Input.GetKeyDown(KeyCode.DownArrow) || dir == DirecaoToque.DirecaoToqueEnum.Baixo) && !SistemaPause.isPause)
        {
            animator.SetTrigger("Deslizar");
        }

    }

    void Mover()
    {
        if (transform.position != targetPosition)
        {
            // MoveTowards never overshoots, so the position lands exactly on the target, which the
            // exact y comparisons below rely on.
            transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * 3.5f);
        }
        else
        {
            animator.SetBool("AndarEsq", false);
            animator.SetBool("AndarDir", false);
        }
        // At the peak the target drops two units, which starts the fall.
        if (transform.position.y == 2 + yInicial)
        {
            targetPosition += Vector3.down + Vector3.down;
            animator.SetBool("Pulo", false);
        }
        // Landing clears isPulando so the next jump is allowed.
        if (transform.position.y == yInicial && isPulando)
        {
            isPulando = false;
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "PeixeItem")
        {
            // Each fish adds 5 points before the item is removed.
            Pontucao.Pontos(5);
            Destroy(col.gameObject);
            audio.clip = audioClip;
            audio.Play();
        }
        if (col.tag == "Obstaculo")
        {
           Morrer();
        }
    }

    void Morrer()
    {
        cameraScript.ScreenShake(0.3f, 0.1f);
        animator.SetTrigger("HitBody");
        // Pulls the target back to ground height and two units toward -z.
        targetPosition = new Vector3(transform.position.x, yInicial, transform.position.z - 2);
        gameOver.enabled = true;
        GerenciarVariavel.GameOver();
        // Adding 0 leaves the score as it is but rewrites the score text.
        Pontucao.Pontos(0);
        menu.gameObject.SetActive(true);
        voltar.gameObject.SetActive(true);
        audio.clip = somBatendo;
        somCenario.Stop();
        audio.Play();

        StartCoroutine(ShowAdWhenReady(1));

    }

     IEnumerator ShowAdWhenReady(float time){
        
        while (!Advertisement.IsReady())
        {
            yield return null;
        }

        // Readiness is awaited first and then the delay, so with time 1 the ad shows at least one
        // second after it becomes ready.
        yield return new WaitForSeconds(time);

        Advertisement.Show();
     }
}
