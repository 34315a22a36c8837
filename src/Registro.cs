/*
 * Character-creation screen. Start looks up its UI objects by name and resets the age to 17. Each
 * frame, Update repaints the skin-colour square from NadadorAgasalho.numeroPele, writes idade into
 * the Age text, shows or hides the continue button, and copies the typed name into the static
 * nome. MudarCorPele and MudarIdade are button handlers that step these values. The static idade
 * and nome outlive the scene; TerminandoProva and textojogo read nome.
 */
using UnityEngine;
using UnityEngine.UI;

public class Registro : MonoBehaviour {

    public GameObject quadradoCorPeleGO;
    public Image quadradoCorPele;

    public GameObject inputIdade;
    public static int idade;

    public GameObject btnToMenu;
            
    public GameObject textNomeGO;
    public Text textNome;
    public static string nome;



    // Use this for initialization
    void Start () {

        quadradoCorPeleGO = GameObject.Find("CorPele");
        quadradoCorPele = quadradoCorPeleGO.GetComponent<Image>();

        inputIdade = GameObject.Find("Age");

        btnToMenu = GameObject.Find("ToMenu");

        textNomeGO = GameObject.Find("TextoNome");

        textNome = textNomeGO.GetComponent<Text>();

        // This runs every time the scene starts, so the age shown always begins at 17, whatever
        // value was in idade before.
        idade = 17;
	
	}
	
	// Update is called once per frame
	void Update () {

        MudarCorDoQuadrado();

        inputIdade.GetComponent<Text>().text = idade.ToString();

        btnToMenuMethod();

        

        // The name is copied every frame, so nome holds whatever text is showing when the scene is
        // left.
        nome = textNome.text;


	}

    public void MudarCorPele()
    {

        
        // Cycles 0, 1, 2, 3 and then back to 0; each value has its colour in MudarCorDoQuadrado.
        if(NadadorAgasalho.numeroPele > 2)
        {
           // Example: 3 becomes -1 here and then 0 after the increment below.
           NadadorAgasalho.numeroPele = -1;
        }

        NadadorAgasalho.numeroPele ++ ;


    }

    /// <summary>
    /// Only values 0 to 3 have a colour; any other value leaves the square's current colour
    /// unchanged.
    /// </summary>
    public void MudarCorDoQuadrado()
    {

        if(NadadorAgasalho.numeroPele == 0)
        {
            quadradoCorPele.color = new Color32(255,209, 127, 255);

        }
        if (NadadorAgasalho.numeroPele == 1)
        {
            quadradoCorPele.color = new Color32(201, 154, 85, 255);

        }
        if (NadadorAgasalho.numeroPele == 2)
        {
            quadradoCorPele.color = new Color32(107, 82, 52, 255);

        }
        if (NadadorAgasalho.numeroPele == 3)
        {
            quadradoCorPele.color = new Color32(91, 69, 40, 255);

        }


    }


    /// <summary>
    /// Keeps idade within 17 to 40. Example: 40 becomes 41, which wraps back to 17.
    /// </summary>
    public void MudarIdade()
    {
        idade++;
        if(idade > 40)
        {
            idade = 17;
        }
        else if(idade < 17)
        {
            idade = 17;
        }

    }

    public void btnToMenuMethod()
    {
        
        

        // While the name text is empty, the button leading to Menu is hidden, so it cannot be
        // pressed with an empty name.
        if (string.IsNullOrEmpty(textNome.text))
        {
            btnToMenu.SetActive(false);

        }
        else
        {
            btnToMenu.SetActive(true);
        }

    }

    public void btnParaOMenu()
    {
        Application.LoadLevel("Menu");

    }
}
