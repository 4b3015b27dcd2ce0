/*
 * Builds and runs a generic host that binds the "Smev" configuration section, runs AppService as a
 * hosted service, and uses SmevServiceLifetime only when running as a Windows service.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Hosting.WindowsServices;

namespace SMEVService
{
	/// <summary>
	/// Точка входа.
	/// </summary>
	public class Program
	{
		public static void Main(string[] args)
		{
			Host.CreateDefaultBuilder(args).UseWindowsService().ConfigureServices((context, services) =>
			{
				services.Configure<Smev.Server.Configuration>(context.Configuration.GetSection("Smev"));
				services.AddSingleton<IHostedService, AppService>();
				// Added after UseWindowsService, so this later registration is the one resolved
				// for IHostLifetime.
				if (WindowsServiceHelpers.IsWindowsService())
					services.AddSingleton<IHostLifetime, SmevServiceLifetime>();
			}).Build().Run();
		}
	}
}
