using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh engine with its own persistentDataPath.</summary>
public abstract class SceneTest : IDisposable
{
	protected readonly string Dir = Path.Combine (Path.GetTempPath (), "game-test-" + Guid.NewGuid ().ToString ("N"));

	protected SceneTest ()
	{
		EngineHost.Reset ();
		Directory.CreateDirectory (Dir);
		EngineHost.PersistentDataPath = Dir;
	}

	public void Dispose ()
	{
		EngineHost.Reset ();
		Directory.Delete (Dir, true);
	}

	/// <summary>A scene object, optionally tagged and under a parent.</summary>
	protected static GameObject Obj (string name, string tag = "Untagged", Transform parent = null, params Type[] components)
	{
		var go = new GameObject (name) { tag = tag };
		if (parent != null) go.transform.SetParent (parent, false);
		foreach (Type t in components) go.AddComponent (t);
		return go;
	}

	protected static T Add<T> (string name, string tag = "Untagged") where T : Component => Obj (name, tag).AddComponent<T> ();

	/// <summary>A label object with a Text, as the language and HUD scripts expect.</summary>
	protected static GameObject Label (string name = "label", Transform parent = null) => Obj (name, "Untagged", parent, typeof (Text));

	protected static void NoErrors () => Assert.Empty (EngineHost.Exceptions);
}
