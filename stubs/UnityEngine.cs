// Stand-in for the Unity engine (UnityEngine): its objects and components, and the player loop
// that runs a scene's frames, as much as the game's scripts call and the host needs. Not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destruido;

        /// <summary>
        /// An object tests false once it is destroyed.
        /// </summary>
        public static implicit operator bool(Object objeto)
        {
            return !ReferenceEquals(objeto, null) && !objeto.destruido;
        }

        /// <summary>
        /// The object leaves at the end of the frame.
        /// </summary>
        public static void Destroy(Object objeto)
        {
            PlayerLoop.destruir.Add(objeto);
        }

        /// <summary>
        /// A copy of the object and its components with their field values, put into the scene.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copia = new GameObject(original.name + "(Clone)");
            copia.tag = original.tag;
            copia.layer = original.layer;
            copia.componentes.Clear();
            foreach (Component componente in original.componentes)
            {
                Component novo = (Component)componente.MemberwiseClone();
                novo.gameObject = copia;
                if (novo is Behaviour behaviour)
                {
                    behaviour.iniciado = false;
                }
                copia.componentes.Add(novo);
            }
            copia.transform = copia.GetComponent<Transform>();
            copia.transform.position = position;
            copia.transform.rotation = rotation;
            return copia;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf = true;
        public Transform transform;
        internal readonly List<Component> componentes = new List<Component>();

        public GameObject(string name) : this(name, true)
        {
        }

        GameObject(string name, bool naCena)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (naCena)
            {
                PlayerLoop.objetos.Add(this);
            }
        }

        /// <summary>
        /// A prefab: an object outside the scene, which gets no messages and Find doesn't see.
        /// </summary>
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, false);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes here, whereas Unity also sends OnEnable or OnDisable and
            // deactivates the object's children.
            activeSelf = value;
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T componente = new T();
            componente.gameObject = this;
            componentes.Add(componente);
            return componente;
        }

        public T GetComponent<T>() where T : Component
        {
            return componentes.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : Component
        {
            return componentes.OfType<T>().ToArray();
        }

        /// <summary>
        /// Calls the named method on each behaviour of this object.
        /// </summary>
        public void SendMessage(string methodName, params object[] args)
        {
            // A method that no behaviour has is skipped silently here, whereas Unity's default
            // logs an error when a message finds no receiver.
            foreach (Behaviour behaviour in GetComponents<Behaviour>())
            {
                PlayerLoop.Enviar(behaviour, methodName, args);
            }
        }

        public static GameObject Find(string name)
        {
            return PlayerLoop.ActiveObjects().FirstOrDefault(o => o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // An unknown tag gives null in this stub, whereas Unity throws for a tag that is not
            // defined.
            return PlayerLoop.ActiveObjects().FirstOrDefault(o => o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public bool CompareTag(string tag)
        {
            return gameObject.CompareTag(tag);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool iniciado;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.Avancar(new PlayerLoop.Rotina { dono = this, passos = routine });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            PlayerLoop.invocacoes.Add(new PlayerLoop.Invocacao { dono = this, metodo = methodName, proximo = Time.time + time, intervalo = repeatRate });
        }

        public void CancelInvoke()
        {
            PlayerLoop.invocacoes.RemoveAll(i => i.dono == this);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float segundos;

        public WaitForSeconds(float seconds)
        {
            segundos = seconds;
        }
    }

    public enum Space
    {
        World,
        Self
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        /// <summary>
        /// Positions are kept in world space, so setting the parent keeps them.
        /// </summary>
        public Transform parent;

        /// <summary>
        /// relativeTo is ignored and the step is always along world axes, whereas with Space.Self
        /// Unity turns the step by the object's rotation.
        /// </summary>
        public void Translate(float x, float y, float z, Space relativeTo)
        {
            position = position + new Vector3(x, y, z);
        }
    }

    /// <summary>
    /// A box of the given size around the object's position (moved by center).
    /// </summary>
    public class Collider : Behaviour
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Toca(Collider outro)
        {
            Vector3 a = transform.position + center;
            Vector3 b = outro.transform.position + outro.center;
            // Boxes here are axis-aligned and ignore rotation and scale, unlike Unity's
            // BoxCollider.
            return Math.Abs(a.x - b.x) * 2 < size.x + outro.size.x
                && Math.Abs(a.y - b.y) * 2 < size.y + outro.size.y
                && Math.Abs(a.z - b.z) * 2 < size.z + outro.size.z;
        }
    }

    public class Material
    {
        public Color color = new Color(1, 1, 1);
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Behaviour
    {
        /// <summary>
        /// Instantiate copies the Renderer memberwise, so a clone shares this Material with the
        /// prefab and the other clones, whereas in Unity material gives each renderer its own copy.
        /// </summary>
        public Material material = new Material();
    }

    /// <summary>
    /// A blank placeholder with a name.
    /// </summary>
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    /// <summary>
    /// A blank placeholder with a name.
    /// </summary>
    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public string state = "stopped";

        public void Play()
        {
            state = "playing";
        }

        public void Stop()
        {
            state = "stopped";
        }

        public void Pause()
        {
            if (state == "playing")
            {
                state = "paused";
            }
        }

        public void UnPause()
        {
            if (state == "paused")
            {
                state = "playing";
            }
        }
    }

    /// <summary>
    /// Bools and triggers. A clip's events, set by the scene, call the named methods on this
    /// object once, that many seconds after the trigger is first set.
    /// </summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parametros = new Dictionary<string, bool>();
        readonly Dictionary<string, float> disparos = new Dictionary<string, float>();
        readonly List<(string gatilho, float segundos, string metodo)> eventos = new List<(string, float, string)>();

        public void SetBool(string name, bool value)
        {
            parametros[name] = value;
        }

        public bool GetBool(string name)
        {
            return parametros.TryGetValue(name, out bool valor) && valor;
        }

        public void SetTrigger(string name)
        {
            // A trigger stays true here until SetBool clears it, and TryAdd keeps the first time,
            // so setting it again replays no events; Unity resets a trigger once a transition uses
            // it.
            parametros[name] = true;
            disparos.TryAdd(name, Time.time);
        }

        public void AddEvent(string trigger, float seconds, string methodName)
        {
            eventos.Add((trigger, seconds, methodName));
        }

        void Update()
        {
            foreach (var evento in eventos.ToList())
            {
                if (disparos.TryGetValue(evento.gatilho, out float inicio) && Time.time >= inicio + evento.segundos)
                {
                    eventos.Remove(evento);
                    gameObject.SendMessage(evento.metodo);
                }
            }
        }
    }

    /// <summary>
    /// The open scene and one frame of messages. One frame is 0.02 s of game time.
    /// </summary>
    public static class PlayerLoop
    {
        internal class Rotina
        {
            public MonoBehaviour dono;
            public IEnumerator passos;
            public int quadro;
            public float ate;
        }

        internal class Invocacao
        {
            public MonoBehaviour dono;
            public string metodo;
            public float proximo;
            public float intervalo;
        }

        internal static readonly List<GameObject> objetos = new List<GameObject>();
        internal static readonly HashSet<Object> destruir = new HashSet<Object>();
        internal static readonly List<Invocacao> invocacoes = new List<Invocacao>();
        static readonly List<Rotina> rotinas = new List<Rotina>();
        static HashSet<(Collider, Collider)> tocando = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();
        static int frameCount;
        internal static int cenaPedida = -1;
        public static int scene = -1;
        /// <summary>
        /// The host builds the scene of this number.
        /// </summary>
        public static Action<int> buildScene;

        /// <summary>
        /// A new start of the program: no scene, no time, no services.
        /// </summary>
        public static void Reset()
        {
            Esvaziar();
            destruir.Clear();
            frameCount = 0;
            cenaPedida = -1;
            scene = -1;
            Time.time = 0;
            Time.timeScale = 1;
            Application.quitRequested = false;
            Advertisements.Advertisement.iniciado = false;
            Advertisements.Advertisement.open = null;
            Social.Active = null;
            GooglePlayGames.PlayGamesPlatform.Instance = null;
            MobileNativeRateUs.open = null;
        }

        /// <summary>
        /// All objects of the current scene go and the host builds the new one.
        /// </summary>
        public static void LoadScene(int numero)
        {
            Esvaziar();
            scene = numero;
            buildScene(numero);
        }

        static void Esvaziar()
        {
            foreach (GameObject objeto in objetos)
            {
                objeto.destruido = true;
            }
            objetos.Clear();
            invocacoes.Clear();
            rotinas.Clear();
            tocando.Clear();
        }

        public static IEnumerable<GameObject> ActiveObjects()
        {
            return objetos.Where(o => o.activeSelf && !o.destruido).ToList();
        }

        static bool Vivo(Behaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.activeSelf && !behaviour.gameObject.destruido;
        }

        static List<Behaviour> Behaviours()
        {
            return ActiveObjects().SelectMany(o => o.componentes).OfType<Behaviour>().Where(Vivo).ToList();
        }

        internal static void Enviar(Behaviour behaviour, string mensagem, params object[] args)
        {
            if (!Vivo(behaviour))
            {
                return;
            }
            var chave = (behaviour.GetType(), mensagem);
            if (!metodos.TryGetValue(chave, out MethodInfo metodo))
            {
                metodo = chave.Item1.GetMethod(mensagem, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                metodos[chave] = metodo;
            }
            metodo?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        static void Todos(string mensagem)
        {
            foreach (Behaviour behaviour in Behaviours())
            {
                Enviar(behaviour, mensagem);
            }
        }

        internal static void Avancar(Rotina rotina)
        {
            if (rotina.passos.MoveNext())
            {
                rotina.quadro = frameCount;
                // Only WaitForSeconds is understood: any other yielded value, including a nested
                // IEnumerator, just waits one frame, where Unity would run the nested one to its
                // end.
                rotina.ate = rotina.passos.Current is WaitForSeconds espera ? Time.time + espera.segundos : 0;
                rotinas.Add(rotina);
            }
        }

        /// <summary>
        /// Runs one frame; entrada (a tap) comes after the new behaviours' Start.
        /// </summary>
        public static void Frame(Action entrada = null)
        {
            frameCount++;
            // Each frame is exactly one fixed step of 0.02 s, so FixedUpdate runs once per frame,
            // and Frame never sends Awake or OnEnable, unlike Unity.
            Time.deltaTime = 0.02f * Time.timeScale;
            Time.time += Time.deltaTime;
            List<Behaviour> novos;
            while ((novos = Behaviours().Where(b => !b.iniciado).ToList()).Count > 0)
            {
                foreach (Behaviour behaviour in novos)
                {
                    behaviour.iniciado = true;
                    Enviar(behaviour, "Start");
                }
            }
            entrada?.Invoke();
            if (Time.timeScale > 0)
            {
                Todos("FixedUpdate");
                Fisica();
            }
            Todos("Update");
            foreach (Invocacao invocacao in invocacoes.ToList())
            {
                if (invocacoes.Contains(invocacao) && Time.time >= invocacao.proximo)
                {
                    invocacao.proximo += invocacao.intervalo;
                    Enviar(invocacao.dono, invocacao.metodo);
                }
            }
            foreach (Rotina rotina in rotinas.ToList())
            {
                // Disabling the owner ends its coroutines here, whereas in Unity only deactivating
                // or destroying the object does.
                if (!Vivo(rotina.dono))
                {
                    rotinas.Remove(rotina);
                }
                else if (rotina.quadro < frameCount && Time.time >= rotina.ate)
                {
                    rotinas.Remove(rotina);
                    Avancar(rotina);
                }
            }
            Todos("LateUpdate");

            foreach (Object objeto in destruir)
            {
                objeto.destruido = true;
                objetos.Remove(objeto as GameObject);
            }
            destruir.Clear();
            Input.keyDown = null;
            Input.mouseButtonDown = false;
            Input.mouseButtonUp = false;
            if (cenaPedida >= 0)
            {
                int numero = cenaPedida;
                cenaPedida = -1;
                LoadScene(numero);
            }
        }

        /// <summary>
        /// OnTriggerEnter on the first step that two boxes overlap, OnTriggerStay on later ones.
        /// </summary>
        static void Fisica()
        {
            // Every overlapping pair gets trigger messages with no isTrigger or Rigidbody needed,
            // only the first Collider of each object counts, and no OnTriggerExit is sent; Unity
            // needs both settings and sends Exit.
            List<Collider> caixas = ActiveObjects().Select(o => o.GetComponent<Collider>()).Where(c => c != null && c.enabled).ToList();
            var agora = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < caixas.Count; i++)
            {
                for (int j = i + 1; j < caixas.Count; j++)
                {
                    Collider a = caixas[i];
                    Collider b = caixas[j];
                    if (a.gameObject.activeSelf && b.gameObject.activeSelf && a.Toca(b))
                    {
                        agora.Add((a, b));
                        string mensagem = tocando.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
                        a.gameObject.SendMessage(mensagem, b);
                        b.gameObject.SendMessage(mensagem, a);
                    }
                }
            }
            tocando = agora;
        }
    }
}
