// Stand-in für Microsoft.Web.WebView2 (NuGet-Paket: Microsoft.Web.WebView2.WinForms.WebView2 und
// Microsoft.Web.WebView2.Core), nur mit den Namen, die 003 craftsWebViewClient benutzt. Das echte Control
// braucht die Edge-Laufzeit (WebView2Loader.dll) und user32; beides fehlt hier (unter Mono:
// DllNotFoundException, EntryPointNotFoundException: BeginPaint). Dieses Control zeigt nichts an.
// Wird Source auf eine Adresse eines zugeordneten Hosts gesetzt, spielt es die ersten Nachrichten der Seite
// (crafts.js in craftsPage4webView.html: webSiteInit mit "dlg:NNNNNN", dann webSiteReady mit "app:NNNNNN")
// als WebMessageReceived ab, damit der Formular-Code läuft wie hinter der Seite. Was der Host der Seite
// schickt (PostWebMessageAsString), sammelt CoreWebView2.PostedWebMessages. Die Seiten selbst laufen im
// Browser über brireZa.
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
	/// Zugriff auf die Dateien eines zugeordneten Ordners (Wert wie im Original).
	/// </summary>
	public enum CoreWebView2HostResourceAccessKind
	{
		Allow = 1,
	}

	/// <summary>
	/// Laufzeitumgebung; hier ohne Browser, die Ordner werden nicht gebraucht.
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
	/// Kern des Controls: Host-Zuordnungen und die Nachrichten an die Seite.
	/// </summary>
	public class CoreWebView2
	{
		private readonly Dictionary<string, string> m_Hosts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		internal CoreWebView2()
		{
		}

		/// <summary>
		/// Alle Nachrichten, die der Host der Seite geschickt hat, in ihrer Reihenfolge.
		/// </summary>
		public List<string> PostedWebMessages { get; } = new List<string>();

		/// <summary>
		/// Ordnet https://hostName/ dem Ordner folderPath zu; ein späterer Aufruf für denselben Host ersetzt
		/// die Zuordnung. Leerer Host oder Ordner: ArgumentException (wie im Original).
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
		/// Nur Seiten zugeordneter Hosts werden geladen (ohne Browser gibt es keinen anderen Weg zur Seite).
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
		/// Der Text, den die Seite mit chrome.webview.postMessage geschickt hat.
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
	/// Einstellungen für das Anlegen der Umgebung; der Designer setzt sie auf null.
	/// </summary>
	public class CoreWebView2CreationProperties
	{
	}

	/// <summary>
	/// Das Control ohne Anzeige. Ereignisse kommen wie im Original später über die Nachrichtenschleife
	/// (WinForms-Timer), also erst, wenn das Control schon in seinem Reiter liegt.
	/// </summary>
	public class WebView2 : Control, ISupportInitialize
	{
		// Die Seite wählt ihre Dialog-ID (6 Ziffern); hier fortlaufend, damit zwei Seiten nie dieselbe haben.
		private static int m_nLetzteDialogId = 100000;

		private Uri m_Source;

		public bool AllowExternalDrop { get; set; } = true;
		public CoreWebView2CreationProperties CreationProperties { get; set; }
		public Color DefaultBackgroundColor { get; set; } = Color.White;
		public double ZoomFactor { get; set; } = 1D;

		/// <summary>
		/// null, bis EnsureCoreWebView2Async fertig ist.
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
		/// Legt den Kern an und meldet CoreWebView2InitializationCompleted (IsSuccess), beim ersten Aufruf.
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
		/// Navigiert zur Seite. Vor EnsureCoreWebView2Async: InvalidOperationException (wie im Original).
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
		/// Was die Seite nach dem Laden als Erstes schickt: webSiteInit mit ihrer Dialog-ID, dann webSiteReady.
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
		/// Führt aAktion beim nächsten Durchlauf der Nachrichtenschleife aus (nicht mehr, wenn das Control
		/// inzwischen geschlossen ist).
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
