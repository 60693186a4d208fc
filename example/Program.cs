// The start: does Unity's part for one scene and no more. It builds a scene holding the named
// script, runs its Start and a frame, then taps the named objects (fields of that script) in turn
// and prints what each tap changed. KEY=VALUE arguments are saved PlayerPrefs, set before the start.
// dotnet run --project example -- Menu Start_Game LOCATION_URAL FREERIDE TIME_DAY WEATHER_SUNNY
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		if (args.Length == 0) { Console.WriteLine("usage: example SCRIPT [KEY=VALUE ...] [OBJECT ...]"); return 2; }
		Type type = typeof(Menu).Assembly.GetType(args[0]);
		if (type == null || !typeof(MonoBehaviour).IsAssignableFrom(type)) { Console.WriteLine("no script " + args[0]); return 2; }
		Host.Reset();
		Host.Open(type == typeof(GARAGE) ? "Garage" : type.Name.StartsWith("Career") ? "Career" : "Menu");
		foreach (string a in args.Skip(1).Where(a => a.Contains("=")))
			PlayerPrefs.SetInt(a.Split('=')[0], int.Parse(a.Split('=')[1]));
		MonoBehaviour script = (MonoBehaviour)typeof(Host).GetMethod("Build").MakeGenericMethod(type).Invoke(null, null);
		Host.Frame();
		Dictionary<string, string> before = State(script);
		Console.WriteLine("== " + type.Name + " started in " + Application.loadedLevelName + ", MONEY " + PlayerPrefs.GetInt("MONEY"));
		foreach (string name in args.Skip(1).Where(a => !a.Contains("=")))
		{
			FieldInfo f = type.GetField(name);
			GameObject target = f == null ? null : f.GetValue(script) as GameObject;
			if (target == null) { Console.WriteLine("no object " + name); return 2; }
			Console.WriteLine("== tap " + name + (target.activeInHierarchy ? "" : " (hidden)"));
			Host.Tap(target);
			if (Host.LevelLoaded != null) { Console.WriteLine("level requested: " + Host.LevelLoaded); PrintStatics(before, type); return 0; }
			Host.Frame();
			before = Print(before, State(script));
		}
		return 0;
	}

	static Dictionary<string, string> State(MonoBehaviour script)
	{
		Dictionary<string, string> s = PlayerPrefs.All().ToDictionary(p => "PlayerPrefs " + p.Key, p => p.Value.ToString());
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			s["static " + f.Name] = "" + f.GetValue(null);
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			if (f.GetValue(script) is GameObject) s["active " + f.Name] = ((GameObject)f.GetValue(script)).activeInHierarchy.ToString();
		return s;
	}

	static Dictionary<string, string> Print(Dictionary<string, string> before, Dictionary<string, string> now)
	{
		foreach (var p in now.Where(p => !before.ContainsKey(p.Key) || before[p.Key] != p.Value))
			Console.WriteLine("  " + p.Key + " = " + p.Value);
		return now;
	}

	static void PrintStatics(Dictionary<string, string> before, Type type)
	{
		Dictionary<string, string> now = PlayerPrefs.All().ToDictionary(p => "PlayerPrefs " + p.Key, p => p.Value.ToString());
		foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			now["static " + f.Name] = "" + f.GetValue(null);
		Print(before, now);
	}
}
