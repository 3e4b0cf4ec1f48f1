// Starts the case server replacement: ICMServer.exe PORT ROOT DATAFILE serves
// http://127.0.0.1:PORT/ROOT/ICMQueryService and .../ICMCommandService until it is stopped.
using System;
using System.ServiceModel;
using System.Threading;
using System.Xml;
using ANB_CaseManagement.ICMCommandServiceReference;
using ANB_CaseManagement.ICMQueryServiceReference;

namespace ICMServer
{
	public static class Program
	{
		/// <summary>
		/// Opens both services on one store seeded from dataFile; close the host to stop them.
		/// </summary>
		public static ServiceHost Start(int port, string root, string dataFile)
		{
			ServiceHost host = new ServiceHost(new CaseServer(dataFile), new Uri("http://127.0.0.1:" + port + "/" + root + "/"));
			// Each endpoint has a binding of its own: under Mono, the second endpoint that shares a
			// binding object with the first answers nothing.
			host.AddServiceEndpoint(typeof(ICMQueryService), Binding(), "ICMQueryService");
			host.AddServiceEndpoint(typeof(ICMCommandService), Binding(), "ICMCommandService");
			host.Open();
			return host;
		}

		static BasicHttpBinding Binding()
		{
			BasicHttpBinding binding = new BasicHttpBinding();
			binding.MaxReceivedMessageSize = 64 * 1024 * 1024;
			binding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
			return binding;
		}

		static int Main(string[] args)
		{
			if (args.Length != 3)
			{
				Console.Error.WriteLine("usage: ICMServer.exe PORT ROOT DATAFILE");
				return 2;
			}
			Start(int.Parse(args[0]), args[1], args[2]);
			Console.WriteLine("Case server listening on http://127.0.0.1:" + args[0] + "/" + args[1] + "/ (ICMQueryService, ICMCommandService)");
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
