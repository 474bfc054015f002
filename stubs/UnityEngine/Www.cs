// Stand-in for Unity's WWW (UnityEngine.dll): a real HTTP GET through System.Net.Http, so the
// standard http_proxy setting (or HttpClient.DefaultProxy) decides where it goes.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		readonly Task m_task;
		readonly string m_url;
		byte[] m_bytes = new byte[0];
		string m_error;

		public WWW(string _url)
		{
			m_url = _url;
			m_task = Fetch();
		}

		public bool isDone => m_task.IsCompleted;
		public string error => isDone ? m_error : null;
		public byte[] bytes => isDone ? m_bytes : new byte[0];
		public int size => bytes.Length;
		public string text => Encoding.UTF8.GetString(bytes);

		/// <summary>Width and height come from PNG data; anything else gives Unity's 8x8 placeholder.</summary>
		public Texture2D texture
		{
			get
			{
				byte[] data = bytes;
				bool png = data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G';
				return new Texture2D(png ? BigEndian(data, 16) : 8, png ? BigEndian(data, 20) : 8) { name = m_url.Substring(m_url.LastIndexOf('/') + 1) };
			}
		}

		/// <summary>The player loop waits here before it resumes a routine that yielded this request.</summary>
		internal void Wait() => m_task.Wait();

		async Task Fetch()
		{
			try
			{
				using HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
				using HttpResponseMessage response = await client.GetAsync(m_url);
				if (!response.IsSuccessStatusCode) m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
				else m_bytes = await response.Content.ReadAsByteArrayAsync();
			}
			catch (Exception e)
			{
				m_error = e.Message;
			}
		}

		static int BigEndian(byte[] _data, int _at) => _data[_at] << 24 | _data[_at + 1] << 16 | _data[_at + 2] << 8 | _data[_at + 3];
	}
}
