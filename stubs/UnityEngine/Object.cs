// Stand-in for Unity's engine (UnityEngine is not here and is not rebuilt): objects, components,
// behaviours and the scene's game objects, with the calls the scripts make.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// False when null or destroyed, as Unity's Object tests.
		/// </summary>
		public static implicit operator bool(Object exists) {
			return (object)exists != null && !exists.destroyed;
		}

		public static void Destroy(Object obj) {
			Destroy(obj, 0);
		}

		/// <summary>
		/// Removes obj at the end of the first frame that is t seconds or more from now.
		/// </summary>
		public static void Destroy(Object obj, float t) {
			Host.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}
	}

	public class MonoBehaviour : Component {
		class Invocation {
			public string method;
			public float time;
			public float repeatRate;
		}

		class Routine {
			public IEnumerator routine;
			public float time;
			public int frame;
		}

		internal bool started;
		readonly List<Invocation> invokes = new List<Invocation>();
		readonly List<Routine> coroutines = new List<Routine>();

		public void Invoke(string methodName, float time) {
			InvokeRepeating(methodName, time, -1);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			invokes.Add(new Invocation { method = methodName, time = Time.time + time, repeatRate = repeatRate });
		}

		public void CancelInvoke(string methodName) {
			invokes.RemoveAll(i => i.method == methodName);
		}

		/// <summary>
		/// Runs the routine to its first yield now, and on from there in later frames.
		/// </summary>
		public void StartCoroutine_Auto(IEnumerator routine) {
			Resume(new Routine { routine = routine });
		}

		public static void print(object message) {
			Console.WriteLine(message);
		}

		/// <summary>
		/// Runs the due invokes, a repeating one at most once.
		/// </summary>
		internal void RunInvokes() {
			foreach (Invocation i in invokes.ToArray()) {
				if (i.time > Time.time || !invokes.Contains(i) || !this)
					continue;
				if (i.repeatRate < 0)
					invokes.Remove(i);
				else
					i.time = Time.time + i.repeatRate;
				SendMessage(i.method);
			}
		}

		internal void StepCoroutines() {
			foreach (Routine r in coroutines.ToArray())
				if (r.frame < Time.frameCount && r.time <= Time.time)
					Resume(r);
		}

		void Resume(Routine r) {
			coroutines.Remove(r);
			if (!r.routine.MoveNext())
				return;
			WaitForSeconds wait = r.routine.Current as WaitForSeconds;
			r.time = Time.time + (wait != null ? wait.seconds : 0);
			r.frame = Time.frameCount;
			coroutines.Add(r);
		}

		/// <summary>
		/// Calls the method of that name, public or not, when this behaviour has one.
		/// </summary>
		internal void SendMessage(string methodName, params object[] args) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			Host.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
		public bool activeSelf { get { return active; } }

		public void SetActive(bool value) {
			active = value;
		}

		/// <summary>
		/// Adds the component with its serializable public fields made, as Unity's serializer makes
		/// them, then calls its Awake.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (field.GetValue(component) == null && field.FieldType.IsDefined(typeof(SerializableAttribute), false) && field.FieldType.GetConstructor(Type.EmptyTypes) != null)
					field.SetValue(component, Activator.CreateInstance(field.FieldType));
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
				behaviour.SendMessage("Awake");
			return component;
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public void SendMessage(string methodName, object value) {
			foreach (Component component in components.ToArray())
				if (active && component && component is MonoBehaviour)
					((MonoBehaviour)component).SendMessage(methodName, value);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Host.objects.Find(o => o.active && o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Host.objects.FindAll(o => o.active && o.tag == tag).ToArray();
		}
	}

	public enum Space { World, Self }

	public sealed class Transform : Component {
		Vector3 right = new Vector3(1, 0, 0), up = new Vector3(0, 1, 0), forward = Vector3.forward;

		public Vector3 position { get; set; }
		public Transform parent { get; set; }

		/// <summary>
		/// Turns the forward axis toward the target, keeping the world's up as up.
		/// </summary>
		public void LookAt(Transform target) {
			Vector3 direction = target.position - position;
			if (direction.magnitude == 0)
				return;
			forward = direction * (1 / direction.magnitude);
			right = Vector3.Cross(new Vector3(0, 1, 0), forward);
			right = right * (1 / right.magnitude);
			up = Vector3.Cross(forward, right);
		}

		public void Translate(Vector3 translation) {
			Translate(translation, Space.Self);
		}

		public void Translate(Vector3 translation, Space relativeTo) {
			position = position + (relativeTo == Space.World ? translation : right * translation.x + up * translation.y + forward * translation.z);
		}
	}
}
