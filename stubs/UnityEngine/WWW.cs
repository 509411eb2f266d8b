// Stand-in for the Unity 4 engine's WWW: fetches an http(s) or file:// address in the background.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine {
	public class WWW {
		static HttpClient client = new HttpClient();
		Task<byte[]> task;

		public WWW(string url) {
			task = Task.Run(() => Fetch(url));
		}
		static async Task<byte[]> Fetch(string url) {
			Uri uri = new Uri(url);
			if (uri.IsFile) return File.ReadAllBytes(uri.LocalPath);
			HttpResponseMessage response = await client.GetAsync(uri);
			if ((int)response.StatusCode >= 400) throw new Exception((int)response.StatusCode + " " + response.ReasonPhrase);
			return await response.Content.ReadAsByteArrayAsync();
		}
		// Lets a frame wait a moment for the answer, as real time passes between engine frames.
		internal bool Wait() {
			try { return task.Wait(1000); } catch (AggregateException) { return true; }
		}
		public string error { get { return task.IsFaulted ? task.Exception.InnerException.Message : null; } }
		public byte[] bytes { get { return task.IsCompletedSuccessfully ? task.Result : null; } }
		public string text { get { return bytes == null ? "" : Encoding.UTF8.GetString(bytes); } }
		// Width and height come from the PNG header; the pixels are not decoded.
		public Texture2D texture {
			get { return new Texture2D(BigEndian(bytes, 16), BigEndian(bytes, 20)); }
		}
		static int BigEndian(byte[] b, int at) {
			return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3];
		}
	}
}
