using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh run of the game: the stand-ins' and the game's static state as at a new start,
/// the example's scene loaded with the example's cloud settings (changed as a test asks), and what
/// the game prints captured.</summary>
public sealed class Game : IDisposable
{
    static readonly string[] Settings = { "CLOUD_DATA", "DEVICE_PACKAGE", "DEVICE_INSTALLED", "DEVICE_NOTIFICATION", "ADS_NO_FILL" };
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    public readonly GirlGameConfigs Configs;

    public Game(Action<JsonObject> welcome = null, bool offline = false)
    {
        Directory.SetCurrentDirectory(AppContext.BaseDirectory);
        Reset();
        var cloud = JsonNode.Parse(File.ReadAllText("example/cloud.json"));
        welcome?.Invoke(cloud["getWelcomeData"]["FinalObj"].AsObject());
        File.WriteAllText("cloud.json", cloud.ToJsonString());
        Environment.SetEnvironmentVariable("CLOUD_DATA", offline ? null : "cloud.json");
        Environment.SetEnvironmentVariable("DEVICE_PACKAGE", "com.example.girlgame");
        Console.SetOut(output);
        Configs = GameScene.Load("example/scene.json");
    }

    /// <summary>A game started as the example starts it.</summary>
    public static Game Started(Action<JsonObject> welcome = null, bool offline = false)
    {
        var game = new Game(welcome, offline);
        game.Wait(1);
        return game;
    }

    public string Output => output.ToString();

    public void Wait(float seconds) => UnityPlayer.Wait(seconds);

    /// <summary>What the game printed while doing this.</summary>
    public string Doing(Action action)
    {
        int from = output.GetStringBuilder().Length;
        action();
        return Output.Substring(from);
    }

    public static int Coins => PlayerPrefs.GetInt("GAMEKEY4COINS");

    /// <summary>The menu, where the game loads its videos and internal ad, then a level.</summary>
    public void ToLevel()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Menu");
        Configs.loadAdmobForMenu();
        Wait(1);
        UnityEngine.SceneManagement.SceneManager.LoadScene("Level");
        Configs.loadAdmobForIngame();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        foreach (var setting in Settings) Environment.SetEnvironmentVariable(setting, null);
        Assert.DoesNotContain("Exception:", Output);
    }

    static readonly (FieldInfo field, object value)[] Initial = new[] { typeof(UnityPlayer).Assembly, typeof(GirlGameConfigs).Assembly }
        .SelectMany(a => a.GetTypes()).Where(t => !t.Name.Contains('<') && !t.IsGenericTypeDefinition)
        .SelectMany(t =>
        {
            RuntimeHelpers.RunClassConstructor(t.TypeHandle);
            return t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly);
        })
        .Select(f => (f, f.GetValue(null))).ToArray();

    /// <summary>Every static field as the types first set it, collections new and empty.</summary>
    static void Reset()
    {
        foreach (var (field, value) in Initial)
            field.SetValue(null, value is IEnumerable && value is not Array && value is not string ? Activator.CreateInstance(value.GetType()) : value);
    }
}
