using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

// The Unity player's part: load the first scene, run frames, then take commands from standard input:
// "wait N" runs N simulated seconds, "scene Name" loads a scene, "Method arg1|arg2" calls that public
// method of GirlGameConfigs as a button or the Android plugin's message would.
var configs = GameScene.Load(args.Length > 0 ? args[0] : "example/scene.json");
UnityPlayer.Wait(1);
string line;
while ((line = Console.ReadLine()) != null)
{
    line = line.Trim();
    if (line.Length == 0 || line.StartsWith("#")) continue;
    Console.WriteLine("> " + line);
    string command = line.Split(' ')[0], rest = line.Substring(command.Length).Trim();
    if (command == "wait") UnityPlayer.Wait(float.Parse(rest, CultureInfo.InvariantCulture));
    else if (command == "scene") SceneManager.LoadScene(rest);
    else Call(command, rest.Length == 0 ? new string[0] : rest.Split('|'));
}

void Call(string name, string[] arguments)
{
    var method = typeof(GirlGameConfigs).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
        .FirstOrDefault(m => m.Name == name && m.GetParameters().Count(p => !p.IsOptional) <= arguments.Length && arguments.Length <= m.GetParameters().Length);
    if (method == null)
    {
        Console.WriteLine("GirlGameConfigs has no public method " + name + " that takes " + arguments.Length + " arguments");
        return;
    }
    var values = method.GetParameters().Select((p, i) => i < arguments.Length ? Convert(arguments[i], p.ParameterType) : p.DefaultValue).ToArray();
    try
    {
        object result = method.Invoke(method.IsStatic ? null : configs, values);
        if (method.ReturnType != typeof(void)) Console.WriteLine("-> " + result);
    }
    catch (TargetInvocationException e)
    {
        Console.WriteLine("[Unity] " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
    }
}

static object Convert(string argument, Type type)
{
    if (type == typeof(string)) return argument;
    if (type.IsEnum) return Enum.Parse(type, argument);
    if (type != typeof(Texture2D)) return System.Convert.ChangeType(argument, type, CultureInfo.InvariantCulture);
    var texture = new Texture2D(8, 8);
    texture.LoadImage(File.ReadAllBytes(argument));
    return texture;
}
