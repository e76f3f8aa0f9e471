// Stand-in for the engine (UnityEngine): sound (printed, as the sound device's stand-in), cameras,
// renderers, bodies, the web requests that a coroutine can wait for, and an editor attribute.
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length;
	}

	/// <summary>A clip plays for its length, then stops.</summary>
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		float end = -1;

		public bool isPlaying => Time.time < end;

		public void Play()
		{
			end = Time.time + clip.length;
			Debug.Log("[sound] " + clip.name);
		}

		public void Stop() => end = -1;
	}

	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public sealed class Renderer : Component
	{
		public Material material = new Material();
	}

	public sealed class Material : Object
	{
		public Color color;
	}

	public sealed class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public enum ThreadPriority
	{
		Normal,
		AboveNormal
	}

	public sealed class WWWForm
	{
		internal readonly MultipartFormDataContent content = new MultipartFormDataContent();

		public void AddField(string fieldName, string value) => content.Add(new StringContent(value), fieldName);

		public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
		{
			ByteArrayContent part = new ByteArrayContent(contents);
			part.Headers.ContentType = new MediaTypeHeaderValue(mimeType);
			content.Add(part, fieldName, fileName);
		}
	}

	/// <summary>Sends a real HTTP POST; a coroutine that yields it goes on once the request has finished.</summary>
	public sealed class WWW
	{
		static readonly HttpClient client = new HttpClient();
		readonly Task<HttpResponseMessage> request;
		public ThreadPriority threadPriority;

		public WWW(string url, WWWForm form) => request = client.PostAsync(url, form.content);

		public bool isDone => request.IsCompleted;

		/// <summary>Null once the request has succeeded; else why it failed.</summary>
		public string error => request.IsFaulted ? request.Exception.InnerException.Message
			: request.Result.IsSuccessStatusCode ? null : (int)request.Result.StatusCode + " " + request.Result.ReasonPhrase;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
