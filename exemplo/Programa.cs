// The start: one command a line on standard input (see Jogo.Executar); at the end of input the
// prefs are saved, as Unity saves them on quit.
using System;
using UnityEngine;

Jogo jogo = new Jogo();
string linha;
while((linha = Console.ReadLine()) != null)
	jogo.Executar(linha);
PlayerPrefs.Save();
