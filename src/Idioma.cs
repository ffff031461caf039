/*
 * Holds the game's UI strings as static fields that other scripts read directly, and picks their
 * text from three language flags. Start restores the flags from PlayerPrefs. Every Update writes
 * the flags back and then reassigns the strings for each flag that is set, so a flag changed
 * elsewhere takes effect on the next frame and is saved. Several strings embed the current player
 * name or login, and rebuilding them every frame keeps them in step with those values.
 */
using UnityEngine;
using System;


[System.Serializable]  public class Idioma : MonoBehaviour
{
	/// <summary>
	/// The three flags are not exclusive. When more than one is true, the blocks in Update run in
	/// order and the last one wins: espanha over ingles over brasil.
	/// </summary>
	[NonSerialized]  static public bool ingles;
	[NonSerialized]  static public bool brasil;
	[NonSerialized]  static public bool espanha;
	/// <summary>
	/// All strings stay null until the first Update in which at least one flag is true. If every
	/// flag is false, they keep whatever a block last assigned.
	/// </summary>
	[NonSerialized]  static public string CadeadoL1;
	[NonSerialized]  static public string CadeadoL2;
	[NonSerialized]  static public string eusou;
	[NonSerialized]  static public string nome;
	[NonSerialized]  static public string sair;
	[NonSerialized]  static public string sim;
	[NonSerialized]  static public string nao;
	[NonSerialized]  static public string amanha;
	[NonSerialized]  static public string maisjogos;
	[NonSerialized]  static public string casa;
	[NonSerialized]  static public string stress;
	[NonSerialized]  static public string relaxada;
	[NonSerialized]  static public string breve;
	[NonSerialized]  static public string loja;
	[NonSerialized]  static public string aoDedo;
	[NonSerialized]  static public string stfome;
	[NonSerialized]  static public string Satisfeita;
	[NonSerialized]  static public string Bem;
	[NonSerialized]  static public string Fome;
	[NonSerialized]  static public string Faminta;
	[NonSerialized]  static public string Morrendo;
	[NonSerialized]  static public string bemvindoNovato;
	[NonSerialized]  static public string bemvindo;
	[NonSerialized]  static public string tbBemvindo;
	[NonSerialized]  static public string pUpdates;
	[NonSerialized]  static public string tbPaginaL1;
	[NonSerialized]  static public string tbPaginaL2;
	[NonSerialized]  static public string tbPaginaL3;
	[NonSerialized]  static public string tbPaginaL4;
	[NonSerialized]  static public string tbPaginaL5;
	[NonSerialized]  static public string RGjaexiste;
	[NonSerialized]  static public string RGbemvindo;
	[NonSerialized]  static public string RGsemconexao;
	[NonSerialized]  static public string sIdioma;
	[NonSerialized]  static public string RGminimo;
	[NonSerialized]  static public string RGmaximo;
	[NonSerialized]  static public string RGdsnome;
	[NonSerialized]  static public string AranhaCheia;
	
	/// <summary>
	/// Each flag is read back from PlayerPrefs; a missing key reads as 0, except "brasil", so on
	/// first run Portuguese is the language.
	/// </summary>
	public void Start () {
		// Portuguese by default: this value is what "brasil" reads as until a flag is saved.
		brasil = true;
		ingles = PlayerPrefs.GetInt ("ingles") == 1;
		brasil = PlayerPrefs.GetInt ("brasil", System.Convert.ToInt32 (brasil)) == 1;
		espanha = PlayerPrefs.GetInt ("espanha") == 1;
	}
	
	/// <summary>
	/// Relies on Start having loaded the flags, which Unity guarantees by calling Start before this
	/// component's first Update.
	/// </summary>
	public void Update () 
	{
		// Saved every frame rather than on change, so a flag switched by another script is
		// persisted without a separate save call.
		PlayerPrefs.SetInt ("ingles", System.Convert.ToInt32 (ingles));
		PlayerPrefs.SetInt ("brasil", System.Convert.ToInt32 (brasil));
		PlayerPrefs.SetInt ("espanha", System.Convert.ToInt32 (espanha));
		
		bool verdadeiro = true;
		if(brasil == verdadeiro)
		{
			CadeadoL1 = "Libere Cavalos";
			CadeadoL2 = "Vendo Videos";
			eusou="Eu Sou: "; 
			nome="Nome: "; 
			sair="Quer mesmo Sair? :'("; 
			sim="Sim"; 
			nao="Nao"; 
			amanha="amanha"; 
			maisjogos="Outros Jogos Pets"; 
			casa="Minha Casa"; 
			stress="Estressada"; 
			relaxada="Tranquila"; 
			breve="Breve"; 
			loja="Loja"; 
			stfome="Fome: ";
			aoDedo="Arraste o dedo, e solte sobre a tela";
			tbBemvindo= "Bem Vindo";
			Satisfeita="Satisfeita";
			Bem="Bem";
			Fome="Fome";
			Faminta="Faminta";
			Morrendo="Morrendo";
			bemvindoNovato="Ola jogador, seja bem vindo a fase BETA, todo dia sera atualizado e tera novidades, escolha um nome para seu cavalo e seu idioma para iniciar. "; 
			// Built from Nome_Usuario.NomeUsuario during this frame, so the greeting follows a
			// rename on the next Update.
			bemvindo = "Ola " + Nome_Usuario.NomeUsuario + ", Obrigado por voltar ao beta, ja atualizou? o jogo esta tendo novidades todos os dias... e se quiser nos ajudar... de uma nota para o game :D"; 
			pUpdates = "Proximos updates"; 
   			tbPaginaL1 = "Comida basica"; 
   			tbPaginaL2 = "Alimento Vivo"; 
   			tbPaginaL3 = "Aranhas"; 
   			tbPaginaL4 = "Aquarios"; 
   			tbPaginaL5 = "Paredes";
   			RGdsnome = "Digite seu nome";
   			// RGjaexiste embeds SistemaNick.Login and RGbemvindo embeds the player name, and both
   			// are re-read every frame.
   			RGjaexiste = "Ja existe: " + SistemaNick.Login;
   			RGbemvindo = "Bem vindo, " + Nome_Usuario.NomeUsuario;
   			RGsemconexao = "Sem Conexao";
   			RGminimo = "no minimo 3 caracteres";
   			RGmaximo = "maximo 8 caracteres";
   			AranhaCheia = "Aranha esta Cheia";
   			sIdioma = "Idioma";
		}
		
		
		// This is not an else-if. If brasil is also true, this block overwrites the Portuguese
		// strings assigned earlier in the same frame.
		if(ingles == verdadeiro)
		{
			CadeadoL1 = "Unlock Horse";
			CadeadoL2 = "Watching Videos";
			eusou="I am: ";
			nome="Name: "; 
			sair="Exit?"; 
			sim="Yes"; 
			nao="No"; 
			amanha="tomorrow"; 
			maisjogos="More Games Pets"; 
			casa="My Home"; 
			stress="Stress"; 
			relaxada="Relax"; 
			breve="Soon"; 
			loja="Shop"; 
			stfome="Hunger: ";
			aoDedo="Drag your finger on the screen and release" ;
			tbBemvindo= "Welcome";
			Satisfeita="Satisfied";
			Bem="Well";
			Fome="Hunger";
			Faminta="Hungry";
			Morrendo="Dying";
			bemvindoNovato="Hello player, welcome to Beta test! Updated every day always bringing new stuff. Choose a name for your Horse and a language to start.";
			bemvindo="Hello " + Nome_Usuario.NomeUsuario + ", Thank you for playing the beta. The game is bringing new stuff every day,so update to keep up. If you want to help us even more rate the game at the google play store."; 
			pUpdates = "Upcoming updates"; 
   			tbPaginaL1 = "basic food"; 
   			tbPaginaL2 = "live food"; 
   			tbPaginaL3 = "Spiders"; 
   			tbPaginaL4 = "Terrariums"; 
   			tbPaginaL5 = "Walls";
   			RGdsnome = "type your name";
   			RGjaexiste = "already exists: " + SistemaNick.Login;
   			RGbemvindo = "Welcome, " + Nome_Usuario.NomeUsuario;
   			RGsemconexao = "No Connection";
   			RGminimo = "at least 3 characters";
   			RGmaximo = "maximum 8 letters ";
   			AranhaCheia = "Spider is full";
   			sIdioma = "Language";
		}
		
		// Runs last, so Spanish takes precedence whenever espanha is set. Some entries here, such
		// as CadeadoL1, CadeadoL2 and loja, hold the same text as the English block.
		if(espanha == verdadeiro)
		{
			CadeadoL1 = "Unlock Horse";
			CadeadoL2 = "Watching Videos";
			eusou="Soy: "; 
			nome="Nombre: "; 
			sair="Salir?"; 
			sim="Si"; 
			nao="No"; 
			amanha="manana"; 
			maisjogos="Otros juegos Pets"; 
			casa="Vivienda"; 
			stress="estres"; 
			relaxada="Relajado"; 
			breve="Breve"; 
			loja="Shop"; 
			stfome="Hambre: ";
			aoDedo="Arrastre el dedo en la pantalla y suelte" ;
			tbBemvindo= "Bienvenido";
			Satisfeita="satisfecho";
			Bem="Bien";
			Fome="Hambre";
			Faminta="Hambriento";
			Morrendo="Moribundo";
			bemvindoNovato="Hola Jugador, bienvenido a fase BETA, cada día se actualizará  y tendrá actualizaciones, elegir un nombre para su Horse y su idioma para empezar."; 
			bemvindo="Hola " + Nome_Usuario.NomeUsuario + " Gracias por volver a la beta, ya cargan? si quieres ayudame, ayúdenos con su comentario "; 
			pUpdates = "Proximas actualizaciones"; 
   			tbPaginaL1 = "Alimento Basico"; 
   			tbPaginaL2 = "Comida viva"; 
   			tbPaginaL3 = "Aranas"; 
   			tbPaginaL4 = "Terrarios"; 
   			tbPaginaL5 = "Paredes";
   			RGdsnome = "Escriba su nombre";
   			RGjaexiste = "Ya existe: " + SistemaNick.Login;
   			RGbemvindo = "Bienvenido, " + Nome_Usuario.NomeUsuario;
   			RGsemconexao = "Sin conexion";
   			RGminimo = "minimo de 3 caracteres";
   			RGmaximo = "maximo 8 caracteres";
   			AranhaCheia = "Spider es completa";
   			sIdioma = "Idioma";
		}
		
	}
	
}
