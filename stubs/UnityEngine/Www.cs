// A stand-in for the Unity engine (part: WWW and WWWForm), written from the game's calls. Not Unity's code.
// Each WWW does a real HTTP request on a background task (10 s timeout); a coroutine that yields it resumes
// once it is done.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWW
	{
		static readonly HttpClient http = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromSeconds(10) };

		internal readonly Task task;
		volatile bool finished;
		byte[] body = new byte[0];
		string failure;
		Texture2D tex;

		public WWW(string url) : this(url, null, null) { }
		public WWW(string url, WWWForm form) : this(url, form.data, "application/x-www-form-urlencoded") { }

		WWW(string url, byte[] postData, string contentType)
		{
			this.url = url;
			task = Task.Run(() => Fetch(postData, contentType));
		}

		async Task Fetch(byte[] postData, string contentType)
		{
			try
			{
				HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
				if (postData != null)
				{
					request.Content = new ByteArrayContent(postData);
					request.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
				}
				using (HttpResponseMessage response = await http.SendAsync(request))
				{
					body = await response.Content.ReadAsByteArrayAsync();
					if (!response.IsSuccessStatusCode)
						failure = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (TaskCanceledException)
			{
				failure = "Request timeout";
			}
			catch (Exception e)
			{
				failure = e.InnerException != null ? e.InnerException.Message : e.Message;
			}
			finally
			{
				finished = true;
			}
		}

		public string url { get; }
		public bool isDone => finished;
		// Reading a result before the request is done waits for it.
		public string error { get { task.Wait(); return failure; } }
		public byte[] bytes { get { task.Wait(); return body; } }
		public string text => Encoding.UTF8.GetString(bytes);

		public Texture2D texture
		{
			get
			{
				if (tex == null)
				{
					tex = new Texture2D(2, 2);
					tex.LoadImage(bytes);
				}
				return tex;
			}
		}

	}

	// Fields sent as application/x-www-form-urlencoded.
	public sealed class WWWForm
	{
		readonly StringBuilder fields = new StringBuilder();

		public void AddField(string fieldName, string value)
		{
			if (fields.Length > 0)
				fields.Append('&');
			fields.Append(WebUtility.UrlEncode(fieldName)).Append('=').Append(WebUtility.UrlEncode(value ?? ""));
		}

		public byte[] data => Encoding.UTF8.GetBytes(fields.ToString());
	}
}
