using UnityEngine;

/// <summary>
/// Turns a mouse or single-touch drag into one of four directions. Each press yields at most one
/// direction, because a new direction needs a new button-down.
/// </summary>
public class DirecaoToque : MonoBehaviour
{

    /// <summary>
    /// Screen width is divided by this to get the minimum drag length; a higher value accepts
    /// shorter drags.
    /// </summary>
    float fSensitivity = 15f; //recebe o valor Sensitivity
    float fInitialX; // armazena o valor inicial da Posição Horizontal do Mouse
    float fInitialY; // armazena o valor inicial da Posição Vertical do Mouse
    float fFinalX; // armazena o  valor final da Posição Horizontal do Mouse
    float fFinalY; // armazena o  valor final da Posição Vertical do Mouse
    float inputX; // armazena o valor da Posição Horizontal do Mouse
    float inputY; // armazena o valor da Posição Vertical do Mouse
    float slope; // armazena o valor da inclinação
    float fDistance; // armazena o valor da distancia do Drag
    /// <summary>
    /// 0 means idle, 1 means tracking a press, 2 means a direction was found. State 2 is cleared in
    /// the same frame.
    /// </summary>
    int iTouchStateFlag; // controla se o Toque é Valido
    DirecaoToqueEnum sSwipeDirection; // recebe o enum com a enumeração das varias Direções

    void Start()
    {
        fInitialX = 0.0f;
        fInitialY = 0.0f;
        fFinalX = 0.0f;
        fFinalY = 0.0f;
        inputX = 0.0f;
        inputY = 0.0f;
        iTouchStateFlag = 0; // Seta a FLag como 0
        sSwipeDirection = DirecaoToqueEnum.Null;
      
    }

    // Update is called once per frame
    void Update()
    {

        // Quando o Botão do Mouse é precionado pela primeira vez
        // O status da Flag = 0 / Não houve Toque
        if (iTouchStateFlag == 0 && Input.GetMouseButtonDown(0))
        {
          
            fInitialX = Input.mousePosition.x; // A Posição Horizontal do Mouse é armazenada em fInitialX
            fInitialY = Input.mousePosition.y; // A Posição Vertical do Mouse é armazenada em fInitialY
            sSwipeDirection = DirecaoToqueEnum.Null;
            iTouchStateFlag = 1; // Seta a Flag com valor 1 para "Toque Iniciado"
        }



        // Enquanto o Toque iniciado está em andamento
        if (iTouchStateFlag == 1)
        {
        
            // A Posição Horizontal do mouse é armazenada em fFinalX
            // A Posição Vertical do mouse é armazenada em fFinalY
            fFinalX = Input.mousePosition.x;
            fFinalY = Input.mousePosition.y;
            // Atribui a sSwipeDirection a Direção que o Usuario Realiza o toque
            
            sSwipeDirection = SwipeDirection();

            // Se o a Direção do Toque foi valido, seta o Status do Toque para 2 "Toque Relizado"
            if (sSwipeDirection != DirecaoToqueEnum.Null)
            {
                iTouchStateFlag = 2;
            }
        }

        // Se o Toque for Valido ou o Botão for Solto, Reseta a Flag
        if (iTouchStateFlag == 2 || Input.GetMouseButtonUp(0))
        {
            // State 2 never lasts past this frame. State 0 reacts only to GetMouseButtonDown, so
            // holding and dragging further gives nothing more.
            iTouchStateFlag = 0;
        }     
    }

    // Retorna o valor da Direção do Toque
    public DirecaoToqueEnum GetSwipeDirection()
    {

        // Reading consumes the direction, so a second call before the next swipe returns Null.
        if (sSwipeDirection != DirecaoToqueEnum.Null)
        {
            DirecaoToqueEnum dDirectionTmp = sSwipeDirection;
            sSwipeDirection = DirecaoToqueEnum.Null;
            return dDirectionTmp;
        }
        return DirecaoToqueEnum.Null;
    }

    // retorna a Direção do Toque
    DirecaoToqueEnum SwipeDirection()
    {
        inputX = fFinalX - fInitialX; // inputX = ao valor de fFinalX menos o valor de fInitialX
        inputY = fFinalY - fInitialY; // inputY = ao valor de fFinalY menos o valor de fInitialY
        // inputX of 0 gives ±Infinity, which still passes the slope > 1 and slope < -1 tests
        // below. Both deltas being 0 is already caught by the distance check.
        slope = inputY / inputX; // inclinação da reta dos dois pontos

        // Same as the length of (inputX, inputY).
        fDistance = Mathf.Sqrt(Mathf.Pow(fFinalY - fInitialY, 2f) + Mathf.Pow(fFinalX - fInitialX, 2f)); // verifica a distancia total do Toque

        // Verifica se a distancia do Toque é significativa
        if (fDistance <= Screen.width / fSensitivity)
        {
            return DirecaoToqueEnum.Null;
        }
        // Steeper than 45 degrees counts as vertical and shallower as horizontal. Exactly 45
        // degrees (|slope| == 1) matches no branch and returns Null.
        if (inputX >= 0.0f && inputY > 0.0f && slope > 1.0f)
        {
            return DirecaoToqueEnum.Cima;
        }
        else if (inputX <= 0.0f && inputY > 0.0f && slope < -1.0f)
        {
            return DirecaoToqueEnum.Cima;
        }
        else if (inputX > 0.0f && inputY >= 0.0f && slope < 1.0f && slope >= 0.0f)
        {
            return DirecaoToqueEnum.Direita;
        }
        else if (inputX > 0.0f && inputY <= 0.0f && slope > -1.0f && slope <= 0.0f)
        {
            return DirecaoToqueEnum.Direita;
        }
        else if (inputX < 0.0f && inputY >= 0.0f && slope > -1.0f && slope <= 0.0f)
        {
            return DirecaoToqueEnum.Esquerda;
        }
        else if (inputX < 0.0f && inputY <= 0.0f && slope >= 0.0f && slope < 1.0f)
        {
            return DirecaoToqueEnum.Esquerda;
        }
        else if (inputX >= 0.0f && inputY < 0.0f && slope < -1.0f)
        {
            return DirecaoToqueEnum.Baixo;
        }
        else if (inputX <= 0.0f && inputY < 0.0f && slope > 1.0f)
        {
            return DirecaoToqueEnum.Baixo;
        }
        else
        {
            return DirecaoToqueEnum.Null;
        }
    }

    // Enum que recebe todas as Direçãoes dos Toques
    public enum DirecaoToqueEnum
    {
        Null,
        Baixo,
        Cima,
        Direita,
        Esquerda 
    };
}
