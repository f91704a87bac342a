// Stand-in for Unity's WWW, not Unity itself: it fetches the address for real with .NET's
// HttpClient, in the background, as Unity's does.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient ();
		static readonly List<WWW> fetching = new List<WWW> ();
		readonly CancellationTokenSource cancel = new CancellationTokenSource ();
		readonly Task<string> download;

		public WWW (string url)
		{
			download = Fetch (url);
			fetching.Add (this);
		}

		async Task<string> Fetch (string url)
		{
			using (HttpResponseMessage response = await client.GetAsync (url, cancel.Token)) {
				response.EnsureSuccessStatusCode ();
				return await response.Content.ReadAsStringAsync ();
			}
		}

		public bool isDone {
			get { return download.IsCompleted; }
		}

		/// <summary>
		/// On failure this gives the .NET exception's message, whose wording differs from Unity's
		/// error strings.
		/// </summary>
		public string error {
			get { return download.IsFaulted ? download.Exception.InnerException.Message : download.IsCanceled ? "cancelled" : null; }
		}

		public string text {
			get { return download.IsCompletedSuccessfully ? download.Result : string.Empty; }
		}

		public void Dispose ()
		{
			cancel.Cancel ();
		}

		internal static bool loading {
			get {
				fetching.RemoveAll (www => www.isDone || www.cancel.IsCancellationRequested);
				return fetching.Count > 0;
			}
		}
	}
}
