// Stand-in for the engine's 2D physics (UnityEngine): falling bodies, solid boxes and triggers.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public struct LayerMask {
		public int value;
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		internal List<Collider2D> inside = new List<Collider2D>();
	}

	public class Collider2D : Behaviour {
		public Vector2 size = new Vector2(1, 1);
		public bool isTrigger;

		internal bool Overlaps(Collider2D o) {
			Vector3 a = transform.position, b = o.transform.position;
			return Math.Abs(a.x - b.x) < (size.x + o.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + o.size.y) / 2;
		}
	}

	public static class Physics2D {
		public static Collider2D OverlapCircle(Vector2 point, float radius, LayerMask layerMask) {
			foreach (Collider2D c in Engine.Active<Collider2D>()) {
				Vector3 p = c.transform.position;
				float dx = Math.Max(Math.Abs(point.x - p.x) - c.size.x / 2, 0);
				float dy = Math.Max(Math.Abs(point.y - p.y) - c.size.y / 2, 0);
				if ((layerMask.value & 1 << c.gameObject.layer) != 0 && dx * dx + dy * dy <= radius * radius) {
					return c;
				}
			}
			return null;
		}

		internal static void Step(float dt) {
			foreach (Rigidbody2D body in Engine.Active<Rigidbody2D>()) {
				body.velocity.y -= 9.81f * dt;
				Transform t = body.transform;
				t.position = new Vector3(t.position.x + body.velocity.x * dt, t.position.y + body.velocity.y * dt, t.position.z);
				Collider2D own = body.GetComponent<Collider2D>();
				List<Collider2D> inside = new List<Collider2D>();
				foreach (Collider2D c in Engine.Active<Collider2D>()) {
					if (c == own || !own.Overlaps(c)) {
						continue;
					}
					// Only OnTriggerEnter2D is sent here, and Unity's OnTriggerStay2D and
					// OnTriggerExit2D never are.
					if (c.isTrigger) {
						inside.Add(c);
						if (!body.inside.Contains(c)) {
							own.gameObject.SendMessage("OnTriggerEnter2D", c);
							c.gameObject.SendMessage("OnTriggerEnter2D", own);
						}
					} else if (body.velocity.y <= 0) {
						// A solid box only lands a falling body on its top. Unity also blocks
						// bodies from the sides and from below.
						t.position = new Vector3(t.position.x, c.transform.position.y + (c.size.y + own.size.y) / 2, t.position.z);
						body.velocity.y = 0;
					}
				}
				body.inside = inside;
			}
		}
	}
}
