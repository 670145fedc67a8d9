/*
 * Moves a Rigidbody from keyboard input relative to its facing, but only while NoSolo is true,
 * which collisions with objects tagged "SOLO" set and clear. Holding either Shift key multiplies
 * speed by VelCorrer. SalvarLocalizacao stores the position in PlayerPrefs under the active
 * scene's name plus "X", "Y" and "Z", and Start restores it when the static gameplay equals 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ControleCamPos : MonoBehaviour
{
    public float Velocidade, VelCorrer;
    private Vector3 Direcao;
    private Rigidbody Rb;
    public bool NoSolo;
    private string NomeCenaAtual;
    public static int gameplay;

    private void Awake()
    {
        // Read in Awake so the key prefix is already set before Start restores a position or any
        // save runs.
        NomeCenaAtual = SceneManager.GetActiveScene().name;
    }

    void Start()
    {
        Rb = GetComponent<Rigidbody>();

        if(gameplay == 1)
        {
            // All three keys must exist; otherwise the object keeps its placed position.
            if(PlayerPrefs.HasKey(NomeCenaAtual + "X") && PlayerPrefs.HasKey(NomeCenaAtual + "Y") && PlayerPrefs.HasKey(NomeCenaAtual + "Z"))
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat(NomeCenaAtual + "X"), PlayerPrefs.GetFloat(NomeCenaAtual + "Y"), PlayerPrefs.GetFloat(NomeCenaAtual + "Z"));
            }
        }
        
    }

    void FixedUpdate()
    {
        if (NoSolo == true)
        {
            Direcao = new Vector3(Input.GetAxisRaw("Horizontal"), 0, Input.GetAxisRaw("Vertical"));
            // Input fills local X and Z; this turns it into world space so movement follows the
            // object's rotation.
            Direcao = transform.TransformDirection(Direcao);
            // Input is not normalized, so with Velocidade 5 a diagonal input of (1,0,1) gives a
            // speed of about 7.07.
            Rb.velocity = Direcao * Velocidade;

            if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
            {
                // Replaces the walking velocity, e.g. Velocidade 5 and VelCorrer 2 give 10.
                Rb.velocity = Direcao * Velocidade * VelCorrer;
            }
        }

        
    }

    public void SalvarLocalizacao()
    {
        PlayerPrefs.SetFloat(NomeCenaAtual + "X", transform.position.x);
        PlayerPrefs.SetFloat(NomeCenaAtual + "Y", transform.position.y);
        PlayerPrefs.SetFloat(NomeCenaAtual + "Z", transform.position.z);
    }

    private void OnCollisionEnter(Collision outro)
    {
        if (outro.gameObject.CompareTag("SOLO"))
        {
            NoSolo = true;
        }
    }

    private void OnCollisionExit(Collision outro)
    {
        if (outro.gameObject.CompareTag("SOLO"))
        {
            NoSolo = false;
        }
    }
}
