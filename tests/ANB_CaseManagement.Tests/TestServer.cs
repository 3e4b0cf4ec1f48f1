extern alias server;

using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using ANB_CaseManagement.ICMCommandServiceReference;
using ANB_CaseManagement.ICMQueryServiceReference;

namespace ANB_CaseManagement.Tests
{
	/// <summary>
	/// The case server replacement on a free port of this machine, with a fresh store from its
	/// shipped seed file, and the plug-in's two clients pointed at it.
	/// </summary>
	internal sealed class TestServer : IDisposable
	{
		public const string ContextRoot = "ICMWebServices";
		public readonly int Port;
		private readonly ServiceHost m_host;

		public TestServer()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			m_host = server::ICMServer.Program.Start(Port, ContextRoot, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cases.xml"));
		}

		public string Location
		{
			get { return "http://127.0.0.1:" + Port; }
		}

		private EndpointAddress Address(string sService)
		{
			return new EndpointAddress(Location + "/" + ContextRoot + "/" + sService);
		}

		/// <summary>
		/// The test's own clients make their calls with no synchronization context: under Mono the
		/// HTTP client may otherwise wait for the message loop that the calling thread blocks.
		/// </summary>
		public CMQueryServiceClient Query()
		{
			System.Threading.SynchronizationContext.SetSynchronizationContext(null);
			return new CMQueryServiceClient(new BasicHttpBinding { MaxReceivedMessageSize = 1 << 26 }, Address("ICMQueryService"));
		}

		public CMCommandServiceClient Command()
		{
			System.Threading.SynchronizationContext.SetSynchronizationContext(null);
			return new CMCommandServiceClient(new BasicHttpBinding { MaxReceivedMessageSize = 1 << 26 }, Address("ICMCommandService"));
		}

		/// <summary>
		/// The plug-in as the host creates it, with a settings file that points at this server.
		/// Its worker reports back through the message loop, as under the host.
		/// </summary>
		public ANB_CaseManagementMain StartPlugin()
		{
			WriteSettings("<solution>Test</solution><caseManagerLocation>" + Location + "</caseManagerLocation><webServiceContextRoot>" + ContextRoot + "</webServiceContextRoot>");
			System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
			return new ANB_CaseManagementMain();
		}

		public static string SettingsFile
		{
			get { return Path.Combine(Path.GetTempPath(), "ICMsettings.xml"); }
		}

		/// <summary>
		/// Writes the elements one to a line, as in the shipped file: the plug-in's reader moves
		/// past an element that directly follows the one it has just read.
		/// </summary>
		public static void WriteSettings(string sElements)
		{
			File.WriteAllText(SettingsFile, "<?xml version=\"1.0\"?>\n<ICMsettings>\n" + sElements.Replace("><", ">\n<") + "\n</ICMsettings>\n");
		}

		public void Dispose()
		{
			m_host.Close();
			File.Delete(SettingsFile);
		}
	}
}
