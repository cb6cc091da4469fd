// Stand-in for Microsoft.Web.WebView2 (NuGet package: Microsoft.Web.WebView2.WinForms.WebView2 and
// Microsoft.Web.WebView2.Core), only with the names that 003 craftsWebViewClient uses. The real control
// needs the Edge runtime (WebView2Loader.dll) and user32; both are missing here (under Mono:
// DllNotFoundException, EntryPointNotFoundException: BeginPaint). This control shows nothing.
// When Source is set to an address of a mapped host, it plays the first messages of the page
// (crafts.js in craftsPage4webView.html: webSiteInit with "dlg:NNNNNN", then webSiteReady with "app:NNNNNN")
// as WebMessageReceived, so that the form code runs as behind the page. What the host sends
// to the page (PostWebMessageAsString) is collected in CoreWebView2.PostedWebMessages. The pages themselves run in the
// browser through brireZa.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
	/// <summary>
	/// Access to the files of a mapped folder (value as in the original).
	/// </summary>
	public enum CoreWebView2HostResourceAccessKind
	{
		Allow = 1,
	}

	/// <summary>
	/// Runtime environment; here without a browser, the folders are not needed.
	/// </summary>
	public class CoreWebView2Environment
	{
		private CoreWebView2Environment()
		{
		}

		public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null)
		{
			return Task.FromResult(new CoreWebView2Environment());
		}
	}

	/// <summary>
	/// Core of the control: host mappings and the messages to the page.
	/// </summary>
	public class CoreWebView2
	{
		private readonly Dictionary<string, string> m_Hosts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		internal CoreWebView2()
		{
		}

		/// <summary>
		/// All messages the host has sent to the page, in their order.
		/// </summary>
		public List<string> PostedWebMessages { get; } = new List<string>();

		/// <summary>
		/// Maps https://hostName/ to the folder folderPath; a later call for the same host replaces
		/// the mapping. Empty host or folder: ArgumentException (as in the original).
		/// </summary>
		public void SetVirtualHostNameToFolderMapping(string hostName, string folderPath, CoreWebView2HostResourceAccessKind accessKind)
		{
			if (string.IsNullOrEmpty(hostName))
				throw new ArgumentException("Kein Hostname.", nameof(hostName));
			if (string.IsNullOrEmpty(folderPath))
				throw new ArgumentException("Kein Ordner.", nameof(folderPath));
			m_Hosts[hostName] = folderPath;
		}

		public void PostWebMessageAsString(string webMessageAsString)
		{
			PostedWebMessages.Add(webMessageAsString);
		}

		/// <summary>
		/// Only pages of mapped hosts are loaded (without a browser there is no other way to the page).
		/// </summary>
		internal bool IsMappedHost(Uri oUri)
		{
			return oUri.IsAbsoluteUri && m_Hosts.ContainsKey(oUri.Host);
		}
	}

	public class CoreWebView2InitializationCompletedEventArgs : EventArgs
	{
		internal CoreWebView2InitializationCompletedEventArgs(bool bIsSuccess)
		{
			IsSuccess = bIsSuccess;
		}

		public bool IsSuccess { get; }
	}

	public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
	{
		private readonly string m_bsMessage;

		internal CoreWebView2WebMessageReceivedEventArgs(string bsMessage)
		{
			m_bsMessage = bsMessage;
		}

		/// <summary>
		/// The text the page sent with chrome.webview.postMessage.
		/// </summary>
		public string TryGetWebMessageAsString()
		{
			return m_bsMessage;
		}
	}
}

namespace Microsoft.Web.WebView2.WinForms
{
	/// <summary>
	/// Settings for creating the environment; the designer sets them to null.
	/// </summary>
	public class CoreWebView2CreationProperties
	{
	}

	/// <summary>
	/// The control without display. As in the original, events come later through the message loop
	/// (WinForms timer), so only when the control already lies in its tab.
	/// </summary>
	public class WebView2 : Control, ISupportInitialize
	{
		// The page chooses its dialog ID (6 digits); here consecutive, so that two pages never have the same.
		private static int m_nLetzteDialogId = 100000;

		private Uri m_Source;

		public bool AllowExternalDrop { get; set; } = true;
		public CoreWebView2CreationProperties CreationProperties { get; set; }
		public Color DefaultBackgroundColor { get; set; } = Color.White;
		public double ZoomFactor { get; set; } = 1D;

		/// <summary>
		/// null until EnsureCoreWebView2Async is done.
		/// </summary>
		public CoreWebView2 CoreWebView2 { get; private set; }

		public event EventHandler<CoreWebView2InitializationCompletedEventArgs> CoreWebView2InitializationCompleted;
		public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>
		/// Creates the core and reports CoreWebView2InitializationCompleted (IsSuccess), on the first call.
		/// </summary>
		public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
		{
			TaskCompletionSource<bool> oFertig = new TaskCompletionSource<bool>();
			Spaeter(() =>
			{
				try
				{
					if (CoreWebView2 == null)
					{
						CoreWebView2 = new CoreWebView2();
						CoreWebView2InitializationCompleted?.Invoke(this, new CoreWebView2InitializationCompletedEventArgs(true));
					}
				}
				finally
				{
					oFertig.TrySetResult(true);
				}
			});
			return oFertig.Task;
		}

		/// <summary>
		/// Navigates to the page. Before EnsureCoreWebView2Async: InvalidOperationException (as in the original).
		/// </summary>
		public Uri Source
		{
			get { return m_Source; }
			set
			{
				if (value == null)
					throw new ArgumentNullException(nameof(value));
				if (CoreWebView2 == null)
					throw new InvalidOperationException("CoreWebView2 ist noch nicht angelegt.");
				m_Source = value;
				if (CoreWebView2.IsMappedHost(value))
					Spaeter(SeiteGeladen);
			}
		}

		/// <summary>
		/// What the page sends first after loading: webSiteInit with its dialog ID, then webSiteReady.
		/// </summary>
		private void SeiteGeladen()
		{
			string bsId = System.Threading.Interlocked.Increment(ref m_nLetzteDialogId).ToString();
			NachrichtDerSeite("{\"msg\":\"webSiteInit\",\"target\":\"dlg:" + bsId + "\"}");
			NachrichtDerSeite("{\"msg\":\"webSiteReady\",\"target\":\"app:" + bsId + "\"}");
		}

		private void NachrichtDerSeite(string bsJson)
		{
			WebMessageReceived?.Invoke(this, new CoreWebView2WebMessageReceivedEventArgs(bsJson));
		}

		/// <summary>
		/// Runs aAktion on the next pass of the message loop (no longer when the control
		/// has been closed meanwhile).
		/// </summary>
		private void Spaeter(Action aAktion)
		{
			Timer oTimer = new Timer { Interval = 1 };
			oTimer.Tick += (s, e) =>
			{
				oTimer.Dispose();
				if (!IsDisposed)
					aAktion();
			};
			oTimer.Start();
		}
	}
}
