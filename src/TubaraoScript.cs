using UnityEngine;

public class TubaraoScript : MonoBehaviour {

	public Animator anim;
	public GameObject player;
	Vector3 direita;
	Vector3 esquerda;
	Vector3 posicaoMorderPinguim;
	bool pegouPos;
	AudioSource audio;
	public AudioClip somTubarao;

	// Use this for initialization
	void Start () {
		// The starting position is the right limit.
		direita = transform.position;
		esquerda = new Vector3(-6.0f, transform.position.y, transform.position.z);
		audio = GetComponent<AudioSource> ();

	}
	
	// Update is called once per frame
	void Update () {
		if (GerenciarVariavel.isGameOver) {
			this.PosicaoPiguimMorreu ();
			transform.position = Vector3.MoveTowards(transform.position, posicaoMorderPinguim, Time.deltaTime * 10);
			anim.SetTrigger("Morder");

		} else {
			// A player exactly at x 0 leaves the shark where it is.
			if (player.transform.position.x < 0) {
				transform.position = Vector3.MoveTowards(transform.position, esquerda, Time.deltaTime * 7);
			} else if(player.transform.position.x > 0) {
				transform.position = Vector3.MoveTowards(transform.position, direita, Time.deltaTime * 7);
			}
		}
	}

	//posição que o script do jogo seta, assim a cauda do tubarão colide com o personagem e não a cabeça
	void PosicaoPiguimMorreu () {
		// Called every frame during game over, so the target tracks the penguin; with the penguin
		// at x 2 the shark heads for x 3.5.
		posicaoMorderPinguim  = new Vector3(player.transform.position.x + 1.5f, player.transform.position.y, -61);
		pegouPos = true;
	}

    //desativa o personagem
	void PinguimMorrer (){

		player.gameObject.SetActive(false);
	}

	void TocarSom() {
		audio.clip = somTubarao;
		audio.Play ();
	}
}
