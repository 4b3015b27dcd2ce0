// Stand-in for the Smev.Server library, which this repository does not hold: it only listens on the configured port.
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Smev.Server
{
	/// <summary>
	/// Настройки сервера СМЭВ.
	/// </summary>
	public class Configuration
	{
		public int Port { get; set; }
	}

	/// <summary>
	/// Запуск сервера СМЭВ.
	/// </summary>
	public class Starter
	{
		private readonly Configuration _config;

		public Starter(Configuration config)
		{
			_config = config;
		}

		public async Task StartAsync(CancellationToken stoppingToken)
		{
			using var listener = new TcpListener(IPAddress.Any, _config.Port);
			listener.Start();
			await Task.Delay(Timeout.Infinite, stoppingToken).ConfigureAwait(ConfigureAwaitOptions.SuppressThrowing);
		}
	}
}
