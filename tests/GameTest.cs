using System;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game on the host's scene, with its own player prefs folder.
public abstract class GameTest : IDisposable
{
    protected readonly string DataDir = Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Application.persistentDataPath = DataDir;
        Restart();
    }

    public virtual void Dispose()
    {
        Engine.Reset();
        if (Directory.Exists(DataDir)) Directory.Delete(DataDir, true);
    }

    // A new start of the player on the same player prefs file.
    protected static void Restart()
    {
        Engine.Reset();
        Scene.Build();
        Engine.Frame();
    }

    protected static DataManager DM { get { return DataManager.instance; } }

    protected static GameObject Find(string name)
    {
        return Resources.FindObjectsOfTypeAll<GameObject>().First(go => go.name == name);
    }

    protected static T Get<T>(string name) { return Find(name).GetComponent<T>(); }

    // The texts of the message popups on screen.
    protected static string[] PopupTexts()
    {
        return Resources.FindObjectsOfTypeAll<TextPopup>().Where(p => p.gameObject.activeInHierarchy).Select(p => p.TextLabel.text).ToArray();
    }

    protected static string Text(string key) { return HDTextLanguage.TextManager.instance.GetText(key); }

    protected static void Frames(float seconds) { Engine.Run(seconds); }

    // Monsters from the pool, set up from the first monster row, at these x positions.
    protected static MonsterObject[] Monsters(params float[] xs)
    {
        return xs.Select(x =>
        {
            GameObject go = DM.GetMonsterObject();
            go.SetActive(true);
            MonsterObject monster = go.GetComponent<MonsterObject>();
            monster.SetUpStat(DM.vMonsterStat[0]);
            go.transform.localPosition = new Vector3(x, 0, 0);
            DM.MonsterManager.Add(monster);
            return monster;
        }).ToArray();
    }
}
