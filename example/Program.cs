// The game starts in the main menu. This host builds the menu's objects as its scene holds them,
// steps frames so the menu starts, and presses its buttons as a UI button calls its method.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    static void Main()
    {
        var menu = new GameObject("Menu").AddComponent<StartingGame>();
        menu.OpisIgre = new GameObject("OpisIgre");
        menu.ButtonZacetek = new GameObject("ButtonZacetek");
        menu.ButtonOpis = new GameObject("ButtonOpis");
        menu.ButtonNazaj = new GameObject("ButtonNazaj");
        menu.ButtonLegende = new GameObject("ButtonLegende");
        menu.ButtonNazaj2 = new GameObject("ButtonNazaj2");
        menu.GameCreators = new GameObject("GameCreators");
        menu.ThemeSong = new GameObject("ThemeSong").AddComponent<AudioSource>();
        menu.ThemeSong.clip = AudioClip.Create("Theme", 44100 * 120, 2, 44100, false);
        foreach (var shown in new[] { menu.OpisIgre, menu.ButtonNazaj, menu.ButtonLegende, menu.ButtonNazaj2, menu.GameCreators })
        {
            shown.SetActive(false);
        }
        var all = new[] { menu.ButtonZacetek, menu.ButtonOpis, menu.OpisIgre, menu.ButtonNazaj, menu.ButtonLegende, menu.ButtonNazaj2, menu.GameCreators };

        void Show(string step) =>
            Console.WriteLine($"{step,-12} shown: {string.Join(", ", all.Where(o => o.activeSelf).Select(o => o.name))}");

        Engine.Run(1f);
        Console.WriteLine($"theme song playing: {menu.ThemeSong.isPlaying}");
        Show("menu");
        menu.Opis();
        Show("description");
        menu.Naslovna();
        Show("back");
        menu.gamecreators();
        Show("creators");
        menu.Scene2();
        Engine.Step();
        Console.WriteLine($"scene loaded: {SceneManager.GetActiveScene().name}");
    }
}
