// Stand-in for the engine's screen capture (blank: nothing renders; StbImageWriteSharp writes the
// PNG) and Java bridge (UnityEngine): startActivity prints and keeps the intent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StbImageWriteSharp;

namespace UnityEngine {
	public static class Screen {
		public static int width = 640, height = 360;
	}

	public struct Rect {
		public Rect(float x, float y, float width, float height) {
		}
	}

	public enum TextureFormat {
		RGB24
	}

	public class WaitForEndOfFrame {
	}

	public class Texture2D : Object {
		int width, height;
		byte[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipChain) {
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		public void ReadPixels(Rect source, int destX, int destY) {
		}

		public void Apply() {
		}

		public byte[] EncodeToPNG() {
			MemoryStream png = new MemoryStream();
			new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, png);
			return png.ToArray();
		}
	}

	public class AndroidJavaObject {
		public static List<AndroidJavaObject> started = new List<AndroidJavaObject>();
		// What it was made from, and what is set or put on it.
		public Dictionary<string, object> values = new Dictionary<string, object>();

		public AndroidJavaObject(string className, params object[] args) {
			values[className] = args.FirstOrDefault();
		}

		public void Call(string methodName, params object[] args) {
			values[args.Length > 1 ? (string)args[0] : methodName] = args.Last();
			if (methodName == "startActivity") {
				started.Add((AndroidJavaObject)args[0]);
				Console.WriteLine("share: " + args[0]);
			}
		}

		public T Call<T>(string methodName, params object[] args) {
			Call(methodName, args);
			return (T)(object)this;
		}

		public override string ToString() => string.Join(", ", values);
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) {
		}

		// Uri.parse is the one static call.
		public T CallStatic<T>(string methodName, params object[] args) => (T)(object)new AndroidJavaObject("android.net.Uri", args);
		// A static field's name, or the current activity.
		public T GetStatic<T>(string fieldName) => typeof(T) == typeof(string) ? (T)(object)fieldName : (T)(object)new AndroidJavaObject(fieldName);
	}
}
