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

		public CMQueryServiceClient Query()
		{
			return new CMQueryServiceClient(new BasicHttpBinding { MaxReceivedMessageSize = 1 << 26 }, Address("ICMQueryService"));
		}

		public CMCommandServiceClient Command()
		{
			return new CMCommandServiceClient(new BasicHttpBinding { MaxReceivedMessageSize = 1 << 26 }, Address("ICMCommandService"));
		}

		/// <summary>
		/// The first value of the named property in any of the entity's groups, or null.
		/// </summary>
		public static string Prop(Entity entity, string sName)
		{
			foreach (PropertyGroup group in entity.propertyGroups ?? new PropertyGroup[0])
				foreach (Property property in group.properties ?? new Property[0])
					if (property.name == sName && property.values != null && property.values.Length > 0)
						return property.values[0].value;
			return null;
		}

		public void Dispose()
		{
			m_host.Close();
		}
	}
}
