// Builds each scene as the engine would load it: the objects that the scripts look up by name, the fields
// that the engine's Inspector would fill, and the trigger boxes and clips that the jobs need. Art is a
// blank placeholder that has only a name.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scenes that Engine.LoadScene runs. Each builder only creates objects: a new
/// GameObject adds itself to Engine.objects, so whatever a builder makes, after LoadScene has
/// cleared the list, is the loaded scene.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Must run before the first LoadScene. A name that was never registered is only logged, and
	/// the old scene stays.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene("MenuPrincipal", MenuPrincipal);
		Engine.RegisterScene("Registro", Registro);
		Engine.RegisterScene("Menu", Menu);
		Engine.RegisterScene("Shop", Shop);
		// Both training scenes share one builder, and the flag picks the script the athlete gets.
		Engine.RegisterScene("TreinoForca", () => Treino(true));
		Engine.RegisterScene("TreinoVelocidade", () => Treino(false));
		Engine.RegisterScene("Jogo", Jogo);
	}

	static void MenuPrincipal()
	{
		GameObject menu = Obj("MenuPrincipal");
		// RunFrame goes through objects, and through each object's components, in the order they
		// were added. So MenuPrincipal's Awake runs before AdMob's and PlayUntyAds', and the same
		// holds for Start.
		menu.AddComponent<MenuPrincipal>();
		menu.AddComponent<AdMob>();
		menu.AddComponent<PlayUntyAds>();
	}

	static void Registro()
	{
		Obj("Registro").AddComponent<Registro>();
		Obj("CorPele").AddComponent<Image>();
		Obj("Age").AddComponent<Text>();
		// The button has no click handler. A press command calls a script method directly, so this
		// only makes show print "button".
		Obj("ToMenu").AddComponent<Button>();
		Obj("TextoNome").AddComponent<Text>();
	}

	static void Menu()
	{
		GameObject menuCanvas = Obj("MenuCanvas");
		// These texts are children of MenuCanvas. Deactivating it hides them from show and from
		// GameObject.Find, which skips inactive objects.
		foreach (string name in new[] { "Force", "Resistence", "Alegria", "MedalhaOuro", "MedalhaPrata", "MedalhaBronze", "Nivel", "MelhorTempo", "Idade" })
			Obj(name, menuCanvas).AddComponent<Text>();
		Obj("AlegriaImagem", menuCanvas).AddComponent<Image>();
		Obj("QualCompeticao", menuCanvas).AddComponent<Image>();

		GameObject menuGO = Obj("Menu");
		// Added before Menu, so Player's Awake and Start run before Menu's in the first frame.
		menuGO.AddComponent<Player>();
		Menu menu = menuGO.AddComponent<Menu>();
		menu.menuCanvas = menuCanvas;
		menu.calendarioCanvas = Obj("CalendarioCanvas");
		menu.canvasCaridade = Obj("CaridadeCanvas");
		menu.menuExit = Obj("MenuExit");
		// Five sprites, in the same order as the tiers of the calendar buttons built below.
		menu.atualTextureCompeticao = Sprites("A4", "A3", "A2", "A1", "S");
		menu.statusAlegriaTexture = Sprites("Triste", "Normal", "Feliz");
		menuGO.AddComponent<SaveGame>();
		Obj("Particle System").AddComponent<ParticleSystem>();

		GameObject fadeGO = Obj("Fade");
		fadeGO.AddComponent<Image>();
		Animator fade = fadeGO.AddComponent<Animator>();
		fade.SetInteger("state", 0);
		// Fadein holds the same Animator whose "state" was just set to 0.
		fadeGO.AddComponent<Fadein>().fade = fade;

		// The week bar is tall enough to reach every row, and narrow enough to touch only its column.
		Obj("Calendario", menu.calendarioCanvas).AddComponent<Calendario>();
		Obj("Dias", menu.calendarioCanvas).AddComponent<Text>();
		GameObject barra = Obj("BtnBarra", menu.calendarioCanvas);
		barra.AddComponent<Colisao2d>();
		// With the bar at x -193 and width 10, a button of width 10 touches it only when their x
		// values differ by less than (10+10)/2 = 10.
		barra.AddComponent<BoxCollider2D>().size = new Vector2(10, 400);
		barra.transform.localPosition = new Vector3(-193, -27, 0);
		foreach (string tier in new[] { "4", "3", "2", "1", "S" })
		{
			// A button's tag is "btn" plus its tier, for example btnS or btn4. Its name is BtnA4
			// to BtnA1, or BtnS.
			GameObject botao = Obj(tier == "S" ? "BtnS" : "BtnA" + tier, menu.calendarioCanvas, "btn" + tier);
			botao.AddComponent<Button>();
			botao.AddComponent<BoxCollider2D>().size = new Vector2(10, 20);
			// At x -500 each button is 307 from the bar, so no trigger fires until a script moves
			// it. In the bar's column it overlaps while y is between -237 and 183, that is, -27
			// plus or minus (400+20)/2. Colisao2d then gets OnTriggerStay2D in each frame and
			// OnTriggerExit2D once the overlap ends.
			botao.transform.localPosition = new Vector3(-500, 0, 0);
		}
	}

	static void Shop()
	{
		GameObject canvasShop = Obj("CanvasShop");
		Obj("Points", canvasShop).AddComponent<Text>();
		Text dinheiro = Obj("Dinheiro", canvasShop).AddComponent<Text>();
		// Range(1, 8) makes Uniforme1 to Uniforme8, so uniformes[0] is Uniforme1.
		Button[] uniformes = Enumerable.Range(1, 8).Select(i => Obj("Uniforme" + i, canvasShop).AddComponent<Button>()).ToArray();
		// The suits above the first two start locked: the shop only ever unlocks them by level.
		foreach (Button uniforme in uniformes.Skip(2))
			uniforme.interactable = false;

		GameObject canvasGolden = Obj("CanvasGolden");
		GoldenTicket golden = Obj("GoldenTicket", canvasGolden).AddComponent<GoldenTicket>();
		golden.goldenCanvas = canvasGolden;
		golden.shopCanvas = canvasShop;
		// The type command reaches Codigo through GameObject.Find. While CanvasGolden is inactive,
		// it answers "no text Codigo".
		golden.input = Obj("Codigo", canvasGolden).AddComponent<Text>();
		GameObject enter = Obj("Enter", canvasGolden);
		golden.enter = enter.AddComponent<Button>();
		// Enter carries both a Button and an Image, each handed over as its own field.
		golden.enterImage = enter.AddComponent<Image>();

		GameObject nadadorRoupa = Obj("NadadorRoupa");
		NadadorAgasalho agasalho = nadadorRoupa.AddComponent<NadadorAgasalho>();
		// Eight textures for each suit array, one for each Uniforme button, named Agasalho0 to
		// Agasalho7 and Calca0 to Calca7.
		agasalho.ArrayAgasalho = Textures("Agasalho", 8);
		agasalho.ArrayCalça = Textures("Calca", 8);
		agasalho.ArrayPele = Textures("Pele", 4);
		// Three blank materials, white with no texture. Show lists them after "wears" only once a
		// script sets a texture or a non-white color.
		Obj("Body", nadadorRoupa).AddComponent<Renderer>().materials = Materials(3);

		GameObject nadadorSemRoupa = Obj("NadadorSemRoupa");
		PlayerNadador nadador = nadadorSemRoupa.AddComponent<PlayerNadador>();
		nadador.ArrayPele = Textures("Pele", 4);
		nadador.ArrayShorts = Textures("Shorts", 8);
		Obj("Shorts", nadadorSemRoupa).AddComponent<Renderer>().materials = Materials(2);

		// Shop is created last, so its fields point at objects that already exist. Its Awake runs
		// after those of NadadorAgasalho and PlayerNadador.
		Shop shop = Obj("Shop").AddComponent<Shop>();
		shop.canvasShop = canvasShop;
		shop.canvasGolden = canvasGolden;
		shop.nadadorRoupa = nadadorRoupa;
		shop.nadadorSemRoupa = nadadorSemRoupa;
		shop.txtDinheiro = dinheiro;
		shop.btnUniforme1 = uniformes[0];
		shop.btnUniforme2 = uniformes[1];
		shop.btnUniforme3 = uniformes[2];
		shop.btnUniforme4 = uniformes[3];
		shop.btnUniforme5 = uniformes[4];
		shop.btnUniforme6 = uniformes[5];
		shop.btnUniforme7 = uniformes[6];
		shop.btnUniforme8 = uniformes[7];
	}

	/// <summary>
	/// The strength (musculação) or the speed (esteira) training.
	/// </summary>
	static void Treino(bool musculacao)
	{
		GameObject roteiroGO = Obj("RoteiroTreinos");
		RoteiroTreinos roteiro = roteiroGO.AddComponent<RoteiroTreinos>();
		roteiro.arrayContagem = Sprites("3", "2", "1");
		roteiro.clicks = roteiroGO.AddComponent<AudioSource>();
		// Two AudioSources sit on one object. GetComponent would return only clicks, so each
		// source goes to its own field.
		roteiro.bii = roteiroGO.AddComponent<AudioSource>();
		Obj("CanvasTutorial");
		GameObject canvasTreino = Obj("CanvasTreino");
		Obj("Sequencias", canvasTreino).AddComponent<Text>();
		// sizeDelta starts at zero, and show prints it as "size".
		RectTransform barraForca = Obj("BarraForca", canvasTreino).AddComponent<RectTransform>();
		GameObject canvasPosTreino = Obj("CanvasPosTreino");
		foreach (string name in new[] { "Adquirido", "Series", "Total" })
			Obj(name, canvasPosTreino).AddComponent<Text>();
		// No sprite is set, so show prints "sprite" with an empty name until a script sets one.
		Obj("Contagem").AddComponent<SpriteRenderer>();

		GameObject atleta = Obj("Atleta");
		if (musculacao)
		{
			Sistemamusculacao sistema = atleta.AddComponent<Sistemamusculacao>();
			sistema.animationPlayer = Animate(atleta, Clip("musculation", 1));
			sistema.barraForca = barraForca;
			GameObject aparelho = Obj("Aparelho");
			// This clip's end event is sent to the MonoBehaviours of Aparelho, and Mais is the
			// only one there. At 0.02 per frame, the clip of length 1 ends after about 50 frames.
			sistema.aparelhoAnimation = Animate(aparelho, Clip("MusculationElastico", 1, "Aparelho"));
			aparelho.AddComponent<Mais>();
		}
		else
		{
			SistemaEsteira sistema = atleta.AddComponent<SistemaEsteira>();
			sistema.animationPlayer = Animate(atleta, Clip("corrida", 1));
			sistema.barraForca = barraForca;
		}
	}

	/// <summary>
	/// The race: the swimmers go out along -x from the start and finish wall to the turn wall and back,
	/// one lane each along z, lane 5 the player's.
	/// </summary>
	static void Jogo()
	{
		Obj("Main Camera").AddComponent<Camera>();
		Obj("CameraNomes");
		Wall("ColisorRodando", 550);
		// The wall's centre at z 112.5 and depth 250 cover z from -12.5 to 237.5, which takes in
		// every lane from 25 to 200. Lugares starts as eight nulls.
		Wall("ColisorFinalizando", 1050).AddComponent<TerminandoProva>().Lugares = new string[8];

		// The player's event names differ in case from the rivals' names (playAfterGiro against
		// PlayAfterGiro). The lookup is by exact name, so each script must declare its own
		// spelling.
		GameObject cube = Swimmer("Cube", "player1", 5, "Copia", "playAfterGiro", "EsperandoResu");
		RoteiroGame roteiro = cube.AddComponent<RoteiroGame>();
		roteiro.somTakeYourMark = cube.AddComponent<AudioSource>();
		roteiro.somBam = cube.AddComponent<AudioSource>();
		roteiro.somTorcida = cube.AddComponent<AudioSource>();
		roteiro.somApareceNome = cube.AddComponent<AudioSource>();
		roteiro.somSaltar = cube.AddComponent<AudioSource>();
		roteiro.somAplausos = cube.AddComponent<AudioSource>();
		cube.AddComponent<PlayerGame>();
		Obj("PlayerUnity").AddComponent<textojogo>();

		// The rivals fill lanes 1 to 4 and 6 to 8. Names such as AdvTrhee are looked up exactly as
		// written.
		Rival<RoteiroAdv>("Adv", 1);
		Rival<RoteiroAdvTwo>("AdvTwo", 2);
		Rival<RoteiroAdvThree>("AdvTrhee", 3);
		Rival<RoteiroAdvFour>("AdvFour", 4);
		Rival<RoteiroAdvSix>("AdvSix", 6);
		Rival<RoteiroAdvSeven>("AdvSeven", 7);
		Rival<RoteiroAdvEight>("AdvEight", 8);

		GameObject nomesRaias = Obj("NomesRaias");
		nomesRaias.AddComponent<Animator>();
		for (int raia = 1; raia <= 8; raia++)
			Obj("NomeRaia" + raia, nomesRaias).AddComponent<TextMesh>();
		// A disabled Canvas hides its children from show, but GameObject.Find still finds them,
		// because it checks only whether they are active.
		GameObject canvasTutorial = Canvas("CanvasTutorial");
		GameObject frases = Obj("Frases", canvasTutorial);
		frases.AddComponent<Text>();
		frases.AddComponent<Textos>();
		GameObject canvasNomes = Canvas("CanvasNomes");
		foreach (string name in new[] { "Player1", "Player2", "Player3", "Player4", "Player6", "Player7", "Player8", "PlayerJogador", "Competicao" })
			Obj(name, canvasNomes).AddComponent<Text>();
		Canvas("CanvasSalto");
		GameObject canvasMovimento = Canvas("CanvasMovimento");
		Obj("BtnLeft", canvasMovimento);
		Obj("BtnRight", canvasMovimento);
		GameObject tempo = Obj("Tempo");
		tempo.AddComponent<Text>();
		tempo.AddComponent<Tempo>();
		// CanvasResultado is a plain object, not a Canvas, so only SetActive hides its texts.
		GameObject canvasResultado = Obj("CanvasResultado");
		for (int lugar = 1; lugar <= 8; lugar++)
			Obj("Nome" + lugar, canvasResultado).AddComponent<Text>();

		GameObject debugGO = Obj("DEbugVelocidade");
		DEbugVelocidade debug = debugGO.AddComponent<DEbugVelocidade>();
		GameObject[] textos = new[] { "TextoA4", "TextoA3", "TextoA2", "TextoA1", "TextoS", "TextoVelocidade" }.Select(n => Obj(n, debugGO)).ToArray();
		foreach (GameObject texto in textos)
			texto.AddComponent<Text>();
		(debug.textoA4, debug.textoA3, debug.textoA2, debug.textoA1, debug.textoS, debug.textoVelocidade) = (textos[0], textos[1], textos[2], textos[3], textos[4], textos[5]);
	}

	static GameObject Wall(string tag, float x)
	{
		// The wall's tag is its name, so a script can tell the turn wall from the finish wall by
		// tag.
		GameObject wall = Obj(tag, null, tag);
		wall.AddComponent<BoxCollider>().size = new Vector3(10, 50, 250);
		wall.transform.position = new Vector3(x, 0, 112.5f);
		return wall;
	}

	/// <summary>
	/// A swimmer at the start wall in its lane, with its clips: the dive, the turn and the finish each
	/// end in an event.
	/// </summary>
	static GameObject Swimmer(string name, string tag, int raia, string clips, string aposGiro, string aposChegada)
	{
		GameObject swimmer = Obj(name, null, tag);
		swimmer.AddComponent<Rigidbody>();
		swimmer.AddComponent<BoxCollider>().size = new Vector3(10, 10, 10);
		// Lane n sits at z = 25n, so lane 5 is at 125. Boxes of size 10 in lanes 25 apart never
		// touch. Every swimmer starts at x 1050, inside the finish wall's box, so the first frame
		// sends OnTriggerEnter for that pair. Enter is sent only when an overlap begins, so it
		// comes again only after the swimmer has left the box and come back.
		swimmer.transform.position = new Vector3(1050, 0, 25 * raia);
		// The dive preparation clip lasts 5 seconds and every other clip lasts 1. The dive clip's
		// end event calls aoSaltar.
		Animate(swimmer, Clip("PreaparaSalto" + clips, 5), Clip("Salto" + clips, 1, "aoSaltar"), Clip("Nadando" + clips, 1),
			Clip("Rodando" + clips, 1, aposGiro), Clip("Chegada" + clips, 1, aposChegada), Clip("Esperando" + clips, 1));
		return swimmer;
	}

	static void Rival<T>(string name, int raia) where T : MonoBehaviour, new()
	{
		GameObject rival = Swimmer(name, "adv" + raia, raia, "Adv", "PlayAfterGiro", "EsperandoResultado");
		rival.AddComponent<Renderer>().materials = Materials(2);
		// Each rival's script is its own class: its Inspector fields are filled by name.
		T roteiro = rival.AddComponent<T>();
		// GetField finds only a public field. If T has no field of that name, it returns null and
		// SetValue throws.
		typeof(T).GetField("playerRoupa").SetValue(roteiro, rival);
		typeof(T).GetField("pele").SetValue(roteiro, Textures("Pele", 4));
	}

	static GameObject Canvas(string name)
	{
		GameObject canvas = Obj(name);
		canvas.AddComponent<Canvas>();
		return canvas;
	}

	static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged")
	{
		GameObject o = new GameObject(name) { tag = tag };
		// With a null parent the object stays at the root.
		o.transform.parent = parent?.transform;
		return o;
	}

	static Sprite[] Sprites(params string[] names) => names.Select(n => new Sprite { name = n }).ToArray();

	/// <summary>
	/// Names count up from 0, so Textures("Pele", 4) gives Pele0 to Pele3. Each call makes new
	/// textures, so two scripts can hold different objects that share names.
	/// </summary>
	static Texture2D[] Textures(string name, int count) => Enumerable.Range(0, count).Select(i => new Texture2D(1, 1) { name = name + i }).ToArray();

	static Material[] Materials(int count) => Enumerable.Range(0, count).Select(i => new Material()).ToArray();

	static Animation Animate(GameObject o, params AnimationClip[] clips)
	{
		Animation animation = o.AddComponent<Animation>();
		foreach (AnimationClip clip in clips)
			animation.AddClip(clip, clip.name);
		return animation;
	}

	/// <summary>
	/// A clip of that length whose event, if it has one, calls that method at its end.
	/// </summary>
	static AnimationClip Clip(string name, float length, string endEvent = null)
	{
		AnimationClip clip = new AnimationClip { name = name, length = length };
		if (endEvent != null)
			clip.AddEvent(new AnimationEvent { time = length, functionName = endEvent });
		return clip;
	}
}
