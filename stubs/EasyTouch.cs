// Stand-in for the EasyTouch touch-gesture library (EasyTouch, Gesture): the host hands it raw
// fingers; its Update turns them into gesture messages for the receivers and the touched object.
using System;
using UnityEngine;

public class Gesture
{
	public Vector2 position;
	public Vector2 deltaPosition;
	public EasyTouch.SwipeType swipe;

	public Vector3 GetTouchToWordlPoint(float z)
	{
		return Camera.main.ScreenToWorldPoint(new Vector3(position.x, position.y, z));
	}
}

public class EasyTouch : MonoBehaviour
{
	public enum SwipeType { None, Left, Right, Up, Down }

	// Set by the scene, like the inspector's receiver objects.
	public GameObject[] receivers = new GameObject[0];

	enum Phase { None, Down, Move, Up, Cancel }
	Phase pending;
	Vector2 position, start, last;
	int fingers;
	bool touching, dragging;
	GameObject picked;
	float lastTap = -1;
	Vector2 lastTapAt;

	// The host's touch screen; nothing is taken while touch is off.
	public void Touch(Vector2 at, int fingerCount)
	{
		if (!enabled) return;
		position = at;
		fingers = fingerCount;
		pending = Phase.Down;
	}

	public void Move(Vector2 to) { if (touching) { position = to; pending = Phase.Move; } }
	public void Up() { if (touching) pending = Phase.Up; }
	public void Cancel() { if (touching) pending = Phase.Cancel; }

	void Update()
	{
		Phase phase = pending;
		pending = Phase.None;
		Vector2 delta = position - last;
		last = position;
		if (phase == Phase.Down)
		{
			touching = true;
			dragging = false;
			start = position;
			delta = new Vector2();
			RaycastHit hit;
			Camera cam = Camera.main;
			picked = cam != null && Physics.Raycast(cam.ScreenPointToRay(position), out hit, Mathf.Infinity, ~0) ? hit.collider.gameObject : null;
			Send("On_TouchStart", delta);
		}
		if (!touching) return;
		if (phase == Phase.Move && dragging) Send("On_Drag", delta);
		else if (phase == Phase.Move && Vector2.Distance(position, start) > 5)
		{
			dragging = true;
			Send("On_DragStart", delta);
		}
		if (phase == Phase.Up || phase == Phase.Cancel)
		{
			touching = false;
			Send(phase == Phase.Up ? "On_TouchUp" : "On_TouchCancel", delta);
			if (phase == Phase.Cancel || dragging) return;
			if (Time.time - lastTap <= 0.3f && Vector2.Distance(position, lastTapAt) < 20)
			{
				Send(fingers == 2 ? "On_DoubleTap2Fingers" : "On_DoubleTap", delta);
				lastTap = -1;
			}
			else
			{
				lastTap = Time.time;
				lastTapAt = position;
			}
		}
		else Send("On_TouchDown", delta);
	}

	void Send(string message, Vector2 delta)
	{
		Gesture g = new Gesture { position = position, deltaPosition = delta };
		if (Math.Abs(delta.x) > Math.Abs(delta.y)) g.swipe = delta.x < 0 ? SwipeType.Left : SwipeType.Right;
		else if (delta.y != 0) g.swipe = delta.y > 0 ? SwipeType.Up : SwipeType.Down;
		foreach (GameObject r in receivers)
			if (r != null) r.SendMessage(message, g);
		if (picked != null && Array.IndexOf(receivers, picked) < 0) picked.SendMessage(message, g);
	}
}
