/*
 * Registers one builder per scene name in Engine.Scenes, and Engine.Load runs a builder after
 * clearing the previous scene's objects. Every builder calls Clicker first, which makes the camera
 * and the ButtonClick with its menu and back buttons. Each builder then adds the scene's own
 * scripts and fills their public fields as the Inspector would. The helpers at the end make the
 * objects: Drawn gives a positioned object with a sprite of the same name, Button adds a collider
 * to that, and Script puts a behaviour with an AudioSource on an object of its own. Names tie the
 * scene together, since scripts are handed object names, sprites or name prefixes to find things
 * by.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects as its scene file would, with the values the Inspector would set:
/// blank placeholder sprites named like their objects and placeholder clips with a length. A menu
/// button is named "open_" and its scene, spaces as underscores.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Each key must match, exactly, a name passed to Application.LoadLevel or to a ButtonClick
    /// entry. Engine.Load looks a name up here, and a name that is missing only logs a message and
    /// leaves the current scene standing.
    /// </summary>
    public static void Register()
    {
        Engine.Scenes["main menu"] = MainMenu;
        Engine.Scenes["sub menu"] = SubMenu;
        Engine.Scenes["menu harokat"] = MenuHarokat;
        Engine.Scenes["cross-promo"] = CrossPromo;
        Engine.Scenes["loading"] = Loading;
        Engine.Scenes["mengenal hijaiyah"] = MengenalHijaiyahScene;
        Engine.Scenes["hijaiyah"] = Hijaiyah;
        Engine.Scenes["fatkha"] = Fatkha;
        Engine.Scenes["bahasa arab"] = BahasaArab;
        Engine.Scenes["tajwid"] = Tajwid;
        Engine.Scenes["tebak hijaiyah"] = TebakHijaiyahScene;
        Engine.Scenes["tebak harokat"] = TebakHarokatScene;
        Engine.Scenes["tebak surat"] = TebakSuratScene;
        Engine.Scenes["tebak tajwid"] = TebakTajwidScene;
        // This key starts with a capital letter, unlike the others. The dictionary compares keys
        // by case, so callers must use "Scoreboard" exactly.
        Engine.Scenes["Scoreboard"] = ScoreboardScene;
    }

    static void MainMenu()
    {
        // The main menu has no previous scene, so it gets no back button. Its three menu buttons
        // sit in one row at y 0: open_sub_menu at x -4.5, open_menu_harokat at -1.5 and
        // open_cross-promo at 1.5. The hyphen is kept, because only spaces become underscores.
        Clicker(null, 0, "sub menu", "menu harokat", "cross-promo");
        // This is read after Clicker has made the camera, so the corner scripts below get this
        // scene's camera.
        Camera camera = Camera.main;
        Script<Admob>("Admob", null);
        Button("button_corner_exit", 0, 0).AddComponent<ButtonCornerTopLeft>().camera = camera;
        Button("button_corner_setting", 0, 0).AddComponent<ButtonCornerTopRight>().camera = camera;
        Button("button_corner_facebook", 0, 0).AddComponent<ButtonCornerBottomLeft>().camera = camera;
        Button("button_corner_playstore", 0, 0).AddComponent<ButtonCornerBottomRight>().camera = camera;
        Position rate = Button("button_corner_rate", 0, 0).AddComponent<Position>();
        rate.camera = camera;
        rate.position = Position.Positioning.TOP_RIGHT;
        rate.x_margin = -2.5f;
        rate.y_margin = -0.7f;

        // The LanguageSetting object's AudioSource holds a click clip.
        LanguageSetting language = Script<LanguageSetting>("LanguageSetting", Click());
        Button("lang_indo", -1, -3.5f);
        Button("lang_eng", 1, -3.5f);
        Drawn("title_indo", 0, 3);
        Drawn("title_eng", 0, 3);
        // The sprite names given here are those of the two title objects drawn just above, so
        // renaming one means changing both places.
        language.spriteMultilanguage = new[] { new LanguageSetting.SpritesMultilanguage { spriteIndo = "title_indo", spriteEng = "title_eng", spriteSize = 1 } };

        GameObject panel = Drawn("panel", 0, 10.8f);
        // The close button is parented to the panel before its localPosition is set, so it is
        // placed at (3, 2) relative to the panel rather than to the world.
        GameObject close = Button("close", 0, 0);
        close.transform.parent = panel.transform;
        close.transform.localPosition = new Vector3(3, 2, 0);
        Script<Setting>("Setting", null).mainListButtonName = new[] { "open_sub_menu", "open_menu_harokat", "open_cross-promo" };
    }

    static void SubMenu()
    {
        // Eight scenes fill two rows of four, starting at y 2. The first row is at y 2 with x
        // -4.5, -1.5, 1.5 and 4.5. The fifth scene, tebak hijaiyah (i = 4), starts the second row
        // at (-4.5, 0).
        Clicker("main menu", 2, "mengenal hijaiyah", "hijaiyah", "bahasa arab", "tajwid", "tebak hijaiyah", "tebak harokat", "tebak surat", "tebak tajwid");
        Button("ic_facebook", -2, -3);
        Button("ic_twitter", 0, -3);
        Button("ic_mail", 2, -3);
    }

    static void MenuHarokat()
    {
        // There is one menu button, open_fatkha, at (-4.5, -1.5). The back button leads to sub
        // menu.
        Clicker("sub menu", -1.5f, "fatkha");
        Drawn("page_fatkha", 0, 1.5f);
        Drawn("page_kasroh", 0, 1.5f);
        Button("button_fatkha", -2, -3.5f);
        Button("button_kasroh", 2, -3.5f);
        // These names must match the two page objects drawn above.
        Script<ButtonHarokat>("ButtonHarokat", null).gameObjectName = new[] { "page_fatkha", "page_kasroh" };
    }

    static void CrossPromo()
    {
        // The scene's one menu entry leads to the main menu, so open_main_menu sits at (-4.5,
        // 4.3).
        Clicker("main menu", 4.3f, "main menu");
        Button("button_close_promo", 6, 3.5f);
        Button("belajar-berhitung", 0, 0);
    }

    static void Loading()
    {
        // There are no scenes and no previous scene, so this gives only the camera and a
        // ButtonClick with an empty button array.
        Clicker(null, 0);
        Script<Splashscreen>("Splashscreen", null).delayTime = 3;
    }

    static void MengenalHijaiyahScene()
    {
        Clicker("sub menu", 4.3f, "main menu");
        MengenalHijaiyah letters = Script<MengenalHijaiyah>("MengenalHijaiyah", null);
        string[] names = { "alif", "ba", "ta" };
        letters.audioIndo = new AudioClip[names.Length];
        // The AudioList entries are all default objects from Entries. Only audioIndo gets a clip
        // per letter, with buttons at x -3, 0 and 3.
        letters.audioList = Entries<MengenalHijaiyah.AudioList>(names.Length);
        for (int i = 0; i < names.Length; i++)
        {
            Button(names[i], -3 + 3 * i, 0);
            letters.audioIndo[i] = new AudioClip(names[i], 0.5f);
        }
    }

    static void Hijaiyah()
    {
        Clicker("sub menu", 4.3f, "main menu");
        ButtonHijaiyah letters = Script<ButtonHijaiyah>("ButtonHijaiyah", null);
        letters.mode = ButtonHijaiyah.Mode.Hijaiyah;
        letters.hijaiyahText = Caption();
        // hijaiyahList is read from the new script instance itself, so this must come after
        // Script. The array, the buttons and the clips all follow that list's length.
        letters.audioList = new ButtonHijaiyah.AudioList[letters.hijaiyahList.Length];
        for (int i = 0; i < letters.hijaiyahList.Length; i++)
        {
            // Six buttons per row, 2.4 apart from x -6, with rows 1.5 apart from y 2.6. For
            // example, i = 7 gives (-3.6, 1.1).
            Button(letters.hijaiyahList[i], -6 + 2.4f * (i % 6), 2.6f - 1.5f * (i / 6));
            letters.audioList[i] = new ButtonHijaiyah.AudioList { audioName = new AudioClip(letters.hijaiyahList[i], 0.5f) };
        }
    }

    /// <summary>
    /// Three pages of two letters each; the letters are children of their page.
    /// </summary>
    static void Fatkha()
    {
        Clicker("menu harokat", 4.3f, "main menu");
        ButtonHijaiyah letters = Script<ButtonHijaiyah>("ButtonHijaiyah", null);
        letters.mode = ButtonHijaiyah.Mode.Fatkha;
        letters.hijaiyahText = Caption();
        string[] sounds = { "a", "ba", "ta", "tsa", "ja", "kha" };
        letters.audioList = new ButtonHijaiyah.AudioList[sounds.Length];
        for (int i = 0; i < sounds.Length; i++)
        {
            // i / 2 + 1 puts letters 0 and 1 on page_1, 2 and 3 on page_2, and 4 and 5 on page_3.
            // The first letter of a page draws the page; the second finds it.
            GameObject page = GameObject.Find("page_" + (i / 2 + 1)) ?? Drawn("page_" + (i / 2 + 1), 0, 0.5f);
            GameObject letter = Button(letters.hijaiyahList[i], 0, 0);
            letter.transform.parent = page.transform;
            letter.transform.localPosition = new Vector3(i % 2 == 0 ? -2 : 2, 0, 0);
            // The entry pairs the letter's object name with the clip named by its sound. For
            // example, hijaiyahList[1] goes with "ba".
            letters.audioList[i] = new ButtonHijaiyah.AudioList { name = letters.hijaiyahList[i], audioName = new AudioClip(sounds[i], 0.5f) };
        }
        // The three titles make maximumPage 3, which matches the three pages made in the loop.
        Pager("page_", new[] { "Fathah (1)", "Fathah (2)", "Fathah (3)" }, new[] { "Fatha (1)", "Fatha (2)", "Fatha (3)" });
    }

    static void BahasaArab()
    {
        Clicker("sub menu", 4.3f, "main menu");
        string[] words = { "kitaabun", "qalamun", "baabun" };
        SoundBahasaArab sound = Script<SoundBahasaArab>("SoundBahasaArab", null);
        sound.audioList = new AudioClip[words.Length];
        for (int i = 0; i < words.Length; i++)
        {
            Drawn("kata_" + (i + 1), 0, 1);
            sound.audioList[i] = new AudioClip(words[i], 1);
        }
        Button("buttonSoundPlay", 0, -2.5f);
        ButtonNextPrevHijaiyah pager = Pager("kata_", new[] { "Buku", "Pena", "Pintu" }, new[] { "Book", "Pen", "Door" });
        pager.stringTitleLatin = new[] { "Kitaabun", "Qalamun", "Baabun" };
        // The baabun shortcut points to page 3, the page of "baabun", the third word. This
        // replaces the empty modes that Pager set.
        pager.modes = new[] { new ButtonNextPrevHijaiyah.Modes { mode = ButtonSprite("shortcut_baabun", 5, -2.5f), page = 3 } };
        pager.useSubTitle = true;
        pager.fontLatinSize = 30;
        pager.fontXLatinposition = 590;
        pager.fontYLatinposition = 420;
    }

    static void Tajwid()
    {
        Clicker("sub menu", 4.3f, "main menu");
        ButtonNextPrev pager = Script<ButtonNextPrev>("ButtonNextPrev", Click());
        // maximumPage is set before the loop because the loop reads it to draw tajwid_1 to
        // tajwid_4.
        pager.maximumPage = 4;
        pager.gameobjectNamePrefix = "tajwid_";
        for (int i = 1; i <= pager.maximumPage; i++)
            Drawn("tajwid_" + i, 0, 0.5f);
        // Next comes first and Prev second, at the same points Pager uses.
        pager.button = new[] { new ButtonNextPrev.Buttons { sprite = ButtonSprite("buttonNext", 7, -4) }, new ButtonNextPrev.Buttons { sprite = ButtonSprite("buttonPrev", -7, -4) } };
        pager.modes = new[] { new ButtonNextPrev.Modes { mode = ButtonSprite("mode_idgham", 5, -2.5f), page = 3 } };
    }

    static void TebakHijaiyahScene()
    {
        Clicker("sub menu", 4.3f, "main menu");
        TebakHijaiyah quiz = Quiz<TebakHijaiyah>();
        // The 20 entries make Pages draw soal_1 to soal_20 and the four answers. The prefix it
        // returns is handed to the quiz.
        quiz.soal = Entries<TebakHijaiyah.SoalHijaiyah>(20);
        quiz.soalHijaiyahNamePrefix = Pages("soal_", quiz.soal.Length);
    }

    static void TebakHarokatScene()
    {
        Clicker("sub menu", 4.3f, "main menu");
        TebakHarokat quiz = Quiz<TebakHarokat>();
        quiz.soal = Entries<TebakHarokat.SoalHijaiyah>(20);
        quiz.soalHijaiyahNamePrefix = Pages("soal_", quiz.soal.Length);
        Drawn("bubble_cewek", 2, 1.3f);
        Drawn("bubble_cowok", -2.2f, 0.89f);
    }

    static void TebakSuratScene()
    {
        Clicker("sub menu", 4.3f, "main menu");
        TebakSurat quiz = Quiz<TebakSurat>();
        quiz.soal = Entries<TebakSurat.SoalHijaiyah>(3);
        for (int i = 0; i < quiz.soal.Length; i++)
            quiz.soal[i].soal = new Sprite("surat_" + (i + 1));
        Drawn("pic_soal", 0, 2);
        Answers();
    }

    static void TebakTajwidScene()
    {
        Clicker("sub menu", 4.3f, "main menu");
        TebakTajwid quiz = Quiz<TebakTajwid>();
        quiz.soal = Entries<TebakTajwid.SoalTajwid>(18);
        quiz.soalHijaiyahNamePrefix = Pages("soal_", quiz.soal.Length);
    }

    static void ScoreboardScene()
    {
        Clicker("sub menu", 4.3f, "main menu");
        Scoreboard scoreboard = Script<Scoreboard>("Scoreboard", null);
        scoreboard.audioCheers = new AudioClip("cheers", 1.5f);
        scoreboard.audioDefault = Click();
        Drawn("star_1", -2, 1);
        Drawn("star_2", 0, 1.5f);
        Drawn("star_3", 2, 1);
        Button("buttonReload", 0, -3);
    }

    /// <summary>
    /// The camera and the scene's ButtonClick, with its menu buttons in rows of four from y down,
    /// and the back button where there is a previous scene.
    /// </summary>
    static void Clicker(string previousScene, float y, params string[] scenes)
    {
        // The camera looks from z -10 toward the objects drawn at z 0.
        new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        ButtonClick click = Script<ButtonClick>("ButtonClick", Click());
        click.button = new ButtonClick.Buttons[scenes.Length];
        for (int i = 0; i < scenes.Length; i++)
        {
            // Only spaces become underscores, giving for example "open_tebak_hijaiyah". The
            // position is x = -4.5 + 3 × (i % 4), y = y − 2 × (i / 4). With y 2 and i = 5, that
            // gives (-1.5, 0).
            Sprite open = ButtonSprite("open_" + scenes[i].Replace(' ', '_'), -4.5f + 3 * (i % 4), y - 2 * (i / 4));
            click.button[i] = new ButtonClick.Buttons { sprite = open, scene = scenes[i] };
        }
        if (previousScene != null)
        {
            click.previousScene = previousScene;
            // The back button appears only when previousScene is set, which is also how the script
            // learns where to go back to.
            Button("button_corner_back", -7.2f, 4.3f);
        }
    }

    /// <summary>
    /// The paging script of the harokat and word scenes, over the pages prefix1 to prefix3.
    /// </summary>
    static ButtonNextPrevHijaiyah Pager(string prefix, string[] indonesian, string[] english)
    {
        ButtonNextPrevHijaiyah pager = Script<ButtonNextPrevHijaiyah>("ButtonNextPrevHijaiyah", Click());
        pager.button = new[] { new ButtonNextPrevHijaiyah.Buttons { sprite = ButtonSprite("buttonNext", 7, -4) }, new ButtonNextPrevHijaiyah.Buttons { sprite = ButtonSprite("buttonPrev", -7, -4) } };
        // Modes start empty, and BahasaArab overwrites them. maximumPage comes from the Indonesian
        // titles, so the English titles and the pages are expected to match that count.
        pager.modes = new ButtonNextPrevHijaiyah.Modes[0];
        pager.maximumPage = indonesian.Length;
        pager.gameobjectNamePrefix = prefix;
        pager.useStringPagination = true;
        pager.stringTitleIndo = indonesian;
        pager.stringTitleEnglish = english;
        pager.fontSize = 40;
        pager.fontXposition = 590;
        pager.fontYposition = 20;
        return pager;
    }

    /// <summary>
    /// The quiz pages prefix1 to prefixN, one above the other, and the answers a to d.
    /// </summary>
    static string Pages(string prefix, int count)
    {
        // Every page is drawn at the same point, (0, 1.5), so the pages lie one on top of another.
        for (int i = 1; i <= count; i++)
            Drawn(prefix + i, 0, 1.5f);
        Answers();
        return prefix;
    }

    static void Answers()
    {
        // Indexing "abcd" gives buttons a to d in a row at y -2, with x -4.5, -1.5, 1.5 and 4.5.
        for (int i = 0; i < 4; i++)
            Button("abcd"[i].ToString(), -4.5f + 3 * i, -2);
    }

    /// <summary>
    /// A quiz with its praise in both languages and its buzzer; the four quizzes name these fields
    /// alike, and the Inspector sets them by name too.
    /// </summary>
    static T Quiz<T>() where T : MonoBehaviour, new()
    {
        T quiz = Script<T>(typeof(T).Name, null);
        // GetField finds public instance fields by exact name. Each quiz type must declare all
        // three fields, or GetField gives null and SetValue throws, which stops the scene build.
        typeof(T).GetField("audioJawabanBenarIndo").SetValue(quiz, new[] { new AudioClip("bagus", 0.6f), new AudioClip("pintar", 0.6f) });
        typeof(T).GetField("audioJawabanBenarEnglish").SetValue(quiz, new[] { new AudioClip("good", 0.6f), new AudioClip("great", 0.6f) });
        typeof(T).GetField("audioJawabanSalah").SetValue(quiz, new AudioClip("salah", 0.5f));
        return quiz;
    }

    static T[] Entries<T>(int count) where T : new()
    {
        // Every slot gets a new object, so no entry is null. A count of 0 gives an empty array.
        T[] entries = new T[count];
        for (int i = 0; i < count; i++)
            entries[i] = new T();
        return entries;
    }

    static AudioClip Click()
    {
        return new AudioClip("click", 0.3f);
    }

    static GameObject Caption()
    {
        // This object has a Text but no SpriteRenderer, so Engine.Listing shows it as a text line
        // and never as an object.
        GameObject caption = new GameObject("hijaiyahText");
        caption.AddComponent<Text>();
        return caption;
    }

    /// <summary>
    /// A button's sprite, for the scripts that match a tapped object by sprite name.
    /// </summary>
    static Sprite ButtonSprite(string name, float x, float y)
    {
        // The sprite returned is the one Drawn made, named like the button, which is what those
        // scripts compare against.
        return Button(name, x, y).GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// A script on an object of its own, with an AudioSource holding clip.
    /// </summary>
    static T Script<T>(string name, AudioClip clip) where T : MonoBehaviour, new()
    {
        GameObject holder = new GameObject(name);
        // The AudioSource is added even when clip is null.
        holder.AddComponent<AudioSource>().clip = clip;
        return holder.AddComponent<T>();
    }

    static GameObject Drawn(string name, float x, float y)
    {
        GameObject item = new GameObject(name);
        item.transform.position = new Vector3(x, y, 0);
        // The sprite shares the object's name, so Listing adds no "showing" part until a script
        // swaps the sprite.
        item.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
        return item;
    }

    static GameObject Button(string name, float x, float y)
    {
        GameObject button = Drawn(name, x, y);
        // The collider is what sets a button apart from a drawn picture.
        button.AddComponent<BoxCollider2D>();
        return button;
    }
}
