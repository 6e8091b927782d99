// Stand-in for the SplineController/SplineInterpolator camera path scripts: the transform follows the path's nodes, straight between them.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Moves its transform through timed nodes while enabled; stops at the last node.</summary>
public class SplineInterpolator : MonoBehaviour
{
	struct Node
	{
		public Vector3 position;
		public Quaternion rotation;
		public float time;
	}

	readonly List<Node> nodes = new List<Node>();
	float current;
	bool running;

	public bool isRunning
	{
		get { return running; }
	}

	public void Reset()
	{
		nodes.Clear();
		current = 0f;
		running = false;
	}

	public void AddPoint(Vector3 position, Quaternion rotation, float time)
	{
		nodes.Add(new Node { position = position, rotation = rotation, time = time });
	}

	public void StartInterpolation()
	{
		current = 0f;
		running = nodes.Count > 0;
		Apply();
	}

	void Update()
	{
		if (!running)
		{
			return;
		}
		current += Time.deltaTime;
		Apply();
	}

	void Apply()
	{
		if (nodes.Count == 0)
		{
			return;
		}
		int i = 0;
		while (i < nodes.Count - 1 && nodes[i + 1].time <= current)
		{
			i++;
		}
		if (i == nodes.Count - 1)
		{
			transform.position = nodes[i].position;
			transform.rotation = nodes[i].rotation;
			running = false;
			return;
		}
		Node a = nodes[i], b = nodes[i + 1];
		float t = b.time > a.time ? (current - a.time) / (b.time - a.time) : 1f;
		transform.position = Vector3.Lerp(a.position, b.position, t);
		transform.rotation = Quaternion.Slerp(a.rotation, b.rotation, t);
	}
}

/// <summary>Takes SplineRoot's children as the path's nodes, spread evenly over Duration seconds, and has the interpolator follow them.</summary>
public class SplineController : MonoBehaviour
{
	public GameObject SplineRoot;
	public float Duration = 10f;
	public bool AutoStart = true;

	void Start()
	{
		if (AutoStart)
		{
			FollowSpline();
		}
	}

	public void FollowSpline()
	{
		SplineInterpolator interp = GetComponent<SplineInterpolator>();
		if (interp == null)
		{
			interp = gameObject.AddComponent<SplineInterpolator>();
		}
		interp.Reset();
		if (SplineRoot == null)
		{
			return;
		}
		Transform root = SplineRoot.transform;
		int count = root.childCount;
		for (int i = 0; i < count; i++)
		{
			Transform node = root.GetChild(i);
			float time = count > 1 ? Duration * i / (count - 1) : 0f;
			interp.AddPoint(node.position, node.rotation, time);
		}
		interp.StartInterpolation();
	}
}
