// Scene-building kit of the console host: Unity's scenes are data, here each scene is built in code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Kit
{
	/// <summary>Length of an array field that a scene fills when its builder names no count.</summary>
	public const int DefaultCount = 5;

	public static GameObject Obj(string name, GameObject parent = null, params Type[] types)
	{
		var go = new GameObject(name, types);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		return go;
	}

	public static T Add<T>(string name, GameObject parent = null) where T : Component
	{
		return Obj(name, parent).AddComponent<T>();
	}

	public static Type TypeNamed(string name)
	{
		return typeof(GameObject).Assembly.GetTypes().Concat(typeof(Kit).Assembly.GetTypes())
			.Where(t => t.Name == name && typeof(UnityEngine.Object).IsAssignableFrom(t))
			.OrderBy(t => t.Namespace == "UnityEngine.UI" ? 0 : 1).FirstOrDefault()
			?? throw new ArgumentException("no component type " + name);
	}

	/// <summary>
	/// Fills the null object fields of a component as a scene's inspector would: a GameObject or
	/// component field gets a child object named after the field, an asset field (sprite, material,
	/// clip...) a blank asset, an array DefaultCount of them; private [SerializeField] fields too, as the
	/// inspector shows them. Specs change that per field:
	/// "Field:3" (array length), "Field+Text+Button" (components on the new objects), "Field!"
	/// (created inactive), "-Field" (left empty).
	/// </summary>
	public static T Fill<T>(T c, params string[] specs) where T : Component
	{
		var counts = new Dictionary<string, int>();
		var extras = new Dictionary<string, Type[]>();
		var inactive = new HashSet<string>();
		var skip = new HashSet<string>();
		foreach (var s in specs)
		{
			var spec = s;
			if (spec.StartsWith("-")) { skip.Add(spec.Substring(1)); continue; }
			if (spec.EndsWith("!")) { spec = spec.TrimEnd('!'); inactive.Add(spec.Split(':', '+')[0]); }
			var plus = spec.Split('+');
			var head = plus[0].Split(':');
			if (head.Length > 1) counts[head[0]] = int.Parse(head[1]);
			if (plus.Length > 1) extras[head[0]] = plus.Skip(1).Select(TypeNamed).ToArray();
		}
		foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
			if (skip.Contains(f.Name) || f.DeclaringType.Assembly != c.GetType().Assembly || f.DeclaringType.Namespace != null && f.DeclaringType.Namespace.StartsWith("UnityEngine")) continue;
			var ft = f.FieldType;
			extras.TryGetValue(f.Name, out var ex);
			if (ft.IsArray && Fillable(ft.GetElementType()))
			{
				var cur = f.GetValue(c) as Array;
				if (cur != null && cur.Length > 0) continue;
				int n = counts.TryGetValue(f.Name, out var k) ? k : DefaultCount;
				var arr = Array.CreateInstance(ft.GetElementType(), n);
				for (int i = 0; i < n; i++) arr.SetValue(Make(ft.GetElementType(), f.Name + i, c.gameObject, ex, inactive.Contains(f.Name)), i);
				f.SetValue(c, arr);
			}
			else if (Fillable(ft) && f.GetValue(c) as UnityEngine.Object == null)
				f.SetValue(c, Make(ft, f.Name, c.gameObject, ex, inactive.Contains(f.Name)));
		}
		return c;
	}

	static bool Fillable(Type t) { return typeof(UnityEngine.Object).IsAssignableFrom(t) && (!typeof(MonoBehaviour).IsAssignableFrom(t) || t.Namespace == "UnityEngine.UI"); }

	public static UnityEngine.Object Make(Type t, string name, GameObject parent, Type[] extras = null, bool inactive = false)
	{
		if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
		{
			var go = Obj(name, parent);
			if (extras != null) foreach (var e in extras) go.AddComponent(e);
			if (inactive) go.SetActive(false);
			if (t == typeof(GameObject)) return go;
			if (t == typeof(Transform)) return go.transform;
			return go.GetComponent(t) ?? go.AddComponent(Concrete(t));
		}
		var asset = (UnityEngine.Object)Activator.CreateInstance(t, true);
		asset.name = name;
		return asset;
	}

	static Type Concrete(Type t)
	{
		if (!t.IsAbstract && t != typeof(Renderer) && t != typeof(Collider)) return t;
		if (t == typeof(Renderer)) return typeof(MeshRenderer);
		if (t == typeof(Collider)) return typeof(BoxCollider);
		return t.Assembly.GetTypes().First(x => t.IsAssignableFrom(x) && !x.IsAbstract);
	}
}
